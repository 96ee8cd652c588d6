using UnityEngine;

public class SocailManager : MonoBehaviour {


	// Use this for initialization
	void Start () {

		Time.timeScale = 1;
	}

	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// Opens whatever string the UI button passes.
	/// </summary>
	public void openThisLink(string link)
	{

		Application.OpenURL (link);


	}

	public void gotoLevel(string levelName)
	{
		Application.LoadLevel (levelName);


	}


	public void getUserName()
	{

		// Always stores an empty name.
		PlayerPrefs.SetString ("playerName", string.Empty);


	}



	public void quitGame()
	{

		Application.Quit ();


	}





}
