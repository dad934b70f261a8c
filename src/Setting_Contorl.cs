/*
 * Handles the control settings panel and the door toggle. Steering, Tilt and Button each set one
 * of three flags and configure the static RCCCarControllerV2.Rcc_car for wheel, accelerometer or
 * button steering. Each then applies the choice with Set_Controle and closes the panel. Door_open
 * alternates both door animators between states 1 and 2, tracking which one applies in door.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Setting_Contorl : MonoBehaviour
{
	public GameObject Control_panel;
	public bool steering_Var;
	public bool Tilt_Var;
	public bool Button_var;

	public GameObject Door1;
		public GameObject Door2;
	public bool door;
	public Animator Anim1;
	public Animator Anim2;
	public RCCCarControllerV2 setcontrol;
	// Use this for initialization
	void Start ()
	{

		steering_Var = false;
		Tilt_Var = false;
		Button_var = true;
		door = false;


	}

		public void Door_open ()
		{ 
		print ("Door open");
		// The first press sets state 1 on both animators and door to true. The next press sets
		// state 2 and false, and so on.
		if (door == false) {
			print("Door open now");
			Anim1.SetInteger ("Current_State", 1);
						Anim2.SetInteger ("Current_State2", 1);
			door = true;
				} else {
			door = false; 
						Anim1.SetInteger ("Current_State", 2);
						Anim2.SetInteger ("Current_State2", 2);
						print ("Door close");
				} 
		
		}

	public void Door_Stop(){
	}
	
	public void Seting ()
	{
		Control_panel.SetActive (true);
		
	}
	
	public void Steering ()
	{
		steering_Var = true;
		Tilt_Var = false;
		Button_var = false;
		// Both steering fields are set before Set_Controle so that it applies the new mode.
		// RCCCarControllerV2.Rcc_car must already be assigned.
		RCCCarControllerV2.Rcc_car.steeringWheelControl = true;
		RCCCarControllerV2.Rcc_car.useAccelerometerForSteer = false; 
		
		RCCCarControllerV2.Rcc_car.Set_Controle ();
		
		Control_panel.SetActive (false);
		
		
	}
	
	public void Tilt ()
	{
	
		steering_Var = false;
		Tilt_Var = true;
		Button_var = false;
		RCCCarControllerV2.Rcc_car.useAccelerometerForSteer = true;
		RCCCarControllerV2.Rcc_car.steeringWheelControl = false;
		RCCCarControllerV2.Rcc_car.Set_Controle ();
		Control_panel.SetActive (false);
	}
	
	public void Button(){
		
		steering_Var = false;
		Tilt_Var = false;
		Button_var = true;
		
		RCCCarControllerV2.Rcc_car.useAccelerometerForSteer = false;
		RCCCarControllerV2.Rcc_car.steeringWheelControl = false;
		RCCCarControllerV2.Rcc_car.Set_Controle ();
		Control_panel.SetActive (false);
	}

	// Update is called once per frame
	void Update ()
	{
	
	}
}
