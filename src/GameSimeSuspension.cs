/*
 * Each frame, this object moves up or down to follow the wheel's local height plus a fixed offset.
 */
using UnityEngine;
public class GameSimeSuspension : MonoBehaviour {
	public GameObject wheel;
	float yPosition;
	public float yPositionOffset=0.32f;
	void Update () {
		yPosition = wheel.transform.localPosition.y + yPositionOffset;
		// Local X and Z stay unchanged.
		transform.localPosition = new Vector3(transform.localPosition.x, yPosition, transform.localPosition.z);
	}
}
