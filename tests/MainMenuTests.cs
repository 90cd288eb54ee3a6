// The main menu's jobs, played through the start from game time 0.
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class MainMenuTests
{
	/// <summary>
	/// Debug.Log writes to Console, so redirecting it captures every log line; Time.time is static,
	/// so it is reset to 0 before each fresh scene.
	/// </summary>
	static string Play (string input)
	{
		var output = new StringWriter ();
		Console.SetOut (output);
		Time.time = 0;
		Program.Run (new StringReader (input));
		return output.ToString ();
	}

	[Fact]
	public void MenuOpensWithSavedLevelsAndAdAfterFiveSeconds ()
	{
		// Without UnlockedLevels set, the single frame of wait 0 ends the log at Level1.
		Assert.EndsWith ("Level1 interactable True\n", Play ("wait 0"));
		Environment.SetEnvironmentVariable ("UnlockedLevels", "3");
		Assert.Matches ("(?s)0.00s Screen MainMenu1.*FadePanel opens.*Level3 interactable True\n5.00s LoadingSplash hidden\n5.00s Screen MainMenu1\n5.00s Interstitial ad MainMenu\n$", Play ("wait 5.1"));
	}

	[Fact]
	public void PlayShowsLevelListAfterSevenSecondsEvenWhenPausedAndBackReturns ()
	{
		// Although the time scale is 0 here, the expected stamps still advance: Play at 5 s leads
		// to the list at 12 s.
		Time.timeScale = 0;
		Assert.Matches ("(?s)5.00s Sound click.*6.00s FadePanel opens\n6.00s LoadingSplash shown\n8.00s Interstitial ad LevelSelection\n12.00s LoadingSplash hidden\n12.00s MainMenuPanel hidden\n12.00s LevelSelectPanel shown\n12.00s LevelsPanel shown\n12.02s Sound click.*13.02s LevelSelectPanel hidden\n13.02s MainMenuPanel shown\n$", Play ("wait 5\nPlay\nwait 7\nBackToMM\nwait 1"));
	}

	[Fact]
	public void ChosenLevelLoadsOnlyOnceTheListWasShown ()
	{
		Assert.EndsWith ("12.02s LevelImage shows level3\n12.03s LevelSelectPanel hidden\n12.03s LoadingSplash shown\n13.03s FadePanel closes\n14.03s Load scene 3\n", Play ("wait 5\nPlay\nwait 7\nSetImage 3\nStartLevel\nwait 3"));
		// StartLevel after one second, before the list was ever shown, must log no scene load.
		Assert.DoesNotContain ("Load", Play ("wait 1\nStartLevel\nwait 3"));
	}

	[Fact]
	public void ButtonsOpenPagesAndPlayTheirSound ()
	{
		Assert.Matches ("(?s)Open .*details.*Open .*developer.*Open .*privacy.*Sound tick", Play ("Rate\nMore\nPrivacyPolicy\nPlayAudio tick"));
	}

	[Fact]
	public void LevelListStopsAtBothScrollLimits ()
	{
		// Without (?s), each .* stays on one line, so the positions must follow line by line: 610
		// returns through 605 to 600, and 10 rises through 15 to 20 on the last line.
		Assert.Matches ("y 605\n.*y 600\n.*y 10\n.*y 15\n.*y 20\n$", Play ("scroll 610\nwait 1\nscroll 10\nwait 1"));
	}
}
