// One short test for each thing the menu does, each driven through the example's commands on a new
// scene. The engine stand-in is one static world, so the tests run one at a time.
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// xUnit builds a new instance for each test, so the constructor gives every test a freshly built
/// scene; statics are not rebuilt, though: Menu's and InGameGUI's fields, PlayerPrefs' in-memory
/// values and NativeAlertExample.gunsshowtimes carry over from earlier tests, so a test resets each
/// one whose start value it relies on.
/// </summary>
public class MenuTests
{
	readonly StringWriter output = new StringWriter ();

	public MenuTests ()
	{
		// Redirected before Scene.Load, because the load already runs the first frame and may
		// print.
		Console.SetOut (output);
		// Scene.Load clears the engine's objects, timers and started behaviours, but
		// Time.frameCount is never reset, so simulated time keeps growing from test to test.
		Scene.Load (1920, 1080);
	}

	// Runs the commands, one a line, and gives what they printed.
	string Run (string commands)
	{
		// Dropping earlier text means each Run returns only what its own commands printed.
		output.GetStringBuilder ().Clear ();
		foreach (string line in commands.Split ('\n'))
			Program.Run (line);
		return output.ToString ();
	}

	static bool Shown (string name)
	{
		// GameObject.Find skips inactive objects, so a name that is absent or hidden through an
		// inactive parent throws NullReferenceException here instead of giving false.
		Vector3 scale = GameObject.Find (name).transform.localScale;
		// The same rule as the example's show command: hidden means a scale of zero on both x and
		// y, which is how Scene builds every screen element.
		return scale.x != 0 || scale.y != 0;
	}

	static string[] Playing ()
	{
		return UnityEngine.Object.FindObjectsOfType<AudioSource> ().Where (a => a.isPlaying).Select (a => a.name).ToArray ();
	}

	static string Text (string name)
	{
		return GameObject.Find (name).GetComponent<GUIText> ().text;
	}

	// From launch to the tap on a mode button, and the frames until the board stands.
	void PlayRound (string mode)
	{
		// At 0.02 s a frame, wait 2 is 100 frames and wait 3.1 is 155;
		// ClassicRoundStartsAfterTheCue shows GameBox is still absent 1.5 s after the mode tap but
		// stands by 3.1 s.
		Run ("wait 2\nclick MenuPlay\nwait 2\nclick " + mode + "\nwait 3.1");
	}

	[Fact]
	public void LaunchShowsTheMenuSizedToTheScreen ()
	{
		Run ("wait 2");
		foreach (string name in new[] { "title", "MenuPlay", "MenuStore", "MenuSeting", "MenuMoregams", "MenuAchiv", "MenuLeaderbd", "noads", "rateus" })
			Assert.True (Shown (name), name);
		Assert.False (Shown ("Gmodeclassic"));
		Rect inset = GameObject.Find ("MenuPlay").guiTexture.pixelInset;
		// Scene gives every element a 20 x 10 inset; at 1920 x 1080 the menu has changed
		// MenuPlay's to 30 x 15, still centred.
		Assert.Equal (new[] { -15f, -7.5f, 30f, 15f }, new[] { inset.x, inset.y, inset.width, inset.height });
		inset = GameObject.Find ("MenuPlane").guiTexture.pixelInset;
		// The background plane's inset covers the whole 1920 x 1080 screen, centred on its
		// position.
		Assert.Equal (new[] { -960f, -540f, 1920f, 1080f }, new[] { inset.x, inset.y, inset.width, inset.height });
		Assert.Equal (96, GameObject.Find ("totalscore").GetComponent<GUIText> ().fontSize);
		Assert.Equal (96, GameObject.Find ("bestcore").GetComponent<GUIText> ().fontSize);
		// Scene builds MyTouchTrail, so a null here means the object is inactive after launch;
		// ClassicRoundStartsAfterTheCue finds it again once a round starts.
		Assert.Null (GameObject.Find ("MyTouchTrail"));
	}

	[Fact]
	public void PlayOpensModeSelectAndBackReturns ()
	{
		Run ("wait 2\nclick MenuPlay\nwait 2");
		Assert.False (Shown ("MenuPlay"));
		foreach (string name in new[] { "Gmodetitle", "Gmodeclassic", "Gmodearcade", "Gmodeback" })
			Assert.True (Shown (name), name);
		Run ("click Gmodeback\nwait 2");
		Assert.True (Shown ("MenuPlay"));
		Assert.False (Shown ("Gmodeclassic"));
	}

	[Fact]
	public void TapsOnAHiddenScreenDoNothing ()
	{
		// Reset because the static can still be true from an earlier round.
		Menu.classic = false;
		// Gmodeclassic sits at scale zero, so its rect is just the inset around its grid slot:
		// slot 8 puts it at (0.125, 0.42), a tap at (240, 453.6) on this screen, which must start
		// nothing.
		string printed = Run ("wait 2\nclick Gmodeclassic\nwait 4");
		Assert.DoesNotContain ("Playedddddd", printed);
		Assert.False (Menu.classic);
		Assert.Null (GameObject.Find ("GameBox"));
		Run ("click MenuPlay\nwait 2");
		Assert.DoesNotContain ("play pressed", Run ("click MenuPlay\nwait 2"));
		Assert.True (Shown ("Gmodeclassic"));
	}

	[Fact]
	public void ClassicRoundStartsAfterTheCue ()
	{
		// Set to 0 so the 3 asserted below proves the classic start refills the lives.
		Menu.lifes = 0;
		Run ("wait 2\nclick MenuPlay\nwait 2\nclick Gmodeclassic");
		Assert.True (Menu.classic);
		Assert.False (Menu.arcade);
		Assert.Equal (3, Menu.lifes);
		Assert.NotNull (GameObject.Find ("MyTouchTrail"));
		Assert.Contains ("RS_Go", Playing ());
		Run ("wait 1.5");
		Assert.False (Shown ("title"));
		Assert.Null (GameObject.Find ("GameBox"));
		Run ("wait 1.6");
		// The board is placed at the GameMainPOss marker that Scene builds at (0, -1, 5).
		Assert.Equal (GameObject.Find ("GameMainPOss").transform.position, GameObject.Find ("GameBox").transform.position);
		Assert.Equal (new[] { "Classic_Bg" }, Playing ());
	}

	[Fact]
	public void ArcadeRoundSetsTheClock ()
	{
		// Zeroed so the 60 and 65 below can only come from the arcade start.
		InGameGUI.timer = InGameGUI.time_to_complete = 0;
		PlayRound ("Gmodearcade");
		Assert.True (Menu.arcade);
		Assert.False (Menu.classic);
		Assert.Equal (60, InGameGUI.timer);
		Assert.Equal (65, InGameGUI.time_to_complete);
		Assert.NotNull (GameObject.Find ("GameBox"));
		Assert.Equal (new[] { "Arcade_Bg" }, Playing ());
	}

	[Theory]
	[InlineData ("Gmodeclassic", "Gameovertitle")]
	[InlineData ("Gmodearcade", "Timeuptitle")]
	public void GameOverShowsTheScoreThenThePanel (string mode, string title)
	{
		// PlayerPrefs persist between tests, so the best score is seeded: 120 beats 100 and must
		// replace it.
		PlayerPrefs.SetInt (GameEnums.BestScore, 100);
		PlayRound (mode);
		Assert.DoesNotContain ("LEVEL_FAIL", Run ("gameover 120\nwait 1.1"));
		Assert.Equal ("120", Text ("totalscore"));
		Assert.Equal ("120", Text ("bestcore"));
		Assert.Equal (120, PlayerPrefs.GetInt (GameEnums.BestScore));
		Assert.True (Shown (title));
		Assert.Contains ("LevelFail_Bg", Playing ());
		Assert.DoesNotContain (mode == "Gmodeclassic" ? "Classic_Bg" : "Arcade_Bg", Playing ());
		Assert.Null (GameObject.Find ("GameBox"));
		string printed = Run ("wait 2.6");
		Assert.Contains ("ad shows for LEVEL_FAIL", printed);
		Assert.Contains ("Google+ button hides", printed);
		// After 5.2 s in all the first title has gone and the second panel, title plus "2", stands
		// with its buttons.
		Run ("wait 1.5");
		Assert.False (Shown (title));
		foreach (string name in new[] { title + "2", "TimeUPBG", "Govertotalcoins", "Goverhome", "GoverPlay" })
			Assert.True (Shown (name), name);
	}

	[Fact]
	public void ALowerOrEqualScoreLeavesTheBest ()
	{
		PlayerPrefs.SetInt (GameEnums.BestScore, 50);
		// A single frame is enough to update the texts: 40 is below the best of 50 and 50 only
		// equals it, so neither is stored.
		Run ("gameover 40");
		Assert.Equal (50, PlayerPrefs.GetInt (GameEnums.BestScore));
		Assert.Equal ("50", Text ("bestcore"));
		Run ("gameover 50");
		Assert.Equal (50, PlayerPrefs.GetInt (GameEnums.BestScore));
		Assert.Equal ("50", Text ("bestcore"));
	}

	[Fact]
	public void HomeAfterGameOverReloadsTheMenu ()
	{
		PlayRound ("Gmodeclassic");
		Run ("gameover 120\nwait 5");
		// Goverhome loads the level, which the engine does at the end of the frame by rebuilding
		// the scene, so a different Menu component must stand there afterwards.
		Menu before = GameObject.Find ("Menu").GetComponent<Menu> ();
		Run ("click Goverhome\nwait 2");
		Assert.NotSame (before, GameObject.Find ("Menu").GetComponent<Menu> ());
		// Statics survive the rebuild, so a zero here shows the menu itself clears the score.
		Assert.Equal (0, Menu.totalscore);
		Assert.True (Shown ("MenuPlay"));
		Assert.False (Shown ("Goverhome"));
	}

	[Theory]
	[InlineData ("Upgradeback", "Gmodeclassic", "Upgrade_Menu2")]
	[InlineData ("UpgradePlay", "GameBox", "Arcade_Bg")]
	[InlineData ("Upgradebuycoins", "Storetitle", "Upgrade_Menu2")]
	public void PlayAfterGameOverGoesThroughTheUpgradeScreen (string button, string shown, string track)
	{
		PlayRound ("Gmodearcade");
		// GoverPlay goes to the upgrade screen, not straight into a round.
		Run ("gameover 120\nwait 5\nclick GoverPlay\nwait 2");
		foreach (string name in new[] { "Upgradetitle", "Upgradeback", "UpgradePlay", "Upgradebuycoins" })
			Assert.True (Shown (name), name);
		Assert.False (Shown ("MenuPlay"));
		Assert.Equal (new[] { "Upgrade_Menu2" }, Playing ());
		// Back leads to mode select, Play starts an arcade round again and buy coins opens the
		// store, each with its own track.
		Run ("click " + button + "\nwait 3.1");
		Assert.True (Shown (shown));
		Assert.Equal (new[] { track }, Playing ());
	}

	[Fact]
	public void StoreOpensAndBackGoesToModeSelect ()
	{
		Run ("wait 2\nclick MenuStore\nwait 2");
		Assert.True (Shown ("Storetitle"));
		Assert.False (Shown ("title"));
		Assert.False (Shown ("MenuPlay"));
		string printed = Run ("click Storenoadsprice");
		Assert.Contains ("purchase of " + DaldaLorInApps.Instance.allSkus [0] + " asked; answered: unpaid", printed);
		Run ("click Storeback\nwait 2");
		// Back from the store lands on mode select with the title, not on the main menu.
		Assert.True (Shown ("Gmodeclassic"));
		Assert.True (Shown ("title"));
		Assert.False (Shown ("Storetitle"));
	}

	[Fact]
	public void SettingsOpenAndHomeReturns ()
	{
		Run ("wait 2\nclick MenuSeting\nwait 2");
		Assert.True (Shown ("Setnghome"));
		Assert.False (Shown ("MenuPlay"));
		Assert.Contains ("Application.OpenURL: market://search?q=pub:Example Studio", Run ("click SetngMoregams"));
		Assert.Contains ("share sheet opens", Run ("click Setngfbshare"));
		Run ("click Setnghome\nwait 2");
		Assert.True (Shown ("MenuPlay"));
		Assert.False (Shown ("Setnghome"));
	}

	[Fact]
	public void MenuExtrasOpenPagesAskBillingAndLog ()
	{
		Run ("wait 2");
		Assert.Contains ("Application.OpenURL: market://details?id=com.example.fruitheroes", Run ("click rateus"));
		Assert.Contains ("Application.OpenURL: market://search?q=pub:Example Studio", Run ("click MenuMoregams"));
		Assert.Contains ("purchase of " + DaldaLorInApps.Instance.allSkus [0] + " asked; answered: unpaid", Run ("click noads"));
		Assert.Contains ("ACHV pressed", Run ("click MenuAchiv"));
		Assert.Contains ("At Leadboard", Run ("click MenuLeaderbd"));
		Assert.True (Shown ("MenuPlay"));
	}

	[Fact]
	public void GameOverExtrasOpenThePageAndShare ()
	{
		PlayRound ("Gmodeclassic");
		Run ("gameover 10\nwait 5");
		Assert.Contains ("Application.OpenURL: market://search?q=pub:Example Studio", Run ("click GoverMoregames"));
		Assert.Contains ("share sheet opens", Run ("click Goverfbshare"));
	}

	[Fact]
	public void NativeAlertShowsOnEveryThirdMenuAcrossReloads ()
	{
		NativeAlertExample.gunsshowtimes = 0;
		Scene.Load (1920, 1080);
		Assert.DoesNotContain ("alert shows", Run ("wait 2\nclick MenuPlay\nwait 2\nclick Gmodeback\nwait 2"));
		PlayRound ("Gmodeclassic");
		Assert.DoesNotContain ("alert shows", Run ("gameover 10\nwait 5\nclick GoverPlay\nwait 2\nclick Upgradeback\nwait 2"));
		// The alert stays away through launch, mode select, a round and the upgrade screen, shows
		// on this return to the menu, and leaves the count at 0.
		Assert.Contains ("alert shows", Run ("click Gmodeback"));
		Assert.Equal (0, NativeAlertExample.gunsshowtimes);
	}
}
