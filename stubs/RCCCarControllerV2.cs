// Stand-in for the car physics controller: keeps the steering mode and the gear, with no driving
// physics.
using UnityEngine;

public class RCCCarControllerV2 : MonoBehaviour
{
	public static RCCCarControllerV2 Rcc_car;
	public bool steeringWheelControl, useAccelerometerForSteer;
	public string gear = "Drive";

	void Awake () { Rcc_car = this; }

	public void Set_Controle ()
	{
		Debug.Log ("Steering: " + (steeringWheelControl ? "wheel" : useAccelerometerForSteer ? "tilt" : "buttons"));
	}

	public void Direct_Gare () { gear = "Drive"; }
	public void Reverse_Gare () { gear = "Reverse"; }
	public void Parking () { gear = "Park"; }
}
