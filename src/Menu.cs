/*
 * Runs the title, game-mode, settings, upgrade, store and game-over screens of a Unity scene whose
 * buttons are GUITextures, and it starts and ends each round. To show a screen, its buttons are
 * scaled up with iTween, and to hide it they are scaled down to zero. Each screen has a bool such
 * as menuactive or modeactive, and MouseClick answers a button only when the click lies inside
 * that button's screen rect and its screen's flag is set. gamestart waits three seconds, then
 * forgamestart picks the music for the mode and GameAdd spawns the round prefab. Other code ends a
 * round by setting the static gameover, which Update turns into a GameoverIn call. Leaving the
 * game-over screen reloads the scene, so only static fields such as lifes, arcade, classic and
 * forupgrade carry state across the reload.
 */
using UnityEngine;


public class Menu : MonoBehaviour
{
		/// <summary>
		/// Root objects of the seven screens. Start gathers the GUITexture children of each one
		/// into the arrays declared below.
		/// </summary>
		public GameObject menu;
		public GameObject gmode;
		public GameObject settings;
		public GameObject upgrade;
		public GameObject Gameover;
		public GameObject Store;	
		public GameObject freecoin;
		GUITexture[] menutextures;
		GUITexture[] gmodetextures;
		GUITexture[] settingstexture;
		GUITexture[] upgradetexture;
		GUITexture[] gameovertexture;
		GUITexture[] storetextures;
		GUITexture[] freecointexture;
		/// <summary>
		/// Every GUITexture under this object, filled in Start. resolutionIndependent resizes each
		/// of them once per scene load.
		/// </summary>
		GUITexture[] allscreens;
		/// <summary>
		/// Static, so the value lives on through the scene reload in GameoverOut. MenuIn and each
		/// play button set it back to 3 before a round starts.
		/// </summary>
		public static int lifes = 3;
		public Transform GamePostion;
		public Transform GameBoxes;
		/// <summary>
		/// Resource path that GameAdd passes to Resources.Load. Start sets it to "GameScript", so a
		/// round can only be spawned after Start has run.
		/// </summary>
		string GameBoxload = string.Empty;
		public GUITexture rateus;
		public GUITexture noads;
		public GUIText totalscoretext;
		public GUIText bestscoretext;
		int bestscore;
		/// <summary>
		/// Static, so code outside this class can add to it during a round. Start sets it to zero
		/// on every scene load, and GameoverIn compares it with the stored best score.
		/// </summary>
		public static int totalscore;
		/// <summary>
		/// Target scales for the title and its box. The zero vectors shrink them out of sight, and
		/// the "main" vectors bring them back to their normal size.
		/// </summary>
		Vector3 titleboxscale = new Vector3 (0, 0, 0);
		Vector3 titleboxmainscale = new Vector3 (1, 1, 1);
		Vector3 titlescale = new Vector3 (0, 0, 0);
		Vector3 titlemainscale = new Vector3 (0.55f, 0.55f, 1);
		
		public static bool gamestrat;
		
		/// <summary>
		/// The mode buttons set these two flags as a pair. forgamestart reads them to pick the
		/// timer and music, and GameoverIn reads them to pick which title to show. Because they are
		/// static, UpgradePlay after a reload replays the mode chosen before.
		/// </summary>
		public static bool arcade;
		public static bool classic;
		
		public static bool fortimefreez;
		public static bool forbonus2x;
		public static bool for10secbonus;
		public static bool for10points;
		
		public static GameObject gameobj;
		
		
		/// <summary>
		/// Set elsewhere when a round ends. Update handles it once and then clears it.
		/// </summary>
		public static bool gameover;
		
		/// <summary>
		/// gamestart sets this to true as each round begins.
		/// </summary>
		public static bool forGUI;
		public static bool forfooterout;
		
		
		/// <summary>
		/// Camera from which Update casts its ray at each click.
		/// </summary>
		public Camera cams;
		
		/// <summary>
		/// The round object created by GameAdd. gamedestroy schedules this instance for removal.
		/// </summary>
		GameObject playerObj;
		
		
		/// <summary>
		/// Scratch values written by the buttoncalculations helpers, one after another, and read by
		/// resolutionIndependent straight after, for each texture in turn.
		/// </summary>
		float aspectratio;
		float scaledwidth;
		float widthdivisor;
		float heightdivisor;
		
		/// <summary>
		/// Screen flags. Each In method sets its flag to true and each Out method sets it to false.
		/// MouseClick ANDs a flag with every rect test, so a hidden screen's buttons ignore clicks.
		/// </summary>
		bool menuactive;
		
		bool modeactive;
		
		bool settingsactive;
		
		bool upgradeactive;
		
		bool gameoveractive;
		
		bool freecoinsactive;
		
		bool buycoinactive;

		/// <summary>
		/// These objects are looked up by name in Start. GameoverIn slides bestscoreobj and
		/// yourscore to the x position of goscoremainposs.
		/// </summary>
		GameObject menuplane;
		GameObject playplane;	
		GameObject bestscoreobj;
		GameObject yourscore;
		GameObject goscoremainposs;
		GameObject goscorerightposs;
		public GUITexture title;
		public GameObject Menu_Bg;
		public GameObject Arcade_Bg;
		public GameObject Classic_Bg;
		public GameObject LevelUP_Bg;
		public GameObject LevelFail_Bg;
		public GameObject Upgrade_Menu2;
		public GameObject RS_Go;
		public GameObject Blast;
		/// <summary>
		/// MenuIn adds one to this each time it opens the menu.
		/// </summary>
		public static int showedtimes;
		public GameObject MyTouchTrail;
		/// <summary>
		/// GameoverIn sets this to true at every game over.
		/// </summary>
		public static bool gaover;
		// Set by Play on the game-over screen, so that Start after the reload shows the upgrade screen.
		public static bool forupgrade;
		/// <summary>
		/// Caches the screens and scene objects, zeroes the score, resizes every button, and then
		/// opens either the menu or the upgrade screen, depending on forupgrade.
		/// </summary>
		void Start ()
		{
				// The touch trail stays off outside rounds. The play buttons turn it on, and
				// Update turns it off again at game over.
				MyTouchTrail.SetActive(false);
				menuactive = true;
				menutextures = menu.transform.GetComponentsInChildren<GUITexture> ();
				gmodetextures = gmode.transform.GetComponentsInChildren<GUITexture> ();
				settingstexture = settings.transform.GetComponentsInChildren<GUITexture> ();
				upgradetexture = upgrade.transform.GetComponentsInChildren<GUITexture> ();
				gameovertexture = Gameover.transform.GetComponentsInChildren<GUITexture> ();
				storetextures = Store.transform.GetComponentsInChildren<GUITexture> ();
				freecointexture = freecoin.transform.GetComponentsInChildren<GUITexture> ();
				allscreens=transform.GetComponentsInChildren<GUITexture> ();
				
				// GameObject.Find only sees active objects. These objects must therefore be active
				// when the scene loads, or the fields stay null and GameoverIn throws when it uses
				// them.
				menuplane = GameObject.Find ("MenuPlane");
				playplane = GameObject.Find ("PlayPlane");
				bestscoreobj=GameObject.Find ("bestcore");
				yourscore=GameObject.Find ("totalscore");
				goscoremainposs=GameObject.Find ("GOScoremainposs");
				goscorerightposs=GameObject.Find ("GOScorerightposs");
				
				
				// This runs on every load, including the reloads started from the game-over
				// screen, so each round's score begins at zero.
				totalscore=0;
				
				// Replaces any GamePostion set in the inspector with the object named
				// "GameMainPOss". GameAdd places each new round there.
				GamePostion = GameObject.Find ("GameMainPOss").transform;
				GameBoxload = "GameScript";
			
				// Must run after allscreens is filled on the line above, because it resizes
				// exactly that array.
				resolutionIndependent ();
				
				// The font size follows the screen width by integer division. On a screen 1280
				// pixels wide, 1280 / 20 gives 64. On one 854 pixels wide it gives 42.
				totalscoretext.fontSize=Screen.width/20;

				bestscoretext.fontSize=Screen.width/20;

				// True only after the GoverPlay button reloaded the scene. It is cleared at once,
				// so any later reload that does not come from GoverPlay opens the menu instead.
				if (forupgrade) {
						forupgrade = false;
						menuactive = false;
			Menu_Bg.audio.Stop();
			Upgrade_Menu2.audio.Play();
						UpgradeIn ();
				} else
				MenuIn ();
				}

		void Update ()
		{
				ButtonEvent ();

				// Every left click is handed to MouseClick with the mouse position in screen
				// pixels, which is the same space that GetScreenRect uses.
				if (Input.GetMouseButtonDown (0)) {
						MouseClick (Input.mousePosition);
						Ray ray = cams.ScreenPointToRay (Input.mousePosition);
						RaycastHit hit;
						if (Physics.Raycast (ray, out hit)) {
						}
				}

				// GameoverIn shows the results and also calls gamedestroy directly. Clearing the
				// flag afterwards means this block runs once per game over, not once per frame.
				if (gameover) {
						Invoke ("gamedestroy", 0.01f);
						GameoverIn ();
				MyTouchTrail.SetActive(false);
				print ("gameover");
						gameover = false;
				}
		
		}
		
		void ButtonEvent ()
		{
		}

		void OffMyTouchTrail ()
		{
			MyTouchTrail.SetActive(false);
		}
		void OnMyTouchTrail ()
		{
			MyTouchTrail.SetActive(true);
		}
		/// <summary>
		/// Tests every named button in turn, from top to bottom, on each click. Each test calls
		/// GameObject.Find and then .guiTexture, so every button named here must exist and be
		/// active, or the call throws and the tests below it are skipped. A branch that changes a
		/// screen flag also changes which of the later tests can pass during the same click.
		/// </summary>
		void MouseClick (Vector2 position)
		{
				if (GameObject.Find ("rateus").guiTexture.GetScreenRect ().Contains (position) && menuactive) {
						print ("rateus");
			// Opens a store page on the device through a market URL.
			Application.OpenURL("market://details?id=com.example.fruitheroes");
				}
				if (GameObject.Find ("noads").guiTexture.GetScreenRect ().Contains (position) && menuactive) {
			print ("noads");
						// Buys the first SKU in DaldaLorInApps.Instance.allSkus. The
						// Storenoadsprice button buys the same one.
						GoogleIAB.purchaseProduct( DaldaLorInApps.Instance.allSkus[0]  );

				}

				if (GameObject.Find ("MenuPlay").guiTexture.GetScreenRect ().Contains (position) && menuactive) {
			// Each button press loads the "BUTTON" clip from Resources and plays it at the main
			// camera's position, so any camera used here must carry the MainCamera tag.
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
						MenuOut ();
						ModeIn ();
						print ("play pressed");
				}
				if (GameObject.Find ("MenuMoregams").guiTexture.GetScreenRect ().Contains (position) && menuactive) {
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
						print ("MOREGAMES pressed");
			Application.OpenURL("market://search?q=pub:Example Studio");
				}
				if (GameObject.Find ("MenuAchiv").guiTexture.GetScreenRect ().Contains (position) && menuactive) {
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
						print ("ACHV pressed");
				}
				if (GameObject.Find ("MenuLeaderbd").guiTexture.GetScreenRect ().Contains (position) && menuactive) {
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
						Debug.Log ("At Leadboard");
						print ("LEDER pressed");
				}
				if (GameObject.Find ("Gmodeback").guiTexture.GetScreenRect ().Contains (position) && modeactive) {
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
						MenuIn ();
						ModeOut ();
				}
				if (GameObject.Find ("MenuSeting").guiTexture.GetScreenRect ().Contains (position) && menuactive) {
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
						SettingsIn ();
						MenuOut ();
						print ("sett pressed");
				}
				if (GameObject.Find ("Setnghome").guiTexture.GetScreenRect ().Contains (position) && settingsactive) {
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
						SettingsOut ();
						MenuIn ();
				}
				if (GameObject.Find ("Setngfbshare").guiTexture.GetScreenRect ().Contains (position) && settingsactive) {
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
						print ("Share");
						DaldaLorAdsManager.Instance.Share ();
				}
				if (GameObject.Find ("SetngMoregams").guiTexture.GetScreenRect ().Contains (position) && settingsactive) {
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
						print ("mg");
			Application.OpenURL("market://search?q=pub:Example Studio");
				}
				// Choosing classic sets both mode flags, because forgamestart and GameoverIn
				// branch on them. Lives and gameover are reset before gamestart so the round
				// starts clean.
				if (GameObject.Find ("Gmodeclassic").guiTexture.GetScreenRect ().Contains (position) && modeactive) {
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
						classic = true;
			Upgrade_Menu2.audio.Play();
			Menu_Bg.audio.Stop();
						arcade = false;
						ModeOut ();
						Debug.Log ("Playedddddd");
			MyTouchTrail.SetActive(true);
			Upgrade_Menu2.audio.Stop();
			RS_Go.audio.Play();
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
			gameover=false;
			lifes=3;
						gamestart ();
			// Shrinks the title, its box and the coin counter to zero, so they stay hidden while
			// the round plays.
			iTween.ScaleTo(GameObject.Find("title").gameObject,iTween.Hash("x",titlescale.x,"y",titlescale.y,"time",0.5,"delay",0.5,"easetype","spring"));
			iTween.ScaleTo(GameObject.Find("TitleBox").gameObject,iTween.Hash("x",titleboxscale.x,"y",titleboxscale.y,"z",titleboxscale.z,"time",0.6,"delay",0.4,"easetype","spring"));
			iTween.ScaleTo(GameObject.Find("Govertotalcoins").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.05,"easetype","easeInBack"));


				}
		
				
				// This test is not ANDed with buycoinactive. Whether it fires depends only on
				// where the button's screen rect lies at that moment.
				if (GameObject.Find ("Storenoadsprice").guiTexture.GetScreenRect ().Contains (position)) {
						print ("Storenoadsprice");
						GoogleIAB.purchaseProduct( DaldaLorInApps.Instance.allSkus[0]  );
				}
				// Does the same as the classic branch above, except that it sets arcade to true
				// and classic to false.
				if (GameObject.Find ("Gmodearcade").guiTexture.GetScreenRect ().Contains (position) && modeactive) {
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
						classic = false;
						arcade = true;
						ModeOut ();
			Menu_Bg.audio.Stop();
			Upgrade_Menu2.audio.Play();
						Debug.Log ("Playedddddd");
			MyTouchTrail.SetActive(true);
			Upgrade_Menu2.audio.Stop();
			RS_Go.audio.Play();
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
			gameover=false;
			lifes=3;
						gamestart ();
			iTween.ScaleTo(GameObject.Find("title").gameObject,iTween.Hash("x",titlescale.x,"y",titlescale.y,"time",0.5,"delay",0.5,"easetype","spring"));
			iTween.ScaleTo(GameObject.Find("TitleBox").gameObject,iTween.Hash("x",titleboxscale.x,"y",titleboxscale.y,"z",titleboxscale.z,"time",0.6,"delay",0.4,"easetype","spring"));
			iTween.ScaleTo(GameObject.Find("Govertotalcoins").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.05,"easetype","easeInBack"));

				}
				// Goes back to the mode screen rather than the menu. It also shrinks the coin
				// counter, which UpgradeOut leaves visible.
				if (GameObject.Find ("Upgradeback").guiTexture.GetScreenRect ().Contains (position) && upgradeactive) {
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
						ModeIn ();
						Debug.Log ("Back By store");
						UpgradeOut ();
			iTween.ScaleTo(GameObject.Find("Govertotalcoins").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.05,"easetype","easeInBack"));

				}
				// Starts a round with whichever mode flags are still set. After a replay these
				// flags come from the round before the reload.
				if (GameObject.Find ("UpgradePlay").guiTexture.GetScreenRect ().Contains (position) && upgradeactive) {
						Debug.Log ("Playedddddd");
			MyTouchTrail.SetActive(true);
			Upgrade_Menu2.audio.Stop();
			RS_Go.audio.Play();
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
			gameover=false;
			lifes=3;
			gamestart ();
			UpgradeOut ();
			iTween.ScaleTo(GameObject.Find("Govertotalcoins").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.05,"easetype","easeInBack"));

				}
		
				// The music is swapped before GameoverOut reloads the scene. After the reload,
				// Start opens the menu because forupgrade is false.
				if (GameObject.Find ("Goverhome").guiTexture.GetScreenRect ().Contains (position) && gameoveractive) {
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
						print ("gfgfgfgfgf");
			LevelFail_Bg.audio.Stop();
			Menu_Bg.audio.Play();
			GameoverOut ();
						MenuIn ();
								}
		
				if (GameObject.Find ("GoverMoregames").guiTexture.GetScreenRect ().Contains (position) && gameoveractive) {
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
						print ("mg");
			Application.OpenURL("market://search?q=pub:Example Studio");
				}
		
				if (GameObject.Find ("Goverfbshare").guiTexture.GetScreenRect ().Contains (position) && gameoveractive) {
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
						print ("Share");
						DaldaLorAdsManager.Instance.Share ();
				}
				
				// Replay goes through the upgrade screen rather than straight into a round.
				// GameoverOut reloads the scene, so the choice is carried across it in the static
				// forupgrade, and Start shows the upgrade screen in place of the menu.
				if (GameObject.Find ("GoverPlay").guiTexture.GetScreenRect ().Contains (position) && gameoveractive) {
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
						GameoverOut ();
			LevelFail_Bg.audio.Stop();
			Upgrade_Menu2.audio.Play();
						forupgrade = true;
				}


		
				//Store Section

				if (GameObject.Find ("MenuStore").guiTexture.GetScreenRect ().Contains (position) && menuactive) {
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
						MenuOut ();
						Debug.Log ("This is Store Button");
						BuyCoinsin ();

				}
				// Always returns to the mode screen, whether the store was opened from the menu or
				// from the upgrade screen.
				if (GameObject.Find ("Storeback").guiTexture.GetScreenRect ().Contains (position) && buycoinactive) {
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
						ModeIn ();
						Debug.Log ("Store Back");
						BuyCoinsout ();
				}
				// Swaps the upgrade screen for the store. The coin counter that UpgradeIn showed
				// is left at its scale.
				if (GameObject.Find ("Upgradebuycoins").guiTexture.GetScreenRect ().Contains (position) && upgradeactive) {
			AudioSource.PlayClipAtPoint(Resources.Load("BUTTON") as AudioClip,GameObject.FindWithTag("MainCamera").transform.position);
						UpgradeOut ();
						BuyCoinsin ();
				}
		
				

		
		}
		/// <summary>
		/// Counts menu openings in NativeAlertExample.gunsshowtimes, shows the alert every third
		/// time and resets the count. For example, openings one and two raise the count to 1 and 2,
		/// and opening three raises it to 3, shows the alert and returns it to 0. It then sets
		/// lives back to 3, hides the life icons, and brings the menu buttons in with delays from
		/// 0.5 to 1.1 seconds.
		/// </summary>
		void MenuIn ()
		{
		
		NativeAlertExample.gunsshowtimes++;
		if(NativeAlertExample.gunsshowtimes>=3)
		{
			NativeAlertExample.ShowAlert();
			NativeAlertExample.gunsshowtimes = 0;
		}

		lifes = 3;
		iTween.ScaleTo(GameObject.Find("LIfe1").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.01f,"easetype","easeInBack"));
		iTween.ScaleTo(GameObject.Find("LIfe2").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.01f,"easetype","easeInBack"));
		iTween.ScaleTo(GameObject.Find("LIfe3").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.01f,"easetype","easeInBack"));
		Debug.Log ("Life2Red H");
		iTween.ScaleTo(GameObject.Find("LIfe1red").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.01f,"easetype","easeInBack"));
		iTween.ScaleTo(GameObject.Find("LIfe2red").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.01f,"easetype","easeInBack"));
				showedtimes++;
				menuactive = true;
				iTween.ScaleTo (GameObject.Find ("title").gameObject, iTween.Hash ("x", titlemainscale.x, "y", titlemainscale.y, "time", 0.5, "delay", 0.5, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("MenuPlay").gameObject, iTween.Hash ("x", 0.2, "y", 0.08, "time", 0.5, "delay", 0.5, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("MenuStore").gameObject, iTween.Hash ("x", 0.2, "y", 0.08, "time", 0.5, "delay", 0.6, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("MenuSeting").gameObject, iTween.Hash ("x", 0.2, "y", 0.08, "time", 0.5, "delay", 0.7, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("MenuMoregams").gameObject, iTween.Hash ("x", 0.079, "y", 0.115, "time", 0.5, "delay", 0.9, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("MenuAchiv").gameObject, iTween.Hash ("x", 0.079, "y", 0.115, "time", 0.5, "delay", 1.0, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("MenuLeaderbd").gameObject, iTween.Hash ("x", 0.079, "y", 0.115, "time", 0.5, "delay", 1.1, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("noads").gameObject, iTween.Hash ("x", 0.2, "y", 0.08, "time", 0.5, "delay", 0.5, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("rateus").gameObject, iTween.Hash ("x", 0.2, "y", 0.08, "time", 0.5, "delay", 0.5, "easetype", "spring"));
				// MenuAds runs 0.4 seconds later and only prints a line.
				Invoke ("MenuAds", 0.4f);
			      
		}
		void MenuAds ()
		{
				print ("runActions in menu");
		}
		/// <summary>
		/// The flag is cleared before the shrink animations, so no menu button answers a click
		/// during the half second it takes to vanish. The delays from 0.05 to 0.3 seconds make the
		/// buttons leave one after another.
		/// </summary>
		void MenuOut ()
		{

				menuactive = false;

			iTween.ScaleTo(GameObject.Find("noads").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.5,"easetype","easeInBack"));
			iTween.ScaleTo(GameObject.Find("rateus").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.5,"easetype","easeInBack"));
			iTween.ScaleTo(GameObject.Find("MenuPlay").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.05,"easetype","easeInBack"));
			iTween.ScaleTo(GameObject.Find("MenuStore").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.1,"easetype","easeInBack"));
			iTween.ScaleTo(GameObject.Find("MenuSeting").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.15,"easetype","easeInBack"));
			iTween.ScaleTo(GameObject.Find("MenuMoregams").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.2,"easetype","easeInBack"));
			iTween.ScaleTo(GameObject.Find("MenuAchiv").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.25,"easetype","easeInBack"));
			iTween.ScaleTo(GameObject.Find("MenuLeaderbd").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.3,"easetype","easeInBack"));
		        }
	
		/// <summary>
		/// Also brings the title and its box back to their main scale, because the upgrade and
		/// store screens, and the start of a round, shrink them to zero.
		/// </summary>
		void ModeIn ()
		{
				modeactive = true;

				iTween.ScaleTo (GameObject.Find ("title").gameObject, iTween.Hash ("x", titlemainscale.x, "y", titlemainscale.y, "time", 0.5, "delay", 0.5, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("TitleBox").gameObject, iTween.Hash ("x", titleboxmainscale.x, "y", titleboxmainscale.y, "z", titleboxmainscale.z, "time", 0.6, "delay", 0.4, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("Gmodetitle").gameObject, iTween.Hash ("x", 0.2, "y", 0.08, "time", 0.5, "delay", 0.5, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("Gmodeclassic").gameObject, iTween.Hash ("x", 0.2, "y", 0.08, "time", 0.5, "delay", 0.6, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("Gmodearcade").gameObject, iTween.Hash ("x", 0.2, "y", 0.08, "time", 0.5, "delay", 0.7, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("Gmodeback").gameObject, iTween.Hash ("x", 0.2, "y", 0.08, "time", 0.5, "delay", 0.7, "easetype", "spring"));
		}

		/// <summary>
		/// Clears the flag and shrinks the four mode buttons, with delays stepping up from 0.05 to
		/// 0.2 seconds.
		/// </summary>
		void ModeOut ()
		{
				modeactive = false;

			iTween.ScaleTo(GameObject.Find("Gmodetitle").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.05,"easetype","easeInBack"));
			iTween.ScaleTo(GameObject.Find("Gmodeclassic").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.1,"easetype","easeInBack"));
			iTween.ScaleTo(GameObject.Find("Gmodearcade").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.15,"easetype","easeInBack"));
			iTween.ScaleTo(GameObject.Find("Gmodeback").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.2,"easetype","easeInBack"));

		        }
	
		/// <summary>
		/// Shows the settings buttons with delays from 0.7 to 1 second. The title is left as it
		/// was.
		/// </summary>
		void SettingsIn ()
		{
				settingsactive = true;

				iTween.ScaleTo (GameObject.Find ("Setingtimuz").gameObject, iTween.Hash ("x", 0.33, "y", 0.1, "time", 0.5, "delay", 0.7, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("Setngfbshare").gameObject, iTween.Hash ("x", 0.2, "y", 0.14, "time", 0.5, "delay", 0.9, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("Setngcopy").gameObject, iTween.Hash ("x", 0.34, "y", 0.09, "time", 0.5, "delay", 1, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("SetngMoregams").gameObject, iTween.Hash ("x", 0.079, "y", 0.115, "time", 0.5, "delay", 0.7, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("Setnghome").gameObject, iTween.Hash ("x", 0.079, "y", 0.115, "time", 0.5, "delay", 0.7, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("Setngsound").gameObject, iTween.Hash ("x", 0.079, "y", 0.115, "time", 0.5, "delay", 0.7, "easetype", "spring"));
		}
	
		/// <summary>
		/// Clears the flag and shrinks the six settings items, with delays from 0.05 to 0.4
		/// seconds.
		/// </summary>
		void SettingsOut ()
		{

				settingsactive = false;

			iTween.ScaleTo(GameObject.Find("Setingtimuz").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.05,"easetype","easeInBack"));
			iTween.ScaleTo(GameObject.Find("Setngfbshare").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.1,"easetype","easeInBack"));
			iTween.ScaleTo(GameObject.Find("Setngcopy").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.15,"easetype","easeInBack"));
			iTween.ScaleTo(GameObject.Find("SetngMoregams").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.2,"easetype","easeInBack"));
			iTween.ScaleTo(GameObject.Find("Setnghome").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.3,"easetype","easeInBack"));
			iTween.ScaleTo(GameObject.Find("Setngsound").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.4,"easetype","easeInBack"));					
		        }
	
		/// <summary>
		/// Hides the title and its box by using the zero scales, then shows the upgrade items and
		/// the Govertotalcoins counter with staggered delays of up to 1.3 seconds.
		/// </summary>
		void UpgradeIn ()
		{


				upgradeactive = true;

				iTween.ScaleTo (GameObject.Find ("title").gameObject, iTween.Hash ("x", titlescale.x, "y", titlescale.y, "time", 0.5, "delay", 0.5, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("TitleBox").gameObject, iTween.Hash ("x", titleboxscale.x, "y", titleboxscale.y, "z", titleboxscale.z, "time", 0.6, "delay", 0.4, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("Upgradetitle").gameObject, iTween.Hash ("x", 0.2, "y", 0.08, "time", 0.5, "delay", 0.5, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("Upgradeback").gameObject, iTween.Hash ("x", 0.2, "y", 0.08, "time", 0.5, "delay", 1.2, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("UpgradePlay").gameObject, iTween.Hash ("x", 0.2, "y", 0.08, "time", 0.5, "delay", 1.3, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("Upgradefreecoins").gameObject, iTween.Hash ("x", 0.134, "y", 0.06, "time", 0.5, "delay", 0.7, "easetype", "spring"));
		iTween.ScaleTo (GameObject.Find ("Upgradebuycoins").gameObject, iTween.Hash ("x", 0.134, "y", 0.06, "time", 0.5, "delay", 0.7, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("Upgrade2xprice1").gameObject, iTween.Hash ("x", 0.205, "y", 0.052, "time", 0.5, "delay", 0.4, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("Upgrade2xprice2").gameObject, iTween.Hash ("x", 0.205, "y", 0.052, "time", 0.5, "delay", 0.5, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("Upgradetimeprice1").gameObject, iTween.Hash ("x", 0.205, "y", 0.052, "time", 0.5, "delay", 0.6, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("Upgradetimeprice2").gameObject, iTween.Hash ("x", 0.205, "y", 0.052, "time", 0.5, "delay", 0.7, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("Upgradefreezprice1").gameObject, iTween.Hash ("x", 0.205, "y", 0.052, "time", 0.5, "delay", 0.8, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("Upgradefreezprice2").gameObject, iTween.Hash ("x", 0.205, "y", 0.052, "time", 0.5, "delay", 0.9, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("Upgrade5xicon").gameObject, iTween.Hash ("x", 0.148, "y", 0.24, "time", 0.5, "delay", 0.5, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("Upgrade10xicon").gameObject, iTween.Hash ("x", 0.148, "y", 0.24, "time", 0.5, "delay", 0.6, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("Upgrade10secicon").gameObject, iTween.Hash ("x", 0.148, "y", 0.24, "time", 0.5, "delay", 0.7, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("Upgrade15secicon").gameObject, iTween.Hash ("x", 0.148, "y", 0.24, "time", 0.5, "delay", 0.8, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("Upgrade10frezicon").gameObject, iTween.Hash ("x", 0.148, "y", 0.24, "time", 0.5, "delay", 0.9, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("Upgrade15frezicon").gameObject, iTween.Hash ("x", 0.148, "y", 0.24, "time", 0.5, "delay", 1, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("Govertotalcoins").gameObject, iTween.Hash ("x", 0.185, "y", 0.133, "time", 0.5, "delay", 0.5, "easetype", "spring"));
		}
	
		/// <summary>
		/// Shrinks every upgrade item except Govertotalcoins. The title is also left hidden, so
		/// callers must call ModeIn, BuyCoinsin or gamestart next to decide what is shown.
		/// </summary>
		void UpgradeOut ()
		{
				upgradeactive = false;

			iTween.ScaleTo(GameObject.Find("Upgradetitle").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.04,"easetype","easeInBack"));
			iTween.ScaleTo(GameObject.Find("Upgradeback").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.02,"easetype","easeInBack"));
			iTween.ScaleTo(GameObject.Find("UpgradePlay").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.03,"easetype","easeInBack"));
			iTween.ScaleTo(GameObject.Find("Upgrade2xprice1").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.04,"easetype","easeInBack"));
			iTween.ScaleTo(GameObject.Find("Upgrade2xprice2").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.05,"easetype","easeInBack"));
			iTween.ScaleTo(GameObject.Find("Upgradetimeprice1").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.06,"easetype","easeInBack"));
			iTween.ScaleTo(GameObject.Find("Upgradetimeprice2").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.07,"easetype","easeInBack"));
			iTween.ScaleTo(GameObject.Find("Upgradefreezprice1").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.08,"easetype","easeInBack"));
			iTween.ScaleTo(GameObject.Find("Upgradefreezprice2").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.09,"easetype","easeInBack"));
			iTween.ScaleTo(GameObject.Find("Upgrade5xicon").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.05,"easetype","easeInBack"));
			iTween.ScaleTo(GameObject.Find("Upgrade10xicon").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.06,"easetype","easeInBack"));
			iTween.ScaleTo(GameObject.Find("Upgrade10secicon").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.07,"easetype","easeInBack"));
			iTween.ScaleTo(GameObject.Find("Upgrade15secicon").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.08,"easetype","easeInBack"));
			iTween.ScaleTo(GameObject.Find("Upgrade10frezicon").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.09,"easetype","easeInBack"));
			iTween.ScaleTo(GameObject.Find("Upgrade15frezicon").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.1,"easetype","easeInBack"));
			iTween.ScaleTo(GameObject.Find("Upgradefreecoins").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.05,"easetype","easeInBack"));
			iTween.ScaleTo(GameObject.Find("Upgradebuycoins").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",0.05,"easetype","easeInBack"));
		
		}

		/// <summary>
		/// Hides the title and its box, and brings in the store title, the back button, and the
		/// price and icon pairs for the no-ads item and the four packs.
		/// </summary>
		void BuyCoinsin ()
		{
				buycoinactive = true;
				iTween.ScaleTo (GameObject.Find ("title").gameObject, iTween.Hash ("x", titlescale.x, "y", titlescale.y, "time", 0.5, "delay", 0.5, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("TitleBox").gameObject, iTween.Hash ("x", titleboxscale.x, "y", titleboxscale.y, "z", titleboxscale.z, "time", 0.6, "delay", 0.4, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("Storetitle").gameObject, iTween.Hash ("x", 0.2, "y", 0.08, "time", 0.5, "delay", 0.5, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("Storeback").gameObject, iTween.Hash ("x", 0.2, "y", 0.08, "time", 0.5, "delay", 1.2, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("Storenoadsprice").gameObject, iTween.Hash ("x", 0.205, "y", 0.052, "time", 0.5, "delay", 0.4, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("Storepak1price").gameObject, iTween.Hash ("x", 0.205, "y", 0.052, "time", 0.5, "delay", 0.5, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("Storepak2price").gameObject, iTween.Hash ("x", 0.205, "y", 0.052, "time", 0.5, "delay", 0.6, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("Storepak3price").gameObject, iTween.Hash ("x", 0.205, "y", 0.052, "time", 0.5, "delay", 0.7, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("Storepak4price").gameObject, iTween.Hash ("x", 0.205, "y", 0.052, "time", 0.5, "delay", 0.8, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("Storenoadsicon").gameObject, iTween.Hash ("x", 0.148, "y", 0.24, "time", 0.5, "delay", 0.5, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("Storepak1icon").gameObject, iTween.Hash ("x", 0.148, "y", 0.24, "time", 0.5, "delay", 0.6, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("Storepak2icon").gameObject, iTween.Hash ("x", 0.148, "y", 0.24, "time", 0.5, "delay", 0.7, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("Storepak3icon").gameObject, iTween.Hash ("x", 0.148, "y", 0.24, "time", 0.5, "delay", 0.8, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("Storepak4icon").gameObject, iTween.Hash ("x", 0.148, "y", 0.24, "time", 0.5, "delay", 0.9, "easetype", "spring"));


		}

		/// <summary>
		/// Restores the title and its box, then shrinks every store item with delays from 0.02 to
		/// 0.09 seconds.
		/// </summary>
		void BuyCoinsout ()
		{
				buycoinactive = false;
				iTween.ScaleTo (GameObject.Find ("title").gameObject, iTween.Hash ("x", titlemainscale.x, "y", titlemainscale.y, "time", 0.5, "delay", 0.5, "easetype", "spring"));
				iTween.ScaleTo (GameObject.Find ("TitleBox").gameObject, iTween.Hash ("x", titleboxmainscale.x, "y", titleboxmainscale.y, "z", titleboxmainscale.z, "time", 0.5, "delay", 0.05, "easetype", "easeInBack"));
				iTween.ScaleTo (GameObject.Find ("Storetitle").gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5, "delay", 0.04, "easetype", "easeInBack"));
				iTween.ScaleTo (GameObject.Find ("Storeback").gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5, "delay", 0.02, "easetype", "easeInBack"));
				iTween.ScaleTo (GameObject.Find ("Storenoadsprice").gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5, "delay", 0.04, "easetype", "easeInBack"));
				iTween.ScaleTo (GameObject.Find ("Storepak1price").gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5, "delay", 0.05, "easetype", "easeInBack"));
				iTween.ScaleTo (GameObject.Find ("Storepak2price").gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5, "delay", 0.06, "easetype", "easeInBack"));
				iTween.ScaleTo (GameObject.Find ("Storepak3price").gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5, "delay", 0.07, "easetype", "easeInBack"));
				iTween.ScaleTo (GameObject.Find ("Storepak4price").gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5, "delay", 0.08, "easetype", "easeInBack"));
				iTween.ScaleTo (GameObject.Find ("Storenoadsicon").gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5, "delay", 0.05, "easetype", "easeInBack"));
				iTween.ScaleTo (GameObject.Find ("Storepak1icon").gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5, "delay", 0.06, "easetype", "easeInBack"));
				iTween.ScaleTo (GameObject.Find ("Storepak2icon").gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5, "delay", 0.07, "easetype", "easeInBack"));
				iTween.ScaleTo (GameObject.Find ("Storepak3icon").gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5, "delay", 0.08, "easetype", "easeInBack"));
				iTween.ScaleTo (GameObject.Find ("Storepak4icon").gameObject, iTween.Hash ("x", 0, "y", 0, "time", 0.5, "delay", 0.09, "easetype", "easeInBack"));
		}


		/// <summary>
		/// Stops the round music and plays the level-fail sounds, then writes the score texts. The
		/// best score is kept in PlayerPrefs under GameEnums.BestScore, and GetInt returns 0 when
		/// no value has been saved yet. For example, with 120 stored and a total of 150, it saves
		/// and shows 150. With a total of 90 it shows 120, and a tie is not written back.
		/// </summary>
		void GameoverIn ()
		{
		Debug.Log("Game In");
		Blast.audio.Play();
		gaover=true;
		Arcade_Bg.audio.Stop();
		Classic_Bg.audio.Stop();
		LevelFail_Bg.audio.Play();
				gameoveractive = true;
				print ("fff");
				totalscoretext.text=totalscore.ToString();
				bestscore = PlayerPrefs.GetInt (GameEnums.BestScore);
				print (PlayerPrefs.GetInt (GameEnums.BestScore) + "best");
				if (totalscore > bestscore) {
						bestscore = totalscore;
						PlayerPrefs.SetInt (GameEnums.BestScore, bestscore);
						bestscoretext.text=bestscore.ToString();
				}else
						{
						bestscoretext.text=bestscore.ToString();
						}
				// Schedules the round object for removal. Update also invokes gamedestroy a moment
				// later.
				gamedestroy ();
		// Arcade shows Timeuptitle and classic shows Gameovertitle. Each title grows in at 0.5
		// seconds, shrinks out at 2 seconds, and its second title grows in at 2.8 seconds. If
		// neither flag is set, no title appears.
		if(arcade)
		{
		iTween.ScaleTo(GameObject.Find("Timeuptitle").gameObject,iTween.Hash("x",0.4,"y",0.1,"time",0.5,"delay",0.5,"easetype","spring"));
		iTween.ScaleTo(GameObject.Find("Timeuptitle").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",2,"easetype","easeInBack"));
		iTween.ScaleTo(GameObject.Find("Timeuptitle2").gameObject,iTween.Hash("x",0.4,"y",0.1,"time",0.5,"delay",2.8,"easetype","spring"));
		}		
		if(classic)
		{
		iTween.ScaleTo(GameObject.Find("Gameovertitle").gameObject,iTween.Hash("x",0.4,"y",0.1,"time",0.5,"delay",0.5,"easetype","spring"));
		iTween.ScaleTo(GameObject.Find("Gameovertitle").gameObject,iTween.Hash("x",0,"y",0,"time",0.5,"delay",2,"easetype","easeInBack"));
		iTween.ScaleTo(GameObject.Find("Gameovertitle2").gameObject,iTween.Hash("x",0.4,"y",0.1,"time",0.5,"delay",2.8,"easetype","spring"));
		}

		// The results panel builds up after the title, with delays stepping from 2.5 to 4.5
		// seconds. GoverPlay arrives last.
		iTween.ScaleTo(GameObject.Find("title").gameObject,iTween.Hash("x",titlemainscale.x,"y",titlemainscale.y,"time",0.6,"delay",2.5,"easetype","spring"));
		iTween.ScaleTo(GameObject.Find("TitleBox").gameObject,iTween.Hash("x",titleboxmainscale.x,"y",titleboxmainscale.y,"z",titleboxmainscale.z,"time",0.6,"delay",2.5,"easetype","spring"));
		iTween.ScaleTo(GameObject.Find("TimeUPBG").gameObject,iTween.Hash("x",0.5,"y",0.13,"time",0.5,"delay",2.5,"easetype","spring"));
		iTween.ScaleTo(GameObject.Find("Govertotalcoins").gameObject,iTween.Hash("x",0.185,"y",0.133,"time",0.5,"delay",3,"easetype","spring"));
		iTween.ScaleTo(GameObject.Find("Goverbestscore").gameObject,iTween.Hash("x",0.183,"y",0.042,"time",0.5,"delay",3.2,"easetype","spring"));
		iTween.ScaleTo(GameObject.Find("Goveryourscore").gameObject,iTween.Hash("x",0.183,"y",0.042,"time",0.5,"delay",3.5,"easetype","spring"));
		iTween.ScaleTo(GameObject.Find("Goverfbshare").gameObject,iTween.Hash("x",0.373,"y",0.08,"time",0.5,"delay",3.8,"easetype","spring"));
		iTween.ScaleTo(GameObject.Find("Goverhome").gameObject,iTween.Hash("x",0.079,"y",0.115,"time",0.5,"delay",4,"easetype","spring"));
		iTween.ScaleTo(GameObject.Find("GoverMoregames").gameObject,iTween.Hash("x",0.079,"y",0.115,"time",0.5,"delay",4.3,"easetype","spring"));
		iTween.ScaleTo(GameObject.Find("GoverPlay").gameObject,iTween.Hash("x",0.079,"y",0.115,"time",0.5,"delay",4.5,"easetype","spring"));
		
		// Only the x position is tweened, so both score objects keep their height and line up on
		// goscoremainposs.
		iTween.MoveTo(bestscoreobj.gameObject,iTween.Hash("x",goscoremainposs.transform.position.x,"time",0.5,"delay",3.5,"easetype","spring"));
		iTween.MoveTo(yourscore.gameObject,iTween.Hash("x",goscoremainposs.transform.position.x,"time",0.5,"delay",3.8,"easetype","spring"));
		// The level-fail ad appears at 3.5 seconds, while the results panel is still animating in.
		// acchivement has an empty body.
		Invoke("LevelFailAd",3.5f);
		Invoke("acchivement",1.0f);
		}

		/// <summary>
		/// Asks DaldaLorAdsManager for the ad tied to GameState.LEVEL_FAIL, and then calls
		/// HideGplus on it.
		/// </summary>
		void LevelFailAd ()
		{
				
		print(" add in Level Fail");
				DaldaLorAdsManager.Instance.ShowAd (GameState.LEVEL_FAIL);
		DaldaLorAdsManager.Instance.HideGplus();
				
				}


		void acchivement ()
		{
				}
		/// <summary>
		/// Reloads the current scene. Every object and non-static field is rebuilt, so only static
		/// fields such as forupgrade, lifes, arcade and classic keep their values.
		/// </summary>
		void GameoverOut ()
		{
				Application.LoadLevel (Application.loadedLevel);
		}

		/// <summary>
		/// Starts the three-second countdown before a round. RS_Go plays during it, and
		/// forgamestart runs when it ends.
		/// </summary>
		void gamestart ()
		{
				forGUI = true;
		RS_Go.audio.Play();
				Invoke ("forgamestart", 3f);
		}
	
		/// <summary>
		/// Arcade sets InGameGUI.timer to 60 and time_to_complete to 65 before its music starts.
		/// Any other flag state, including neither flag set, falls through to classic music. Either
		/// way, GameAdd then spawns the round.
		/// </summary>
		void forgamestart ()
		{
				
				if (arcade) {
						InGameGUI.timer = 60;
						InGameGUI.time_to_complete = 65;
			Upgrade_Menu2.audio.Stop();
			Menu_Bg.audio.Stop();
			Arcade_Bg.audio.Play();
			Classic_Bg.audio.Stop();
			RS_Go.audio.Stop();
	
				} else {
			Upgrade_Menu2.audio.Stop();
			Menu_Bg.audio.Stop();
			Arcade_Bg.audio.Stop();
			Classic_Bg.audio.Play();
			RS_Go.audio.Stop();
			}

				GameAdd ();
				
		}

		/// <summary>
		/// Loads the prefab named by GameBoxload, renames the copy "GameBox" and places it at
		/// GamePostion. If nothing exists under that path, Resources.Load returns null, so the cast
		/// and the Instantiate call cannot give a round object.
		/// </summary>
		void GameAdd ()
		{

				playerObj = Instantiate (Resources.Load (GameBoxload)) as GameObject;
				GameBoxes = playerObj.transform;
				GameBoxes.gameObject.name = "GameBox";
				GameBoxes.position = GamePostion.position;
		}
	
		/// <summary>
		/// Destroys the round object after a one-second delay.
		/// </summary>
		void gamedestroy ()
		{
				Destroy (playerObj, 1);
		}
	
		// screen adjustment
		void resolutionIndependent ()
		{

				// Textures tagged "bg" are stretched over the whole screen. Every other texture is
				// resized from its own pixel inset. The helpers work out a width of Screen.width ×
				// insetWidth / 1280 and a height of Screen.width × insetHeight / 1280, so the 480
				// cancels out and the height also follows the screen width. For example, a 256 by
				// 128 inset on a 640-pixel-wide screen becomes 128 by 64.
				foreach (GUITexture texture in allscreens) {
						if (texture.gameObject.tag != "bg") {
								buttoncalculations (texture.pixelInset.width, texture.pixelInset.height, 1280, 480);
								
								// The negative half offsets centre the inset on the texture's
								// position. For the 128 by 64 case, the rect is (-64, -32, 128,
								// 64).
								texture.pixelInset = new Rect (-(Screen.width / widthdivisor) / 2, -(Screen.width / heightdivisor) / 2, Screen.width / widthdivisor, Screen.width / heightdivisor);
						} else {
								// Centred the same way, but sized to the full screen width and
								// height.
								texture.pixelInset = new Rect (-Screen.width / 2, -Screen.height / 2, Screen.width, Screen.height);
						}
				}



		}
	
		/// <summary>
		/// Width over height. For example, a 256 by 128 inset gives 2.
		/// </summary>
		void calcaspectratio (float buttonwidth, float buttonheight)
		{
				aspectratio = buttonwidth / buttonheight;
		}
		/// <summary>
		/// For a width of 256, pageres 1280 and minscreen 480, this gives 256 × 480 / 1280 = 96.
		/// </summary>
		void calcscaledwidth (float buttonwidth, float pageres, float minscreen)
		{
				scaledwidth = buttonwidth * minscreen / pageres;
		}
		/// <summary>
		/// With the numbers above, 480 / 96 = 5. This equals pageres / buttonwidth, whatever
		/// minscreen is.
		/// </summary>
		void calcwidthdivisor (float minscreen, float scaledwidth)
		{
				widthdivisor = minscreen / scaledwidth;
		}
		/// <summary>
		/// With the numbers above, 2 × 5 = 10. Screen.width / 10 then gives the button height, 64
		/// on a screen 640 pixels wide.
		/// </summary>
		void calcheightdivisor ()
		{
				heightdivisor = aspectratio * widthdivisor;
		}
	
		/// <summary>
		/// The four helpers must run in this order, because each one reads the field that the
		/// previous one wrote. A zero button width makes widthdivisor infinite, and a zero height
		/// makes aspectratio infinite.
		/// </summary>
		void buttoncalculations (float buttonwidth, float buttonheight, float pageres, float minscreen)
		{
				calcaspectratio (buttonwidth, buttonheight);
				calcscaledwidth (buttonwidth, pageres, minscreen);
				calcwidthdivisor (minscreen, scaledwidth);
				calcheightdivisor ();
		}


}
