// Stand-in for the Realistic Car Controller asset package: the fields the scripts set and read,
// with no driving physics.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour
{
	public enum WheelType
	{
		RWD,
		AWD
	}

	public float engineTorque, maxEngineRPM, engineRPM;

	public WheelType _wheelTypeChoise;
}

public class RCC_Camera : MonoBehaviour
{
	public Transform playerCar;
}

public class RCC_Settings : Object
{
	public bool useSteeringWheelForSteering, useAccelerometerForSteering;
}
