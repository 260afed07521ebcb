// One short test a job of ../shared/jobs.md, each driven through the example's commands on a new
// scene. The engine stand-in is one static world, so the tests run one at a time.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class MenuTests
{
	readonly StringWriter output = new StringWriter ();

	public MenuTests ()
	{
		Console.SetOut (output);
		Scene.Load (1920, 1080);
	}

	// Runs the commands, one a line, and gives what they printed.
	string Run (string commands)
	{
		output.GetStringBuilder ().Clear ();
		foreach (string line in commands.Split ('\n'))
			Program.Run (line);
		return output.ToString ();
	}

	static bool Shown (string name)
	{
		Vector3 scale = GameObject.Find (name).transform.localScale;
		return scale.x != 0 || scale.y != 0;
	}

	[Fact]
	public void LaunchShowsTheMenuSizedToTheScreen ()
	{
		Run ("wait 2");
		foreach (string name in new[] { "title", "MenuPlay", "MenuStore", "MenuSeting", "MenuMoregams", "MenuAchiv", "MenuLeaderbd", "noads", "rateus" })
			Assert.True (Shown (name), name);
		Assert.False (Shown ("Gmodeclassic"));
		Rect inset = GameObject.Find ("MenuPlay").guiTexture.pixelInset;
		Assert.Equal (new[] { -15f, -7.5f, 30f, 15f }, new[] { inset.x, inset.y, inset.width, inset.height });
		inset = GameObject.Find ("MenuPlane").guiTexture.pixelInset;
		Assert.Equal (new[] { -960f, -540f, 1920f, 1080f }, new[] { inset.x, inset.y, inset.width, inset.height });
		Assert.Equal (96, GameObject.Find ("totalscore").GetComponent<GUIText> ().fontSize);
		Assert.Equal (96, GameObject.Find ("bestcore").GetComponent<GUIText> ().fontSize);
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
		Menu.classic = false;
		string printed = Run ("wait 2\nclick Gmodeclassic\nwait 4");
		Assert.DoesNotContain ("Playedddddd", printed);
		Assert.False (Menu.classic);
		Assert.Null (GameObject.Find ("GameBox"));
		Run ("click MenuPlay\nwait 2");
		Assert.DoesNotContain ("play pressed", Run ("click MenuPlay\nwait 2"));
		Assert.True (Shown ("Gmodeclassic"));
	}
}
