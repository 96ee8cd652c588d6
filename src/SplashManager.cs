using UnityEngine;

public class SplashManager : MonoBehaviour {
	

	// Use this for initialization
	void Start () {


		// The splash shows for 4 seconds before the start menu loads.
		Invoke ("startGame", 4);
	
	}

	void startGame()
	{
		UnityEngine.SceneManagement.SceneManager.LoadScene ("startMenu");


	}

	// Update is called once per frame
	void Update () {
		
	}



}
