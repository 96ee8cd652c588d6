/*
 * Switches a horse between running and walking through Animator flags and spline speed, or hides
 * it; Start must cache both components before these calls.
 */
using UnityEngine;

public class HourseManager : MonoBehaviour
{

	Animator horseAnimator;
	SWS.splineMove mSplineMove;

	void Start()
	{
		horseAnimator = transform.GetComponent<Animator>();
		mSplineMove = transform.GetComponent<SWS.splineMove>();
	}

	public void runningNow()
	{
		// isWalking is left as it was, so both flags can be true together.
		horseAnimator.SetBool("isRunning", true);
     	mSplineMove.speed = 15;
	}

	public void walkingNow()
	{
		horseAnimator.SetBool("isWalking", true);
		horseAnimator.SetBool("isRunning", false);
		mSplineMove.speed = 5;
	}

	public void hideHorse()
	{
		transform.gameObject.SetActive(false);
	}

	// Update is called once per frame
	void Update()
	{

	}
}
