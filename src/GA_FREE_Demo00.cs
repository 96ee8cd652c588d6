/*
 * Turns off automatic GUI animation, slides the middle-center panel in, slides it out after three
 * seconds, and then loads the next demo scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class GA_FREE_Demo00 : MonoBehaviour 
{
	void Awake()
	{
		if (enabled) 
		{
			GUIAnimSystemFREE.Instance.m_AutoAnimation=false;
		}
	}

	// Use this for initialization
	void Start () 
	{
		StartCoroutine(ShowText(1.0f));
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}

	IEnumerator ShowText(float Delay)
    {
		GameObject go = GameObject.Find("Panel (Middle Center)");

		if(go)
        {
			GUIAnimSystemFREE.Instance.MoveIn(go.transform, true);
		}
		yield return new WaitForSeconds(3.0f);

		if (go) 
		{
			GUIAnimSystemFREE.Instance.MoveOut(go.transform, true);
		}

		// With a Delay of 1.0 this waits 0.5 seconds before the scene loads.
		yield return new WaitForSeconds(Delay/2.0f);
		SceneManager.LoadScene( "GA FREE - Demo01 (960x600px)");
	}
}
