// The start: does the engine's part for src/Menu.cs. It loads the scene at the screen size given
// (default 1920 1080), then runs one command a line from standard input:
//   click NAME      a tap at the centre of NAME's screen rect, one frame
//   wait SECONDS    frames for that long
//   gameover SCORE  what the in-game scripts do when a round ends, then one frame
//   show            the GUITextures whose scale is not zero, the board, the sounds playing, the score texts
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main (string[] args)
	{
		Scene.Load (args.Length > 1 ? int.Parse (args [0]) : 1920, args.Length > 1 ? int.Parse (args [1]) : 1080);
		string line;
		while ((line = Console.ReadLine ()) != null)
			Run (line);
	}

	public static void Run (string line)
	{
		string[] words = line.Split (new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
		string argument = words.Length > 1 ? words [1].Trim () : "";
		switch (words.Length > 0 ? words [0] : "") {
		case "click":
			GameObject target = GameObject.Find (argument);
			if (target == null || target.guiTexture == null) {
				Console.WriteLine ("no button " + argument + " on the screen");
				return;
			}
			Rect rect = target.guiTexture.GetScreenRect ();
			Engine.Tap (new Vector2 (rect.x + rect.width / 2, rect.y + rect.height / 2));
			break;
		case "wait":
			Engine.Wait (float.Parse (argument, CultureInfo.InvariantCulture));
			break;
		case "gameover":
			Menu.totalscore = int.Parse (argument);
			Menu.gameover = true;
			Engine.Frame ();
			break;
		case "show":
			Console.WriteLine ("shows: " + string.Join (" ", UnityEngine.Object.FindObjectsOfType<GUITexture> ()
				.Where (t => t.transform.localScale.x != 0 || t.transform.localScale.y != 0).Select (t => t.name)));
			GameObject board = GameObject.Find ("GameBox");
			Console.WriteLine ("board: " + (board == null ? "none" : "GameBox at " + board.transform.position));
			Console.WriteLine ("plays: " + string.Join (" ", UnityEngine.Object.FindObjectsOfType<AudioSource> ().Where (a => a.isPlaying).Select (a => a.name)));
			Console.WriteLine ("score: \"" + GameObject.Find ("totalscore").GetComponent<GUIText> ().text
				+ "\"  best: \"" + GameObject.Find ("bestcore").GetComponent<GUIText> ().text + "\"");
			break;
		default:
			Console.WriteLine ("commands: click NAME, wait SECONDS, gameover SCORE, show");
			break;
		}
	}
}
