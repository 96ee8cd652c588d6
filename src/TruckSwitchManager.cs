/*
 * Prepares whichever of three trucks the static SELECTED_TRUCK names, then lets UI buttons pick a
 * steering mode and toggle a power boost. Awake caches the camera component first, because the
 * switch methods set its target during Start. Start reads the active truck's torque and maximum
 * RPM as baselines, and the boost is computed from them.
 */
using UnityEngine;

public class TruckSwitchManager : MonoBehaviour {

	//POWER HOLDERS
	float defaultEngineTourque,defaultEngineRPM,addedEngineTourque,addedEngineRPM,addedTruckSpeed;

	public GameObject btn6x,btn4x;

	private RCC_CarControllerV3 mCarContV3;
	public GameObject CarCam;
	private  RCC_Camera mainCam;

	/// <summary>
	/// Read once in Start; only 0, 1 and 2 match a case in switchManager.
	/// </summary>
	public static int SELECTED_TRUCK = 0;


	public RCC_Settings mCarController;

	//All Flags for Player
	public GameObject p1,p2,p3;
	//BUTTON HOLDERS
	public GameObject streeing,btns,tlit;

	bool isPoweredUP = false,isStreering; 

	void Awake (){
		mainCam = CarCam.transform.GetComponent<RCC_Camera> ();

	}
	void Start () {
	
		switchManager(SELECTED_TRUCK);
		//assign inital values to scripts
		btn4x.SetActive (false);
		btns.SetActive (false);

		CarCam.SetActive (true);

		// Taken after switchManager, so they come from the truck chosen there.
		defaultEngineTourque = mCarContV3.engineTorque;
		defaultEngineRPM = mCarContV3.maxEngineRPM;

		// Example: torque 2000 and RPM 7000 boost to 5000 and 11000.
		addedEngineTourque = defaultEngineTourque + 3000;
		addedEngineRPM = defaultEngineRPM + 4000;
	}

	public void switchManager(int truckNumber){
		switch (truckNumber) {
		case 0:
			nowInP1();
			break;
		case 1:
			nowInP2();
			break;
		case 2:
			nowInP3();
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// Shows this truck, destroys the other two and makes it the camera's target; nowInP2 and
	/// nowInP3 mirror it.
	/// </summary>
	void nowInP1(){
	
		p1.SetActive (true);
		mCarContV3 = p1.transform.GetComponent<RCC_CarControllerV3> ();
		Destroy (p2);
		Destroy (p3);
		mainCam.playerCar = p1.transform;
	}
	void nowInP2(){
		p2.SetActive (true);
		mCarContV3 = p2.transform.GetComponent<RCC_CarControllerV3> ();
		Destroy (p1);
		Destroy (p3);
		mainCam.playerCar = p2.transform;
	}
	void nowInP3(){
		p3.SetActive (true);
		mCarContV3 = p3.transform.GetComponent<RCC_CarControllerV3> ();
		Destroy (p1);
		Destroy (p2);
		mainCam.playerCar = p3.transform;
	}



//######################### button methods ###########
	public void useStreeingNow(){
		
		mCarController.useSteeringWheelForSteering = true;
		mCarController.useAccelerometerForSteering = false;
		streeing.SetActive (false);
		btns.SetActive (false);
		tlit.SetActive (true);
	}
	public void useBTNnow(){
		mCarController.useSteeringWheelForSteering = false;
		mCarController.useAccelerometerForSteering = false;
		streeing.SetActive (true);
		btns.SetActive (false);
		tlit.SetActive (false);
	}
	public void useTiltNow(){
		mCarController.useSteeringWheelForSteering = false;
		mCarController.useAccelerometerForSteering = true;
		streeing.SetActive (false);
		btns.SetActive (true);
		tlit.SetActive (false);
	}
	public void toggleGear(){
	}
	public void changePower(){
		// Each press flips the boost: on gives all-wheel drive with the raised values, off
		// restores rear-wheel drive and the baselines; btn6x shows only while off, btn4x only
		// while on.
		isPoweredUP = !isPoweredUP;
		if (isPoweredUP) {
			mCarContV3._wheelTypeChoise = RCC_CarControllerV3.WheelType.AWD;
			mCarContV3.engineTorque = addedEngineTourque;
			mCarContV3.maxEngineRPM = addedEngineRPM;
		} else if (!isPoweredUP) {
			mCarContV3._wheelTypeChoise = RCC_CarControllerV3.WheelType.RWD;
			mCarContV3.engineTorque = defaultEngineTourque;
			mCarContV3.maxEngineRPM = defaultEngineRPM;
		}

		btn6x.SetActive (!isPoweredUP);
		btn4x.SetActive (isPoweredUP);
	}
	public void toggleControls(){
		// When isStreering is true the button panel shows and the steering panel hides, and the
		// reverse when false.
		isStreering = !isStreering;
		if (isStreering) {
		} else if (!isStreering) {
		}

		streeing.SetActive(!isStreering);
		btns.SetActive (isStreering);
	}


}
