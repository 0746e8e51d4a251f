/*
 * Drives the menu through Host the way a user would and checks the text report that Show returns.
 * The constructor rebuilds everything for each test, saves a Player Score of 7 and keeps the first
 * frame's report. Host and the engine classes keep their state in static fields, so the assembly
 * attribute turns off parallel test runs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MenuTests
{
	string first;

	public MenuTests()
	{
		Host.Build();
		// Saved before the first frame so that StartResetsTimeScorePanels can check that this
		// frame brings it back to 0.
		PlayerPrefs.SetInt("Player Score", 7);
		first = Host.Show(1);
	}

	[Fact]
	public void TiltEasesCameraEvenWhenTurnedAround()
	{
		Host.Do("tilt 0.5 -1");
		Assert.Contains("camera: " + Quaternion.Euler(new Vector3(20, -15, 0)) + "\n", Host.Do("tilt -0.5 1"));
	}

	[Fact]
	public void StartResetsTimeScorePanels()
	{
		Assert.StartsWith("panels: MainMenu\ndrawn: \n", first);
		Assert.Contains("time: 1, Player Score: 0\n", first);
	}

	[Fact]
	public void PlayShowsLobby()
	{
		Assert.StartsWith("panels: Lobby\n", Host.Do("play"));
	}

	[Fact]
	public void HelpDrawsAndCloses()
	{
		Assert.Contains("drawn: helpscr\n", Host.Do("help"));
		Host.Do("tap 1100 40");
		Assert.StartsWith("panels: MainMenu\ndrawn: \n", Host.Show(1));
	}

	[Fact]
	public void RateOpensStorePage()
	{
		Assert.Contains("opened https://play.google.com/store/apps/details?id=", Host.Do("rate"));
	}

	[Fact]
	public void ExitNoTurnsCameraYesQuits()
	{
		Assert.Contains("drawn: Are you sure,you want to Exit.\n", Host.Do("exit"));
		var s = Host.Do("tap 800 450");
		Assert.StartsWith("panels: MainMenu\n", s);
		Assert.Contains("camera: " + Quaternion.Euler(new Vector3(0, -190, 0)) + "\n", s);
		Host.Do("exit");
		Assert.EndsWith("quit\n", Host.Do("tap 400 450"));
	}

	[Fact]
	public void ScoreLabelFollowsSavedTotal()
	{
		Assert.Contains("score: 42\n", Host.Do("score 42"));
		Assert.Contains("score: 7\n", Host.Do("score 7"));
	}

	[Fact]
	public void MoreAppsOpensEachAppAndScales()
	{
		Assert.Equal(5, Host.Do("moreapps").Split('\n')[1].Split(" | ").Length);
		var rows = new[] { 150, 290, 410, 550 };
		// At y 150, 290, 410 and 550, each tap falls inside one of the four app rows set in
		// Host.Build, which start at y 110, 250, 370 and 510 and are each 100 high.
		var pages = rows.Select(y => Opened("tap 500 " + y)).ToList();
		Assert.Equal(4, pages.Distinct().Count());
		Assert.Equal(pages, rows.Select(y => Opened("tap 1050 " + y)));
		Host.Do("screen 1920 1080");
		Assert.Null(Opened("tap 1010 140"));
		Assert.Null(Opened("tap 1745 200"));
		Assert.Equal(pages[0], Opened("tap 1500 200"));
		Assert.StartsWith("panels: MainMenu\n", Host.Do("tap 50 50"));
	}

	[Fact]
	public void TapThatMissesChangesNothing()
	{
		Host.Do("help");
		Host.Do("exit");
		// A tap near the screen's corner should hit no button, so its report must match a plain
		// extra frame.
		Assert.Equal(Host.Show(1), Host.Do("tap 1270 710"));
	}

	/// <summary>
	/// Returns the first "opened" line of the report, or null when the tap opened no page.
	/// </summary>
	static string Opened(string tap) => Host.Do(tap).Split('\n').FirstOrDefault(l => l.StartsWith("opened"));
}
