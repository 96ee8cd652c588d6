// Stand-in for the GUI Animator FREE asset package: MoveIn shows the object and MoveOut hides it,
// with no animation.
using UnityEngine;

public class GUIAnimSystemFREE : MonoBehaviour
{
	public static GUIAnimSystemFREE Instance;

	public bool m_AutoAnimation = true;

	void Awake()
	{
		Instance = this;
	}

	public void MoveIn(Transform trans, bool isRecursive) => trans.gameObject.SetActive(true);

	public void MoveOut(Transform trans, bool isRecursive) => trans.gameObject.SetActive(false);
}
