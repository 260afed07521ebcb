// Stand-in for the scene file: no .unity file is written. It builds in code, with no art, the plain
// objects that src/Menu.cs looks up, and assigns Menu's public fields. Screen elements start at scale
// zero with a small inset. Each button that MouseClick tests has its own place on a 4 x 6 grid, so a
// tap at its centre lies in no other button's rect at full size; the other elements stand mid-screen.
using System;
using UnityEngine;

public static class Scene
{
	static readonly string[] buttons = {
		"rateus", "noads", "MenuPlay", "MenuStore", "MenuSeting", "MenuMoregams", "MenuAchiv", "MenuLeaderbd",
		"Gmodeclassic", "Gmodearcade", "Gmodeback", "Setnghome", "Setngfbshare", "SetngMoregams",
		"Storenoadsprice", "Storeback", "Upgradeback", "UpgradePlay", "Upgradebuycoins",
		"Goverhome", "GoverMoregames", "Goverfbshare", "GoverPlay"
	};

	public static void Load (int width, int height)
	{
		Screen.SetResolution (width, height, true);
		Engine.LoadLevel (Build);
	}

	static void Build ()
	{
		var root = new GameObject ("Menu");
		var menu = root.AddComponent<Menu> ();
		menu.menu = Group (root, "menu", "MenuPlane", "PlayPlane", "title", "TitleBox", "MenuPlay", "MenuStore", "MenuSeting",
			"MenuMoregams", "MenuAchiv", "MenuLeaderbd", "noads", "rateus", "LIfe1", "LIfe2", "LIfe3", "LIfe1red", "LIfe2red");
		menu.gmode = Group (root, "gmode", "Gmodetitle", "Gmodeclassic", "Gmodearcade", "Gmodeback");
		menu.settings = Group (root, "settings", "Setingtimuz", "Setngfbshare", "Setngcopy", "SetngMoregams", "Setnghome", "Setngsound");
		menu.upgrade = Group (root, "upgrade", "Upgradetitle", "Upgradeback", "UpgradePlay", "Upgradefreecoins", "Upgradebuycoins",
			"Upgrade2xprice1", "Upgrade2xprice2", "Upgradetimeprice1", "Upgradetimeprice2", "Upgradefreezprice1", "Upgradefreezprice2",
			"Upgrade5xicon", "Upgrade10xicon", "Upgrade10secicon", "Upgrade15secicon", "Upgrade10frezicon", "Upgrade15frezicon");
		menu.Gameover = Group (root, "Gameover", "Timeuptitle", "Timeuptitle2", "Gameovertitle", "Gameovertitle2", "TimeUPBG",
			"Govertotalcoins", "Goverbestscore", "Goveryourscore", "Goverfbshare", "Goverhome", "GoverMoregames", "GoverPlay");
		menu.Store = Group (root, "Store", "Storetitle", "Storeback", "Storenoadsprice", "Storepak1price", "Storepak2price", "Storepak3price",
			"Storepak4price", "Storenoadsicon", "Storepak1icon", "Storepak2icon", "Storepak3icon", "Storepak4icon");
		menu.freecoin = Group (root, "freecoin");
		GameObject.Find ("MenuPlane").tag = "bg";
		GameObject.Find ("PlayPlane").tag = "bg";
		menu.title = GameObject.Find ("title").guiTexture;
		menu.rateus = GameObject.Find ("rateus").guiTexture;
		menu.noads = GameObject.Find ("noads").guiTexture;

		menu.totalscoretext = Place ("totalscore", new Vector3 (0.3f, 0.5f, 0)).AddComponent<GUIText> ();
		menu.bestscoretext = Place ("bestcore", new Vector3 (0.7f, 0.5f, 0)).AddComponent<GUIText> ();
		Place ("GOScoremainposs", new Vector3 (0.5f, 0.4f, 0));
		Place ("GOScorerightposs", new Vector3 (0.7f, 0.4f, 0));
		Place ("GameMainPOss", new Vector3 (0, -1, 5));
		var camera = new GameObject ("Main Camera") { tag = "MainCamera" };
		menu.cams = camera.AddComponent<Camera> ();
		menu.MyTouchTrail = new GameObject ("MyTouchTrail");

		menu.Menu_Bg = Sound ("Menu_Bg");
		menu.Arcade_Bg = Sound ("Arcade_Bg");
		menu.Classic_Bg = Sound ("Classic_Bg");
		menu.LevelUP_Bg = Sound ("LevelUP_Bg");
		menu.LevelFail_Bg = Sound ("LevelFail_Bg");
		menu.Upgrade_Menu2 = Sound ("Upgrade_Menu2");
		menu.RS_Go = Sound ("RS_Go");
		menu.Blast = Sound ("Blast");
		menu.Menu_Bg.audio.Play ();
	}

	static GameObject Group (GameObject root, string name, params string[] elements)
	{
		var group = new GameObject (name);
		group.transform.parent = root.transform;
		foreach (string element in elements) {
			int slot = Array.IndexOf (buttons, element);
			var child = Place (element, slot < 0 ? new Vector3 (0.5f, 0.5f, 0) : new Vector3 (0.125f + 0.25f * (slot % 4), 0.1f + 0.16f * (slot / 4), 0));
			child.transform.parent = group.transform;
			child.transform.localScale = new Vector3 (0, 0, 0);
			child.AddComponent<GUITexture> ().pixelInset = new Rect (-10, -5, 20, 10);
		}
		return group;
	}

	static GameObject Place (string name, Vector3 position)
	{
		var place = new GameObject (name);
		place.transform.position = position;
		return place;
	}

	static GameObject Sound (string name)
	{
		var sound = new GameObject (name);
		sound.AddComponent<AudioSource> ();
		return sound;
	}
}
