/*
 * Replays short scenarios through Play and the host it returns, then checks prefs, label text and
 * panel visibility so each behaviour below stays in place. Each test seeds its own pref pairs, and
 * host.Do runs its steps in order.
 */
using UnityEngine;
using Xunit;

/// <summary>Faults fixed in the scripts: each test fails if its fault comes back.</summary>
public class FaultTests
{
	[Fact]
	public void LevelStart_CountsTheLevelsStops ()
	{
		// A stored count of -4 is ignored: starting level 2 sets Number_Of_Stop to 3.
		Play.Level (("Level_is", 2), ("Number_Of_Stop", -4));
		Assert.Equal (3, Play.Pref ("Number_Of_Stop"));
	}

	[Fact]
	public void FreeModeAndRaces_DoNotFailOnTheUnsetTimer ()
	{
		// Free mode shows "Free" in place of a countdown. Neither free mode nor a race may open
		// the fail panel after a second.
		var host = Play.Level (("Free_mode", 1));
		host.Do ("wait 1");
		Assert.Equal ("Free", Play.Text ("Time_Is"));
		Assert.False (Play.Shown ("Fail_panel"));
		host = Play.Level (("Rac_Level_is", 1));
		host.Do ("wait 1");
		Assert.False (Play.Shown ("Fail_panel"));
	}

	[Fact]
	public void RacesThreeAndFour_StoreTheirOwnNumber ()
	{
		// The waits pass each race's finish delay before the player enters Finish. Progress must
		// become the race's own number: 3, then 4.
		Play.Level (("Rac_Level_is", 3), ("Racing_num_Of_Level_Comp", 2)).Do ("wait 80.1", "enter Finish Player");
		Assert.Equal (3, Play.Pref ("Racing_num_Of_Level_Comp"));
		Play.Level (("Rac_Level_is", 4), ("Racing_num_Of_Level_Comp", 3)).Do ("wait 90.1", "enter Finish Player");
		Assert.Equal (4, Play.Pref ("Racing_num_Of_Level_Comp"));
	}

	[Fact]
	public void AmbulanceCompletion_RaisesProgressToTheLevel_AndNeverPastIt ()
	{
		var host = Play.Level (("Level_is", 1), ("num_Of_Level_Comp", 3));
		host.Do ("stay Player Accident_Stop 201", "exit Player Accident_Stop", "wait 4", "stay Player Hospitel_Stop 201", "wait 3");
		Assert.True (Play.Shown ("Comp_panel"));
		Assert.Equal (3, Play.Pref ("num_Of_Level_Comp"));

		// Level 10 needs all three accidents, each followed by a hospital drop. It raises 6 to 10,
		// while level 1 above left a progress of 3 at 3.
		host = Play.Level (("Level_is", 10), ("num_Of_Level_Comp", 6));
		foreach (var accident in new [] { "Accident_Stop", "Accident_Stop-2", "Accident_Stop-3" })
			host.Do ("stay Player " + accident + " 201", "exit Player " + accident, "wait 4", "stay Player Hospitel_Stop 201", "exit Player Hospitel_Stop", "wait 6");
		Assert.True (Play.Shown ("Comp_panel"));
		Assert.Equal (10, Play.Pref ("num_Of_Level_Comp"));
	}

	[Fact]
	public void GarageCamera_SpinsAroundTheBus_TheWayTheLastDragWent ()
	{
		var host = Play.Start ();
		host.Do ("click Store_Selection", "wait 0.1");
		var camera = Play.Obj ("Garage_Camera").transform;
		// The yaw falls while idle, and after a rightward drag from x 900 to 1100 it rises
		// instead.
		float yaw = camera.eulerAngles.y;
		host.Do ("wait 0.1");
		Assert.True (camera.eulerAngles.y < yaw);
		host.Do ("drag 900 500 1100 500");
		yaw = camera.eulerAngles.y;
		host.Do ("wait 0.1");
		Assert.True (camera.eulerAngles.y > yaw);
	}
}
