/*
 * Plays each part of the game as a player would: menus, links, ads and purchases, level and garage
 * choice, and then, inside a level, timer, fuel, routes, races, traffic, controls, music, effects
 * and cameras. Every test seeds prefs through Play.Start or Play.Level. It drives clicks, waits,
 * drags, pinches, key presses and trigger stays, enters, hits or exits through host.Do. It then
 * reads results back through Play.Pref, Play.Text, Play.Shown and Play.Obj. A stay count of 201 is
 * used so that a stop acts within one command.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

/// <summary>Each part of the game, played through the host's commands as a player would.</summary>
public class PlayerTests
{
	[Fact]
	public void MainMenu_ShowsCash_SwitchesPanels_EscapeAndLeaves ()
	{
		var host = Play.Start ();
		Assert.Equal ("1000", Play.Text ("Cash_Is"));
		host.Do ("click Fun_more_Panel");
		Assert.True (Play.Shown ("more_panel"));
		Assert.False (Play.Shown ("Main_panel"));
		host.Do ("click Inapp_Panel");
		Assert.True (Play.Shown ("InApp_panel"));
		host.Do ("click Back_to_Main");
		Assert.True (Play.Shown ("Main_panel"));
		Assert.False (Play.Shown ("InApp_panel"));

		// Escape in the menu asks for an interstitial and opens the quit panel, and a second
		// Escape closes it. Once remove_ads is 1, no interstitial is asked for.
		Assert.Contains ("interstitial", host.Said ("key Escape"));
		Assert.True (Play.Shown ("Quit__panel"));
		host.Do ("key Escape");
		Assert.False (Play.Shown ("Quit__panel"));
		PlayerPrefs.SetInt ("remove_ads", 1);
		Assert.DoesNotContain ("interstitial", host.Said ("key Escape"));
		host.Do ("click Yes_Quit");
		Assert.True (host.quit);

		// Each Play.Start begins a fresh menu, so Play and Store_Selection are both checked from
		// the same starting scene.
		Play.Start ().Do ("click Play");
		Assert.Equal ("RCC_Game_Level_selection", Application.loadedLevelName);
		Play.Start ().Do ("click Store_Selection");
		Assert.Equal ("RCC_BUS_Selection", Application.loadedLevelName);
	}

	[Fact]
	public void Links_OpenTheirPages_AndShareSendsTheGame ()
	{
		string said = Play.Start ().Said ("click Rate_Us", "click Like_us", "click Try_It", "click Super", "click havi_trafic", "click Riksha", "click Share_It");
		// Six of the seven clicks open an https page. Share_It instead sends the package name with
		// a link.
		Assert.Equal (6, said.Split ('\n').Count (l => l.StartsWith ("OpenURL: https://")));
		Assert.Contains ("facebook.com", said);
		Assert.Contains ("rickshaw", said);
		Assert.Contains ("Share com.example.city.ambulance.rescue.duty: https://", said);
	}

	[Fact]
	public void RewardedVideo_PaysOnlyWhenWatched_AndNoAdShowsTheNotice ()
	{
		var host = Play.Start ();
		// With no ad ready, Cash_Free only shows the Fail_AD notice for about a second and pays
		// nothing.
		host.Do ("click Cash_Free");
		Assert.True (Play.Shown ("Fail_AD"));
		Assert.Equal (1000, Play.Pref ("Cash"));
		host.Do ("wait 1");
		Assert.False (Play.Shown ("Fail_AD"));

		Advertisement.ready = true;
		Advertisement.result = ShowResult.Finished;
		// With a finished ad, Cash_Free and Rewarded_Vedio each add 1000, so 1000 becomes 3000 and
		// the label follows. A skipped ad pays nothing.
		host.Do ("click Cash_Free", "click Rewarded_Vedio");
		Assert.Equal (3000, Play.Pref ("Cash"));
		Assert.Equal ("3000", Play.Text ("Cash_Is"));
		Advertisement.result = ShowResult.Skipped;
		host.Do ("click Rewarded_Vedio", "click Cash_Free");
		Assert.Equal (3000, Play.Pref ("Cash"));

		// The garage has its own Cash_Free: a skipped ad pays nothing and a finished one adds
		// 1000, taking 3000 to 4000. An unready ad shows Fail_Ads, a different notice from the
		// menu's Fail_AD.
		host.Do ("click Store_Selection", "click Cash_Free");
		Assert.Equal (3000, Play.Pref ("Cash"));
		Advertisement.result = ShowResult.Finished;
		host.Do ("click Cash_Free");
		Assert.Equal (4000, Play.Pref ("Cash"));
		Advertisement.ready = false;
		host.Do ("click Cash_Free");
		Assert.True (Play.Shown ("Fail_Ads"));
	}

	[Fact]
	public void Purchases_GrantNothingUnpaid_AndTheirProductWhenPaid ()
	{
		var host = Play.Start ();
		// While AppStore.paid is false, none of the seven purchase or unlock clicks changes cash,
		// remove_ads, Unlock or Unlock_Rac, and the level locks stay up.
		host.Do ("click Cahs_99", "click Cahs_1_99", "click Cahs_299", "click Remove_Ads", "click Play", "click Level_Creer_Unlock", "click Level_Rac_Unlock");
		Assert.Equal (1000, Play.Pref ("Cash"));
		Assert.Equal (0, Play.Pref ("remove_ads") + Play.Pref ("Unlock") + Play.Pref ("Unlock_Rac"));
		Assert.True (Play.Shown ("Level_Lock_img_0"));

		AppStore.paid = true;
		// A paid career unlock hides all ten level locks but leaves the race locks, which need
		// Level_Rac_Unlock; after that the fifth race lock is hidden too.
		host.Do ("click Level_Creer_Unlock");
		Assert.Equal (1, Play.Pref ("Unlock"));
		Assert.All (Enumerable.Range (0, 10), i => Assert.False (Play.Shown ("Level_Lock_img_" + i)));
		Assert.True (Play.Shown ("Racing_Level_Lock_img_0"));
		host.Do ("click Level_Rac_Unlock");
		Assert.Equal (1, Play.Pref ("Unlock_Rac"));
		Assert.False (Play.Shown ("Racing_Level_Lock_img_4"));

		// Free_Mode moves to the garage, whose three cash packs together add 40000: 1000 becomes
		// 41000.
		host.Do ("click Free_Mode", "wait 1", "click Cahs_99", "click Cahs_1_99", "click Cahs_299");
		Assert.Equal (41000, Play.Pref ("Cash"));
		host = Play.Start ();
		AppStore.paid = true;
		host.Do ("click Remove_Ads");
		Assert.Equal (1, Play.Pref ("remove_ads"));
	}

	[Fact]
	public void LevelSelection_LocksFromProgress_AndALevelLoadsTheGarage ()
	{
		// Progress 3 hides lock image 2 and leaves lock image 3 shown.
		var host = Play.Start (("num_Of_Level_Comp", 3));
		host.Do ("click Play");
		Assert.False (Play.Shown ("Level_Lock_img_2"));
		Assert.True (Play.Shown ("Level_Lock_img_3"));
		host.Do ("click Back_from_Level");
		Assert.True (Play.Shown ("Mode_Level_penel"));
		Assert.False (Play.Shown ("Level_penel"));

		// Choosing a level stores its number in Level_is and shows the loading panel. The garage
		// scene loads only after a one-second wait.
		host.Do ("click Level_4");
		Assert.True (Play.Shown ("Loading_panel"));
		Assert.Equal (4, Play.Pref ("Level_is"));
		Assert.Equal ("RCC_Game_Level_selection", Application.loadedLevelName);
		host.Do ("wait 1");
		Assert.Equal ("RCC_BUS_Selection", Application.loadedLevelName);

		host = Play.Start ();
		// Free_Mode sets Free_mode to 1 and goes straight to the garage. The menu loads a second
		// after Goto_Main.
		host.Do ("click Play", "click Free_Mode", "wait 1");
		Assert.Equal (1, Play.Pref ("Free_mode"));
		Assert.Equal ("RCC_BUS_Selection", Application.loadedLevelName);
		host.Do ("click Goto_Main", "click Goto_Main", "wait 1");
		Assert.Equal ("RCC_Game_Main_menu", Application.loadedLevelName);
	}

	[Fact]
	public void RaceSelection_ShowsRacesWithTheirLocks_AndARaceLoads ()
	{
		var host = Play.Start (("Racing_num_Of_Level_Comp", 2));
		// multi_Palyer swaps the career panel for the race list. Race progress 2 hides race lock 1
		// and keeps lock 2.
		host.Do ("click Play", "click multi_Palyer");
		Assert.True (Play.Shown ("Racing_Levels"));
		Assert.False (Play.Shown ("Level_penel"));
		Assert.False (Play.Shown ("Racing_Level_Lock_img_1"));
		Assert.True (Play.Shown ("Racing_Level_Lock_img_2"));
		// A race choice stores Rac_Level_is and, after a second, loads the garage just as a career
		// level does.
		host.Do ("click Racing_Level_3", "wait 1");
		Assert.Equal (3, Play.Pref ("Rac_Level_is"));
		Assert.Equal ("RCC_BUS_Selection", Application.loadedLevelName);
	}

	[Fact]
	public void Garage_BrowsesBuses_BuysWithCash_AndLoadsTheLevel ()
	{
		var host = Play.Start ();
		// Next_Right from bus 0 selects bus 1, which shows price button 0. With only 1000 cash,
		// trying to load it shows Not_Eng_Cash.
		host.Do ("click Store_Selection", "click Next_Right");
		Assert.Equal (1, Play.Pref ("Bus"));
		Assert.True (Play.Shown ("Bus_Prices_Button_0"));
		host.Do ("click Select_And_Load_Level");
		Assert.True (Play.Shown ("Not_Eng_Cash"));
		// Back_Left twice from bus 1 wraps round to bus 2, and Next_Right from bus 2 returns to
		// bus 0, so the buses form a ring of three.
		host.Do ("click Cash_Panel", "click Back_Left", "click Back_Left");
		Assert.False (Play.Shown ("Not_Eng_Cash"));
		Assert.Equal (2, Play.Pref ("Bus"));
		Assert.True (Play.Shown ("Bus_Prices_Button_1"));
		// Price_Cash_Buy opens Cash_Buy. Buy_Cash_Panel and three seconds close it and leave
		// My_cam between z 19 and 20.
		host.Do ("click Next_Right", "click Info_Panel_Fun", "click Price_Cash_Buy");
		Assert.Equal (0, Play.Pref ("Bus"));
		Assert.False (Play.Shown ("Bus_Prices_Button_1"));
		Assert.True (Play.Shown ("Info_Panels_0"));
		Assert.True (Play.Shown ("Cash_Buy"));
		host.Do ("click Buy_Cash_Panel", "wait 3");
		Assert.False (Play.Shown ("Cash_Buy"));
		Assert.InRange (Play.Obj ("My_cam").transform.position.z, 19, 20);

		// Bus 1 costs 5000: 6000 cash drops to 1000, Bus_1_Unlock becomes 1, and the game level
		// loads after a second.
		PlayerPrefs.SetInt ("Cash", 6000);
		host.Do ("click Next_Right", "click Select_And_Load_Level");
		Assert.Equal (1000, Play.Pref ("Cash"));
		Assert.Equal (1, Play.Pref ("Bus_1_Unlock"));
		Assert.True (Play.Shown ("Loading_Panel"));
		host.Do ("wait 1");
		Assert.Equal ("RCC Game_Level", Application.loadedLevelName);
		// From the level, Aasume and then Goto_Main end in the level selection scene.
		host.Do ("click Aasume", "click Goto_Main");
		Assert.Equal ("RCC_Game_Level_selection", Application.loadedLevelName);
	}

	[Fact]
	public void GameStart_PlacesTheChosenBus_AndZeroesTheStats ()
	{
		// Stored passengers and mistakes are shown as 0, while cash is shown as stored. Bus 1 is
		// placed at z 800 with its own camera, and only the level 8 object is active.
		var host = Play.Level (("Bus", 1), ("Level_is", 8), ("Pessagners", 5), ("Mistake", 2), ("Cash", 700));
		Assert.True (Play.Shown ("Bus_1"));
		Assert.False (Play.Shown ("Bus_0"));
		Assert.True (Play.Shown ("camera_1"));
		Assert.Equal (800, Play.Obj ("Bus_1").transform.position.z);
		Assert.True (Play.Shown ("Levels_8"));
		Assert.False (Play.Shown ("Levels_1"));
		Assert.Equal ("0", Play.Text ("Pessagners"));
		Assert.Equal ("0", Play.Text ("Mistake_"));
		Assert.Equal ("700", Play.Text ("Total_cah"));

		// In free mode the fourth level-one instruction hides within five seconds, and Aasume
		// returns to the garage.
		host = Play.Level (("Free_mode", 1));
		Assert.True (Play.Shown ("Level1_Instruct4"));
		host.Do ("wait 5");
		Assert.False (Play.Shown ("Level1_Instruct4"));
		host.Do ("click Aasume");
		Assert.Equal ("RCC_BUS_Selection", Application.loadedLevelName);
	}

	[Fact]
	public void LevelLook_AndTraffic_FollowTheLevel ()
	{
		// Level 5 uses the "could" skybox, a 0.2 light, particle system 2 and traffic group 1.
		// Level 6 switches to traffic group 2.
		Play.Level (("Level_is", 5));
		Assert.Equal ("could", RenderSettings.skybox.name);
		Assert.Equal (0.2f, Play.Obj ("Directional_light").GetComponent<Light> ().intensity);
		Assert.True (Play.Shown ("Particle_Sys_2"));
		Assert.False (Play.Shown ("Particle_Sys_0"));
		Assert.True (Play.Shown ("Level_5_traffic_1"));
		Assert.False (Play.Shown ("Level_5_traffic_0"));
		Play.Level (("Level_is", 6));
		Assert.True (Play.Shown ("Level_5_traffic_2"));
	}

	[Fact]
	public void Countdown_ShowsSeconds_AndFailsTheLevelAtZero ()
	{
		var host = Play.Level (("Level_is", 1));
		// Level 1 still reads 10 s after 100 seconds and fails within the next 21. Races show
		// "Race" in place of a time.
		Assert.Equal ("60 s", Play.Text ("Time_Is"));
		host.Do ("wait 100");
		Assert.Equal ("10 s", Play.Text ("Time_Is"));
		Assert.False (Play.Shown ("Fail_panel"));
		host.Do ("wait 21");
		Assert.True (Play.Shown ("Fail_panel"));
		Play.Level (("Rac_Level_is", 2));
		Assert.Equal ("Race", Play.Text ("Time_Is"));
	}

	[Fact]
	public void Fuel_PetrolRefillsForCash_AndEmptyFuelStopsTheBus ()
	{
		var host = Play.Level (("Level_is", 1));
		// Level 1 starts with fuel 0.1. The petrol pump fills it to 1 for 100 cash and shows the
		// bus's Petrol object, and a fuelled bus is not frozen.
		var fuel = Play.Get<Fule_Bar> ();
		Assert.Equal (0.1f, fuel.Input_2);
		host.Do ("stay Player Petrol-pump 201");
		Assert.Equal (1, fuel.Input_2);
		Assert.Equal (900, Play.Pref ("Cash"));
		Assert.True (Play.Shown ("Petrol", "Bus_0"));
		host.Do ("wait 1");
		Assert.Equal (RigidbodyConstraints.None, fuel.GetComponent<Rigidbody> ().constraints);

		// Emptying the fuel freezes every rigidbody axis and fails the level within a second.
		fuel.Input_2 = 0;
		host.Do ("wait 1");
		Assert.Equal (RigidbodyConstraints.FreezeAll, fuel.GetComponent<Rigidbody> ().constraints);
		Assert.True (Play.Shown ("Fail_panel"));
	}

	[Fact]
	public void BusRoute_PicksUp_DropsOff_AndCompletesTheLevel ()
	{
		var host = Play.Level (("Level_is", 4));
		// Reaching the drop stop first carries no passengers, and Number_Of_Stop reads 3 on level
		// 4.
		host.Do ("stay Player L1_stop2 201", "exit Player L1_stop2");
		Assert.Equal (3, Play.Pref ("Number_Of_Stop"));
		Assert.Equal (0, Play.Pref ("Pessagners"));
		// Each car hit adds one mistake and shows the matching face, emoji 2 after two hits.
		host.Do ("hit Player Other_Car", "hit Player Other_Car");
		Assert.Equal (2, Play.Pref ("Mistake"));
		Assert.True (Play.Shown ("Emoji_number2"));

		// The pickup shows Picking with emoji 1. After leaving and waiting four seconds, the label
		// reads 3 passengers.
		host.Do ("stay Player L1_stop1 201");
		Assert.True (Play.Shown ("Picking"));
		Assert.True (Play.Shown ("Emoji_number1"));
		host.Do ("exit Player L1_stop1", "wait 4");
		Assert.False (Play.Shown ("Picking"));
		Assert.Equal ("3", Play.Text ("Number_of_Pessg"));

		// Dropping three passengers pays at least 30, shows the pick-drop image and Passenger_2,
		// and stores 3 in Pessagners.
		int cash = Play.Pref ("Cash");
		host.Do ("stay Player L1_stop2 201");
		Assert.True (Play.Shown ("Pick_DropImg"));
		Assert.True (Play.Shown ("Passenger_2"));
		Assert.Equal (3, Play.Pref ("Pessagners"));
		Assert.True (Play.Pref ("Cash") >= cash + 30);
		// The last stop, L1_stop2-2, completes the level with progress 4 and Pessagners at 6.
		// Three seconds later Pessagners is back to 0.
		host.Do ("exit Player L1_stop2", "wait 4", "stay Player L1_stop2-2 201");
		Assert.True (Play.Shown ("Droping"));
		host.Do ("wait 3");
		Assert.True (Play.Shown ("Comp_panel"));
		Assert.Equal (4, Play.Pref ("num_Of_Level_Comp"));
		Assert.Equal (6, Play.Pref ("Pessagners"));
		host.Do ("wait 3");
		Assert.Equal (0, Play.Pref ("Pessagners"));
	}

	[Fact]
	public void AmbulanceRoute_PicksUpAtTheAccident_AndCompletesAtTheHospital ()
	{
		var host = Play.Level (("Level_is", 2));
		var ambulance = Play.Get<Ambulance_Stop_Hit> ();
		// The hospital does not complete the level before a patient is picked up.
		host.Do ("stay Player Hospitel_Stop 201", "exit Player Hospitel_Stop");
		Assert.False (Play.Shown ("Comp_panel"));

		// At the accident, Sit_Now is set, doctor 0 and the front camera show, and the horn plays.
		// Leaving and waiting four seconds hides the doctors and destroys the accident object.
		host.Do ("stay Player Accident_Stop 201");
		Assert.True (ambulance.Sit_Now);
		Assert.True (Play.Shown ("Doctors_0"));
		Assert.True (Play.Shown ("Camera_fornt"));
		Assert.True (Play.Obj ("Horn_sound").GetComponent<Horn_sound> ().aduio.isPlaying);
		host.Do ("exit Player Accident_Stop", "wait 4");
		Assert.False (Play.Shown ("Doctors_0"));
		Assert.Null (GameObject.Find ("Accident_Stop"));

		// The hospital clears Sit_Now and completes the level after three seconds with progress 2.
		// It then hides itself and is shown again within eight seconds.
		host.Do ("stay Player Hospitel_Stop 201");
		Assert.False (ambulance.Sit_Now);
		host.Do ("exit Player Hospitel_Stop", "wait 3");
		Assert.True (Play.Shown ("Comp_panel"));
		Assert.Equal (2, Play.Pref ("num_Of_Level_Comp"));
		Assert.False (Play.Shown ("Hospitel_Stop"));
		host.Do ("wait 8");
		Assert.True (Play.Shown ("Hospitel_Stop"));

		// After the second accident, stopping at a bus stop shows next_point, and Sit_Now reads
		// false.
		host.Do ("stay Player Accident_Stop-2 201", "exit Player Accident_Stop-2", "wait 4", "stay Player L1_stop2 201");
		Assert.True (Play.Shown ("next_point"));
		Assert.False (ambulance.Sit_Now);
	}

	[Fact]
	public void Race_FinishAppears_PlayerFirstWins_RivalFirstLoses ()
	{
		var host = Play.Level (("Rac_Level_is", 1));
		// The rival waits and its wheel stays still for five seconds. By nine seconds it drives at
		// speed 14, the wheel has turned, and it has moved forward.
		var rival = Play.Get<hoMove> ();
		var wheel = Play.Obj ("Wheel").transform;
		Assert.False (Play.Shown ("Finish"));
		Assert.True (rival.waiting);
		var turned = wheel.rotation;
		host.Do ("wait 5");
		Assert.Equal (turned, wheel.rotation);
		host.Do ("wait 4");
		Assert.False (rival.waiting);
		Assert.Equal (14, rival.speed);
		Assert.NotEqual (turned, wheel.rotation);
		Assert.True (rival.transform.position.z > 0);
		// tempX is the rival's lane, between -2 and 14. Its local x is nearer the lane than the
		// lane is to zero, unless the lane is 0.
		float lane = rival.GetComponent<racing_Script> ().tempX;
		Assert.InRange (lane, -2, 14);
		Assert.True (System.Math.Abs (rival.transform.localPosition.x - lane) < System.Math.Abs (lane) || lane == 0);

		// Finish shows after 45.1 seconds in all. Entering it first pays 500, taking 1000 to 1500,
		// and stores race progress 1.
		host.Do ("wait 36.1");
		Assert.True (Play.Shown ("Finish"));
		host.Do ("enter Finish Player");
		Assert.True (Play.Shown ("Rac_Comp_panel"));
		Assert.Equal (1500, Play.Pref ("Cash"));
		Assert.Equal (1, Play.Pref ("Racing_num_Of_Level_Comp"));

		host = Play.Level (("Rac_Level_is", 2));
		// If the rival reaches Finish first, the race fails and progress stays 0.
		host.Do ("wait 45.1", "enter Finish Rival");
		Assert.True (Play.Shown ("Rac_Fail_panel"));
		Assert.Equal (0, Play.Pref ("Racing_num_Of_Level_Comp"));
	}

	[Fact]
	public void TrafficLights_CycleRedYellowGreen_AndThePlayerRestartsRed ()
	{
		var host = Play.Level (("Level_is", 1));
		// Light 0 is current at one second and light 1 by nine. By fourteen, the opposite signal
		// shows light 2 and the right signal shows light 0.
		host.Do ("wait 1");
		Assert.True (Play.Shown ("S_Light_0", "Current"));
		Assert.True (Play.Shown ("S_Light_2", "Left_Signel"));
		host.Do ("wait 8");
		Assert.True (Play.Shown ("S_Light_1", "Current"));
		Assert.False (Play.Shown ("S_Light_0", "Current"));
		host.Do ("wait 5");
		Assert.True (Play.Shown ("S_Light_2", "Oppsit_Signel"));
		Assert.True (Play.Shown ("S_Light_0", "Right_Signel"));
		// The player crossing Red_Light_On restarts the cycle at light 0, which holds for 7.9
		// seconds and moves on by 8.1.
		host.Do ("enter Red_Light_On Player");
		Assert.True (Play.Shown ("S_Light_0", "Current"));
		host.Do ("wait 7.9");
		Assert.True (Play.Shown ("S_Light_0", "Current"));
		host.Do ("wait 0.2");
		Assert.True (Play.Shown ("S_Light_1", "Current"));

		// Light_Signel changes state over a one-second wait.
		var blink = Play.Obj ("Light_Signel").GetComponent<Light> ();
		bool before = blink.enabled;
		host.Do ("wait 1");
		Assert.NotEqual (before, blink.enabled);
	}

	[Fact]
	public void AICars_LoopTheirWaypoints_AndStopNearThePlayer ()
	{
		var host = Play.Level (("Level_is", 4));
		var car = Play.Get<AI_Cars> ().transform;
		var agent = car.GetComponent<NavMeshAgent> ();
		// The car loops its waypoints: z is below -44 at 12.8 seconds and above -40 three seconds
		// later.
		host.Do ("wait 12.8");
		Assert.True (car.position.z < -44);
		host.Do ("wait 3");
		Assert.True (car.position.z > -40);

		// With the player in its trigger, the car stops, lights HeadLightMain and plays its sound.
		// After the player leaves, it waits ten seconds, then resumes at 3.5 with its animation
		// playing.
		host.Do ("enter AI_Car Player");
		Assert.Equal (0, agent.speed);
		Assert.True (Play.Shown ("HeadLightMain"));
		Assert.True (car.GetComponent<AudioSource> ().isPlaying);
		host.Do ("exit AI_Car Player", "wait 9.9");
		Assert.Equal (0, agent.speed);
		host.Do ("wait 0.2");
		Assert.Equal (3.5f, agent.speed);
		Assert.False (Play.Shown ("HeadLightMain"));
		Assert.False (car.GetComponent<AudioSource> ().isPlaying);
		Assert.True (car.GetComponent<Animation> ().isPlaying);

		// Re-entering five seconds after leaving keeps the car stopped past the first ten-second
		// mark.
		host.Do ("enter AI_Car Player", "exit AI_Car Player", "wait 5", "enter AI_Car Player", "wait 5.2");
		Assert.Equal (0, agent.speed);
		Assert.True (Play.Shown ("HeadLightMain"));
	}

	[Fact]
	public void Controls_SteeringModes_Doors_Gears_AndHorn ()
	{
		var host = Play.Level (("Level_is", 1));
		// Rcc_car is the shared controller of the placed bus, Bus_0 here.
		var car = RCCCarControllerV2.Rcc_car;
		Assert.Same (Play.Obj ("Bus_0").GetComponent<RCCCarControllerV2> (), car);
		// Seting opens the control panel and Steering closes it. Tilt and Button each switch the
		// steering mode and clear the other flags.
		host.Do ("click Seting");
		Assert.True (Play.Shown ("Control_panel"));
		host.Do ("click Steering");
		Assert.True (car.steeringWheelControl);
		Assert.False (Play.Shown ("Control_panel"));
		host.Do ("click Tilt");
		Assert.True (car.useAccelerometerForSteer && !car.steeringWheelControl);
		host.Do ("click Button");
		Assert.False (car.useAccelerometerForSteer || car.steeringWheelControl);

		var doors = Play.Get<Setting_Contorl> ();
		// Door_open alternates: the first click sets door and state 1 on Anim2, and the second
		// sets state 2 on Anim1.
		host.Do ("click Door_open");
		Assert.True (doors.door);
		Assert.Equal (1, doors.Anim2.integers ["Current_State2"]);
		host.Do ("click Door_open");
		Assert.Equal (2, doors.Anim1.integers ["Current_State"]);

		// The gear buttons set the gear name and swap the R and D buttons. Park shows Gas_disbale
		// and Drive hides it.
		host.Do ("click Slider_Revers");
		Assert.Equal ("Reverse", car.gear);
		Assert.True (Play.Shown ("Button_R"));
		Assert.False (Play.Shown ("Button_D"));
		host.Do ("click Car_Park");
		Assert.Equal ("Park", car.gear);
		Assert.True (Play.Shown ("Gas_disbale"));
		host.Do ("click Slider_Direct");
		Assert.Equal ("Drive", car.gear);
		Assert.False (Play.Shown ("Gas_disbale"));

		var horn = Play.Get<Horn_sound> ();
		// Horn_Call toggles the volume between 1 and 0.
		host.Do ("click Horn_Call");
		Assert.Equal (1, horn.aduio.volume);
		Assert.True (horn.aduio.isPlaying);
		host.Do ("click Horn_Call");
		Assert.Equal (0, horn.aduio.volume);
	}

	[Fact]
	public void Music_MenuMusicPlaysOnceAcrossMenus_AndGameMusicSwitches ()
	{
		// Menu music stays a single playing Menu_sound object across a menu reload. Entering the
		// game level removes it, and Game_Paly_Bg_Script.Instance is then false.
		var host = Play.Start (("BG_music", 1));
		var music = GameObject.FindGameObjectWithTag ("Menu_sound").GetComponent<AudioSource> ();
		Assert.True (music.isPlaying);
		host.Do ("click Play", "click Goto_Main", "wait 1");
		Assert.Equal ("RCC_Game_Main_menu", Application.loadedLevelName);
		Assert.Same (music, Engine.Objects.Single (g => g.tag == "Menu_sound").GetComponent<AudioSource> ());
		Assert.True (music.isPlaying);
		host.Do ("click Store_Selection", "click Select_And_Load_Level", "wait 1.1");
		Assert.DoesNotContain (Engine.Objects, g => g.tag == "Menu_sound");
		Assert.False (Game_Paly_Bg_Script.Instance);

		// In game, music starts at volume 1. Aduio_off mutes it and Aduio_on restores it to 0.3,
		// not 1.
		var game = Play.Get<new_Game_Paly_Bg_Script> ();
		Assert.Equal (1, game.audio.volume);
		host.Do ("click Aduio_off");
		Assert.Equal (0, game.audio.volume);
		host.Do ("click Aduio_on");
		Assert.Equal (0.3f, game.audio.volume);
	}

	[Fact]
	public void ScreenEffects_Fades_FreezeZone_AndTimedHidesAndShows ()
	{
		var host = Play.Level (("Level_is", 1));
		// The arrow starts below zero and is higher after the fades. FadeOut enables FadeImage
		// within 0.2 seconds and FadeIn disables it within a second.
		var arrow = Play.Obj ("Arrow_Move").transform;
		float lowered = arrow.position.y;
		Assert.True (lowered < 0);
		Assert.False (Play.Shown ("Stop_Active"));
		Assert.True (Play.Shown ("Deactive"));
		Assert.True (Play.Shown ("Image_Behavior"));

		var fade = Play.Obj ("FadeImage").GetComponent<UnityEngine.UI.Image> ();
		Assert.False (fade.enabled);
		host.Do ("click FadeOut", "wait 0.2");
		Assert.True (fade.enabled);
		host.Do ("click FadeIn", "wait 1");
		Assert.False (fade.enabled);
		Assert.True (arrow.position.y > lowered);

		// Camera_Active freezes every axis of the bus and shows camera 0.
		host.Do ("enter Camera_Active Player");
		Assert.Equal (RigidbodyConstraints.FreezeAll, Play.Obj ("Bus_0").GetComponent<Rigidbody> ().constraints);
		Assert.True (Play.Shown ("Camera_is_0"));

		// Destor_Imgae is hidden within 1.5 seconds. Reactivated, it stays for 1.4 seconds and is
		// gone by 1.6, along with Deactive. Image_Behavior and Camera_Behavior go a second later,
		// and Stop_Active shows five seconds after that.
		host.Do ("wait 1.5");
		Assert.False (Play.Shown ("Destor_Imgae"));
		Play.Obj ("Destor_Imgae").SetActive (true);
		host.Do ("wait 1.4");
		Assert.True (Play.Shown ("Destor_Imgae"));
		host.Do ("wait 0.2");
		Assert.False (Play.Shown ("Destor_Imgae"));
		Assert.False (Play.Shown ("Deactive"));
		host.Do ("wait 1");
		Assert.False (Play.Shown ("Image_Behavior"));
		Assert.False (Play.Shown ("Camera_Behavior"));
		host.Do ("wait 5");
		Assert.True (Play.Shown ("Stop_Active"));

		host = Play.Level (("Level_is", 1));
		// Camera_Behavior still hides by 5.1 seconds when Image_Behavior was turned off first.
		Play.Obj ("Image_Behavior").SetActive (false);
		host.Do ("wait 5.1");
		Assert.False (Play.Shown ("Camera_Behavior"));
	}

	[Fact]
	public void OrbitCameras_DragTurns_PinchZoomsWithinLimits ()
	{
		// With Orbit_Touch 1 the camera orbits at 12.5. A 200-pixel pinch brings it in by 2 to
		// 10.5, and the next stops at the minimum of 10. A pinch of -580 would add 5.8 but stops
		// at the maximum of 15.
		var host = Play.Level (("Level_is", 1), ("Orbit_Touch", 1));
		var camera = Play.Obj ("camera_0").transform;
		var bus = Play.Obj ("Bus_0").transform;
		Assert.Equal (12.5f, Vector3.Distance (camera.position, bus.position), 3);
		var before = camera.position;
		host.Do ("drag 900 500 1200 500");
		Assert.NotEqual (before, camera.position);
		host.Do ("pinch 200");
		Assert.Equal (10.5f, Vector3.Distance (camera.position, bus.position), 3);
		host.Do ("pinch 200");
		Assert.Equal (10, Vector3.Distance (camera.position, bus.position), 3);
		host.Do ("pinch -580");
		Assert.Equal (15, Vector3.Distance (camera.position, bus.position), 3);

		host = Play.Start ();
		// The garage camera moves on its own within 0.1 seconds and orbits Buses_0 at the same
		// 12.5.
		host.Do ("click Store_Selection");
		var garage = Play.Obj ("Garage_Camera").transform;
		before = garage.position;
		host.Do ("wait 0.1");
		Assert.NotEqual (before, garage.position);
		Assert.Equal (12.5f, Vector3.Distance (garage.position, Play.Obj ("Buses_0").transform.position), 3);
	}

	[Fact]
	public void ParkingZones_FlagThePlayerWhileInside ()
	{
		var host = Play.Level (("Level_is", 1));
		// Staying in each parking zone sets its flag, and leaving clears it.
		host.Do ("stay Stop_Script Player 3", "stay Stop_Script2 Player 1");
		Assert.True (Play.Get<Stop_Script> ().f_Park);
		Assert.True (Play.Get<Stop_Script2> ().B_Park);
		host.Do ("exit Stop_Script Player", "exit Stop_Script2 Player");
		Assert.False (Play.Get<Stop_Script> ().f_Park);
		Assert.False (Play.Get<Stop_Script2> ().B_Park);
	}
}
