using UnityEngine;
public class GameSimeSuspension : MonoBehaviour {
	public GameObject wheel;
	float number;
	public float yPositionOffset=0.32f;
	void Update () {
		// Local y values are mixed, so heights only line up when both share a parent.
		number = wheel.transform.localPosition.y + yPositionOffset;
		transform.localPosition = new Vector3(transform.localPosition.x, number, transform.localPosition.z);
	}
}
