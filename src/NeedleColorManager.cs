/*
 * Tints a UI needle image red while the first car controller found in the scene runs above two
 * thirds of its maximum engine RPM, otherwise restoring the image's starting color.
 */
using UnityEngine;
using UnityEngine.UI;

public class NeedleColorManager : MonoBehaviour {

	Color defaultColor; 
	RCC_CarControllerV3 carControler; 
	Image needle; 

	private void Awake()
	{
		needle = transform.GetComponent<Image>(); 
	}

	private void Start()
	{
		defaultColor = this.needle.color;  
		carControler = GameObject.FindObjectOfType<RCC_CarControllerV3>(); 
	}

	
	private void Update()
	{
		if (!carControler)
		{
			// The lookup repeats each frame until a controller exists.
			carControler = GameObject.FindObjectOfType<RCC_CarControllerV3>();
			if (!carControler)
			{
				return;
			}
		}

		// For example, a 6000 maximum gives a 4000 threshold.
		if (carControler.engineRPM > carControler.maxEngineRPM /1.5f)
		{
			this.needle.color = Color.red;
		}
		else 
		{
			this.needle.color = defaultColor;
		}
        
    }
}
