using UnityEngine;

public class PlayerPositionManager : MonoBehaviour {

	public GameManager mGameManager;
	public GameObject[] playerPositions;

	public GameObject[] levelItems;

	public GameObject playerHolder;

	public static int currentLevel;

	public int num;

	public GameObject blockOut;

	// Use this for initialization
	void Awake () {

		// Covers the scene until the player is placed; hidden again in playerPosition.
		blockOut.SetActive (true);
	}

	void Start ()
	{
		showHideLevelItems (currentLevel);

		// Placement runs 0.2 seconds after Start, after the other level items are destroyed.
		Invoke ("playerPosition", 0.2f);
	}

	void playerPosition()
	{
		
		setPlayerPosition (currentLevel);
		blockOut.SetActive (false);
	}

	/// <summary>
	/// Only the item at index level stays; every other entry is destroyed, not just hidden.
	/// </summary>
	void showHideLevelItems(int level)
	{

		for (int i = 0; i < levelItems.Length; i++) {

			if (i == level) {

				levelItems [i].SetActive (true);

			} else {

				Destroy (levelItems [i]);


			}


		}

	}



	/// <summary>
	/// Moves playerHolder to the marker at index level and deactivates the rest; an out-of-range level
	/// leaves the holder where it was.
	/// </summary>
	void setPlayerPosition(int level)
	{

		for (int i = 0; i < playerPositions.Length; i++) {


			if (i == level) {

				playerHolder.transform.position = playerPositions [i].transform.position;
				playerHolder.transform.rotation = playerPositions [i].transform.rotation;


			} else {

				playerPositions [i].SetActive (false);

			}


		}



	}
	


}
