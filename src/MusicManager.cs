using UnityEngine;

/// <summary>
/// Keeps one music object alive through menu scenes; the first instance to run Start wins and any
/// later copy is destroyed.
/// </summary>
public class MusicManager : MonoBehaviour {


	public static MusicManager instance;

	// Use this for initialization
	void Start () {


		if (!instance) {
		
			instance = this;

		} else {

			Destroy (gameObject);

		}



	}


	// Update is called once per frame
	void Update () {

		// Checked every frame: while the loaded scene index is below 7 the object survives loads,
		// otherwise it is destroyed.
		if (Application.loadedLevel < 7) {


			DontDestroyOnLoad (transform.gameObject);

		} else {

			Destroy (transform.gameObject);

		}

	}
}
