/*
 * Pins the numeric rules: stop timing and pay, mistake faces, bus prices, locks, per-level time,
 * fuel, look and traffic, race speed, finish delay, and when the orbit camera may move. StopAt
 * lets a stop act at a chosen clock.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules the game rests on, one test for each path through them.</summary>
public class RuleTests
{
	// 200 steps in the stop, then the one that acts with the clock at that time.
	static void StopAt (Host host, string stop, float clock)
	{
		host.Do ("stay Player " + stop + " 200");
		Timer.time_obj.Current_Time = clock;
		host.Do ("stay Player " + stop + " 1");
	}

	[Fact]
	public void StopTime_UnderThirtyPaysTheUnitsLeft ()
	{
		var host = Play.Level (("Level_is", 1), ("Start_ing_time_IS", 100));
		// The leg started at 100 and the stop is reached at 80.5, so 19.5 seconds elapsed, 10.5
		// under thirty. That pays 10 extra points into cash, and the clock, cut to 80, becomes the
		// next start.
		StopAt (host, "L1_stop1", 80.5f);
		Assert.Equal (10, Play.Pref ("Extra_POINT"));
		Assert.Equal (1010, Play.Pref ("Cash"));
		Assert.Equal (0, Play.Pref ("Stop_Late"));
		Assert.Equal (80, Play.Pref ("Start_ing_time_IS"));
	}

	[Fact]
	public void StopTime_OverThirtyDocksCash_FloorsExtra_AndCountsALateStop ()
	{
		var host = Play.Level (("Level_is", 1), ("Start_ing_time_IS", 100));
		// At 55.5, 44.5 seconds elapsed, 14.5 over thirty: cash drops 15, extra points stay at 0,
		// and Stop_Late counts one.
		StopAt (host, "L1_stop1", 55.5f);
		Assert.Equal (985, Play.Pref ("Cash"));
		Assert.Equal (0, Play.Pref ("Extra_POINT"));
		Assert.Equal (1, Play.Pref ("Stop_Late"));
	}

	[Fact]
	public void StopTime_WithNoLegStarted_CountsFromTheLevelsTime ()
	{
		var host = Play.Start ();
		// No start time is seeded here. Twenty points at 50.5 mean the elapsed time was counted
		// from the level's own time, about ten seconds earlier.
		host.Do ("click Play", "click Level_1", "wait 1", "click Select_And_Load_Level", "wait 1.1");
		StopAt (host, "L1_stop1", 50.5f);
		Assert.Equal (20, Play.Pref ("Extra_POINT"));
	}

	[Fact]
	public void Hits_PastThreeKeepCountingMistakes_UnderTheThirdFace ()
	{
		var host = Play.Level (("Level_is", 4));
		// Four hits count 4 mistakes while the face stays at emoji 3.
		host.Do ("hit Player Other_Car", "hit Player Other_Car", "hit Player Other_Car", "hit Player Other_Car");
		Assert.Equal (4, Play.Pref ("Mistake"));
		Assert.True (Play.Shown ("Emoji_number3"));
		Assert.False (Play.Shown ("Emoji_number1"));
	}

	[Fact]
	public void BusPrices_BusTwoCostsTenThousand_AndABoughtBusLoadsFree ()
	{
		// Bus 2 costs exactly 10000, and loading it again after buying charges nothing.
		var host = Play.Start (("Bus", 2), ("Cash", 10000));
		host.Do ("click Store_Selection", "click Select_And_Load_Level");
		Assert.Equal (0, Play.Pref ("Cash"));
		Assert.Equal (1, Play.Pref ("Bus_2_Unlock"));
		host.Do ("wait 1");
		Assert.True (Play.Shown ("Bus_2"));
		host.Do ("click Aasume", "click Select_And_Load_Level", "wait 1");
		Assert.Equal ("RCC Game_Level", Application.loadedLevelName);
		Assert.Equal (0, Play.Pref ("Cash"));
	}

	[Fact]
	public void Locks_BoughtUnlocksHideEveryLockOnEntry_AndFullProgressOpensAll ()
	{
		// Bought unlocks hide every lock image once the play panels open. Progress of 10 and 4
		// opens all levels and four races but keeps the fifth race lock.
		Play.Start (("Unlock", 1), ("Unlock_Rac", 1)).Do ("click Play");
		Assert.DoesNotContain (Engine.Objects, g => g.name.Contains ("Lock_img") && g.activeInHierarchy);
		Play.Start (("num_Of_Level_Comp", 10), ("Racing_num_Of_Level_Comp", 4)).Do ("click Play", "click multi_Palyer");
		Assert.False (Play.Shown ("Level_Lock_img_9"));
		Assert.False (Play.Shown ("Racing_Level_Lock_img_3"));
		Assert.True (Play.Shown ("Racing_Level_Lock_img_4"));
	}

	[Fact]
	public void Time_PerLevel_IgnoresTheLevelOneTimeStoredAsAnInt ()
	{
		// Level 10 gives 350 seconds, and level 2 gives 120 even with Time_Is_this seeded as 60.
		Play.Level (("Level_is", 10));
		Assert.Equal ("350 s", Play.Text ("Time_Is"));
		Play.Level (("Level_is", 2), ("Time_Is_this", 60));
		Assert.Equal ("120 s", Play.Text ("Time_Is"));
	}

	[Fact]
	public void Fuel_PerLevel_AndRacesNeverRunDry ()
	{
		// Level 2 starts full and level 9 at 0.1. In a race, empty fuel neither freezes the bus
		// nor fails it.
		Play.Level (("Level_is", 2));
		Assert.Equal (1, Play.Get<Fule_Bar> ().Input_2);
		Play.Level (("Level_is", 9));
		Assert.Equal (0.1f, Play.Get<Fule_Bar> ().Input_2);
		var host = Play.Level (("Rac_Level_is", 3));
		var fuel = Play.Get<Fule_Bar> ();
		Assert.Equal (1, fuel.Input_2);
		fuel.Input_2 = 0;
		host.Do ("wait 1");
		Assert.Equal (RigidbodyConstraints.None, fuel.GetComponent<Rigidbody> ().constraints);
		Assert.False (Play.Shown ("Fail_panel"));
	}

	[Fact]
	public void Look_PerLevel_SkyLightAndWeather ()
	{
		// Level 7 is Night with 0.3 ambient. Level 1 is "could" at 0.5 with no weather, and free
		// mode is Night with the light off.
		Play.Level (("Level_is", 7));
		Assert.Equal ("Night", RenderSettings.skybox.name);
		Assert.Equal (0.3f, RenderSettings.ambientIntensity);
		Assert.True (Play.Shown ("Particle_Sys_2"));
		Play.Level (("Level_is", 1));
		Assert.Equal ("could", RenderSettings.skybox.name);
		Assert.Equal (0.5f, Play.Obj ("Directional_light").GetComponent<Light> ().intensity);
		Assert.DoesNotContain (Enumerable.Range (0, 5), i => Play.Shown ("Particle_Sys_" + i));
		Play.Level (("Free_mode", 1));
		Assert.Equal ("Night", RenderSettings.skybox.name);
		Assert.Equal (0, Play.Obj ("Directional_light").GetComponent<Light> ().intensity);
	}

	[Fact]
	public void Traffic_PerMode_FreeRaceAndPlainLevels ()
	{
		// Free mode shows every traffic group but 4, and level 8 only group 4. Races hide the
		// traffic parent, and level 2 keeps it with no group.
		Play.Level (("Free_mode", 1));
		Assert.Equal (new [] { true, true, true, true, false, true }, Enumerable.Range (0, 6).Select (i => Play.Shown ("Level_5_traffic_" + i)));
		Play.Level (("Rac_Level_is", 1));
		Assert.False (Play.Shown ("Parent_Traffic"));
		Play.Level (("Level_is", 8));
		Assert.Equal (new [] { false, false, false, false, true, false }, Enumerable.Range (0, 6).Select (i => Play.Shown ("Level_5_traffic_" + i)));
		Play.Level (("Level_is", 2));
		Assert.True (Play.Shown ("Parent_Traffic"));
		Assert.DoesNotContain (Enumerable.Range (0, 6), i => Play.Shown ("Level_5_traffic_" + i));
	}

	[Fact]
	public void RaceSpeed_RampsToTheCap_ThenRestartsAtThirtyOne ()
	{
		var host = Play.Level (("Rac_Level_is", 1));
		var rival = Play.Get<hoMove> ();
		// Race 1 reaches its cap of 35 by 51 seconds and restarts at 31 by 54.1. Race 4 goes from
		// 11 to 12 between 4.9 and 5.1 seconds.
		host.Do ("wait 51");
		Assert.Equal (35, rival.speed);
		host.Do ("wait 3.1");
		Assert.Equal (31, rival.speed);
		host = Play.Level (("Rac_Level_is", 4));
		rival = Play.Get<hoMove> ();
		host.Do ("wait 4.9");
		Assert.Equal (11, rival.speed);
		host.Do ("wait 0.2");
		Assert.Equal (12, rival.speed);
	}

	[Fact]
	public void FinishDelay_RaceFiveWaitsAHundredSeconds ()
	{
		var host = Play.Level (("Rac_Level_is", 5));
		host.Do ("wait 99.9");
		Assert.False (Play.Shown ("Finish"));
		host.Do ("wait 0.2");
		Assert.True (Play.Shown ("Finish"));
	}

	[Fact]
	public void OrbitCamera_StaysPutWithoutTheSetting_AndIgnoresDragsOffTheMiddle ()
	{
		var host = Play.Level (("Level_is", 1));
		// Without Orbit_Touch the camera stays at the origin. With it, a drag starting at x 100,
		// or a vertical drag at y 900, leaves it in place.
		host.Do ("wait 0.1");
		Assert.Equal (Vector3.zero, Play.Obj ("camera_0").transform.position);
		host = Play.Level (("Level_is", 1), ("Orbit_Touch", 1));
		var camera = Play.Obj ("camera_0").transform;
		var before = camera.position;
		host.Do ("drag 100 500 400 500", "drag 900 900 900 1000");
		Assert.Equal (before, camera.position);
	}
}
