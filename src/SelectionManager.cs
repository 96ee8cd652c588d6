/*
 * Lets the player browse three vehicles with wrap-around left and right buttons, showing the
 * matching vehicle and description together, then stores the chosen number in a static field
 * before loading the configured scene.
 */
using UnityEngine;

public class SelectionManager : MonoBehaviour {


	public  GameObject[] vehicles;

	public GameObject[] descriptions;

	public string levelName;

	int index;



	void Awake ()
	{
		Time.timeScale = 1;
	}

	public void backToMain()
	{

		Application.LoadLevel ("StartMenu");

	}

	public void vehiclesSelection(int num)
	{
		
		TruckSwitchManager.SELECTED_TRUCK = num;
		Application.LoadLevel (levelName);


	}

	public void changeDiscription(int number)
	{
		for (int i = 0; i < descriptions.Length; i++) {


			if (number == i) {

				descriptions [i].SetActive (true);


			} else {

				descriptions [i].SetActive (false);


			}



		}
	}

	void showAndHide(int number)
	{

		for (int i = 0; i < vehicles.Length; i++) {


			if (number == i) {

				vehicles [i].SetActive (true);


			} else {

				vehicles [i].SetActive (false);


			}


		}


	}


	public void moveLeft()
	{
		// Index cycles through 0 to 2, so stepping left from 0 wraps to 2.
		if (index <= 0) {


			index = 2;


		} else {

			index--;


		}

		showAndHide (index);

		changeDiscription (index);

	}




	public void moveRight()
	{
		if (index >= 2) {

			// Setting -1 and then incrementing wraps 2 back to 0.
			index = -1;

			index++;


		} else {

			index++;


		}




		showAndHide (index);


		changeDiscription (index);


	}








}
