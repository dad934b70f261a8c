/*
 * Handles gear selection. Each method hides the P, R and D indicators, shows the one for the
 * chosen gear, and calls the matching gear method on RCCCarControllerV2.Rcc_car. Gas_disbale is
 * shown only in park, and the static obj is set in Start.
 */
using UnityEngine;
using UnityEngine.UI;
public class Slider_Fun : MonoBehaviour
{

		public GameObject Button_P;
		public GameObject Button_R;
		public GameObject Button_D;
	public GameObject Gas_disbale;
	public static Slider_Fun obj;



		void Start ()
		{
		Button_D.SetActive (true);
		Gas_disbale.SetActive (false);
		
		obj = this;
	
			
				}

		public void Slider_Direct ()
		{

		 
			Button_P.SetActive (false);
			Button_R.SetActive (false);
			Button_D.SetActive (false);
		Gas_disbale.SetActive (false);
						Button_D.SetActive (true);
						RCCCarControllerV2.Rcc_car.Direct_Gare ();
				
		
		}
	public void Slider_Revers ()
	{

		Button_P.SetActive (false);
		Button_R.SetActive (false);
		Button_D.SetActive (false);
		Gas_disbale.SetActive (false);
		Button_R.SetActive (true);
		
	        
					RCCCarControllerV2.Rcc_car.Reverse_Gare ();
			
	

	}
	public void Car_Park ()
	{
		Button_P.SetActive (true);
		Button_R.SetActive (false);
		Button_D.SetActive (false);
		Button_R.SetActive (false);
		// Shown only in park. Choosing drive or reverse hides it again.
		Gas_disbale.SetActive (true);

		RCCCarControllerV2.Rcc_car.Parking ();	
	
		}
	
		// Update is called once per frame
		void Update ()
		{
				

		}
}
