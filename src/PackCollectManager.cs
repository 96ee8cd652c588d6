using UnityEngine;
using UnityEngine.UI;

public class PackCollectManager : MonoBehaviour {

	public int MAX_BOX; 

	public Text counterText; 

	public static int BOX_COLLECTED; 

	private GameManager mGameManager; 

	private bool isCalledOnce; //It is called once, when we get all the packs 

	//Initializes the static variable which counts the number of boxes collected, as well as the gameManager instance. 

	private void Awake () {
		// The static count outlives scene reloads, so it is reset here.
		BOX_COLLECTED = 0; 
		mGameManager = GameObject.FindObjectOfType<GameManager>(); 
	}

	//Initializes the isCalledOnce boolean variable, as well as makes the counter visible from the hierarchy 

	void Start () {
		isCalledOnce = false; 
		counterText.gameObject.transform.parent.gameObject.SetActive(true); 
	}
	
	//Updates the text each frame, and calls the gameManager's method "levelComplete" when you collect all the boxes. 
	void Update () {
		counterText.text = BOX_COLLECTED + "/" + MAX_BOX; 

		// The flag stops levelComplete from repeating on every later frame, and >= still fires if
		// the count overshoots. A MAX_BOX of 0 completes on the first Update.
		if (BOX_COLLECTED >= MAX_BOX && !isCalledOnce)
		{
			mGameManager.levelComplete(); 
			isCalledOnce = true; 
		}
	}
}
