// Plays the engine's part: builds the menu scene in code, runs the player loop and turns typed commands into taps, tilt and button presses.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Host
{
	/// <summary>
	/// Kept so that Show can report which panels are active and Do can switch the more-apps panel
	/// directly.
	/// </summary>
	static GameObject menu, lobby, help, exit, more, cam;
	static Mainmenu main;

	public static void Build()
	{
		// Clears all objects, prefs, opened URLs, the quit flag, screen size, input and timeScale,
		// so that a later Build (each test makes one) does not keep running the objects of the one
		// before.
		PlayerLoop.Reset();
		cam = new GameObject("Camera");
		cam.AddComponent<CamControl>().rotAngle = new Vector2(30, 20);
		menu = new GameObject("MainMenu");
		lobby = new GameObject("Lobby");
		help = new GameObject("HelpPanel");
		// The player loop and Show both skip inactive objects, so the help and more-apps panels
		// start hidden.
		help.SetActive(false);
		exit = new GameObject("ExitDialog");
		var e = exit.AddComponent<ExitDialogue>();
		e.fBtnX = 600;
		e.fBtnXOffset = 105;
		e.fBtnY = 400;
		e.fBtnW = 200;
		e.fBtnH = 100;
		e.gCam = cam;
		more = new GameObject("MoreApps");
		more.SetActive(false);
		var m = more.AddComponent<Moreapps>();
		m.moreapps_bg = new Texture { name = "moreapps_bg" };
		m.BackPosition = new Vector2(20, 20);
		m.BackDimension = new Vector2(120, 60);
		m.App1Position = new Vector2(100, 110);
		m.App2Position = new Vector2(100, 250);
		m.App3Position = new Vector2(100, 370);
		m.App4Position = new Vector2(100, 510);
		m.App1Dimension = m.App2Dimension = m.App3Dimension = m.App4Dimension = new Vector2(850, 100);
		m.Menu = menu;
		new GameObject("scoreText").AddComponent<Text>();
		var root = new GameObject("Menu");
		root.AddComponent<Init>();
		main = root.AddComponent<Mainmenu>();
		main.exitmenu = exit;
		main.lobby = lobby;
		main.mainmenu = menu;
		main.helpPanel = help;
		main.helpscr = new Texture { name = "helpscr" };
		// With timeScale at 0, Run gives deltaTime 0 until a script changes it.
		Time.timeScale = 0;
	}

	public static string Show(int frames)
	{
		for (int i = 0; i < frames; i++)
			PlayerLoop.Run(1 / 60f);
		// Run clears GUI.drawn at the start of each frame, so only the last frame's drawing is
		// listed.
		var s = "panels: " + string.Join(", ", new[] { menu, lobby, help, exit, more }.Where(g => g.activeSelf).Select(g => g.name))
			+ "\ndrawn: " + string.Join(" | ", GUI.drawn)
			+ "\ncamera: " + cam.transform.rotation
			+ "\nscore: " + GameObject.Find("scoreText").GetComponent<Text>().text
			+ "\ntime: " + Time.timeScale + ", Player Score: " + PlayerPrefs.GetInt("Player Score") + "\n";
		foreach (var u in Application.opened)
			s += "opened " + u + "\n";
		Application.opened.Clear();
		return Application.quit ? s + "quit\n" : s;
	}

	public static string Do(string line)
	{
		var w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// Each argument becomes a float, or NaN when it does not parse; any NaN empties the key
		// below, and an empty key falls through to the help text.
		var n = w.Skip(1).Select(a => float.TryParse(a, CultureInfo.InvariantCulture, out var f) ? f : float.NaN).ToArray();
		// The key is the command plus its argument count, so "tap 1100 40" gives tap2, while "tap
		// 5" gives tap1 and falls through to the help text.
		switch (n.Any(float.IsNaN) ? "" : w.FirstOrDefault() + n.Length)
		{
			case "tap2":
				// The next frame reads the tap; Run clears it after OnGUI, so a tap lasts exactly
				// one frame.
				Input.tap = new Vector2(n[0], n[1]);
				break;
			case "tilt2":
				Input.acceleration = new Vector3(n[0], n[1], 0);
				// 600 frames of 1/60 s each run ten simulated seconds at this tilt.
				return Show(600);
			case "screen2":
				Screen.width = (int)n[0];
				Screen.height = (int)n[1];
				break;
			case "score1":
				// Saved as Totalscore, not as the Player Score that Show prints.
				PlayerPrefs.SetInt("Totalscore", (int)n[0]);
				break;
			case "play0":
				main.playbtn();
				break;
			case "help0":
				main.healpbtn();
				break;
			case "rate0":
				main.ratebtn();
				break;
			case "exit0":
				main.exitbtn1();
				break;
			case "moreapps0":
				menu.SetActive(false);
				more.SetActive(true);
				break;
			default:
				return "commands: tap X Y, tilt X Y, screen W H, score N, play, help, rate, exit, moreapps\n";
		}
		return Show(1);
	}

	static void Main()
	{
		Build();
		Console.Write(Show(1));
		// Stops at the end of input or once Application.Quit has been called.
		for (string l; !Application.quit && (l = Console.ReadLine()) != null;)
			Console.Write(Do(l));
	}
}
