/*
 * When the player enters this trigger, the box raises a static collected count, calls the drop
 * manager, then destroys itself.
 */
using UnityEngine;

public class GiftBox : MonoBehaviour {

	private DropManager mDropManager;

	void Awake () {
		// Looked up once here so each trigger can reuse it.
		mDropManager = FindObjectOfType<DropManager>();
	}

	void OnTriggerEnter (Collider col) {
		if (col.gameObject.CompareTag("Player")) {
			PackCollectManager.BOX_COLLECTED++;
			mDropManager.dropGiftNow();
			Destroy(transform.gameObject);
		}
	}
}
