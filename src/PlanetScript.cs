/*
 * Runs the spinning-globe level-select menu and, through static methods, records the results of a
 * finished run. Awake gathers the LevelScript children, sorts them and builds the ClickDisplay
 * widgets, then enters title or level mode. Update and OnGUI branch on the string field mode
 * ("title", "level", "plane" or "select"): swipes change lsIndex and taps call setSelect. After a
 * run, checkMedal reports the score, stores the best score and medal tier, then calls awardMedal
 * and checkAcheivements, which write unlock flags and running totals to PlayerPrefs and queue
 * Message popups in messageQueue. The statics carry state across scene loads: self,
 * currentLevelScript, menuSelectedLevelScript and currentDifficulty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class PlanetScript : MonoBehaviour
{
	public bool unlockAllTheThings;

	public OnlineCornerScript onlineCornerScript;

	public GUIStyle guiShareLove;

	public GUIStyle guiRateUs;

	public GUIStyle guiFacebook;

	public GUIStyle guiFacebookPosted;

	public GUIStyle guiTwitter;

	public GUIStyle guiTwitterPosted;

	public GUIStyle guiHeyzap;

	public GUIStyle iconAreaUnlockGUI;

	public GUIStyle iconPlaneUnlockGUI;

	public GUIStyle iconDifficultyUnlockGUI;

	public GUIStyle iconTrophyUnlockGUI;

	public PlaneSelectScript planeSelectScreen;

	public TitleScript titleScript;

	public Color bgTitleColor;

	public Color candyTitleColor;

	public GameObject bg;

	public GameObject candy;

	public Color bgColor;

	public Color candyColor;

	public Color bgToColor;

	public Color candyToColor;

	private float bgColorTimer;

	public GameObject shuttleCock;

	public bool achPressed;

	public float backFade;

	/// <summary>
	/// Assigned in Awake. The static award methods read icon styles through it, so this menu must
	/// have woken before they run.
	/// </summary>
	public static PlanetScript self;

	public bool touchdown;

	public Vector2 touchdownSpot;

	public Vector2 lasttouchSpot;

	public float rotationY;

	public float rotationX;

	/// <summary>
	/// Holds the LevelScript components of this object's direct children, sorted in Awake. lsIndex
	/// indexes into it, and setupGUI needs at least one entry.
	/// </summary>
	public ArrayList levelList;

	/// <summary>
	/// Always kept in 0..levelList.Count-1 by swipePreformed's wrap-around. It is saved under
	/// "planetselection" whenever a screen changes.
	/// </summary>
	public int lsIndex;

	public float selectedHeight;

	public GUIStyle levelSelectedGUI;

	public GUIStyle levelAvailableGUI;

	public GUIStyle levelLocked;

	public GUIStyle guiLeaderboards;

	public GUIStyle guiSwipe;

	public GUIStyle guiSelect;

	public GUIStyle guiBack;

	public GUIStyle guiSelectPlane;

	public GUIStyle guiOptions;

	public GUIStyle guiLevelName;

	public GUIStyle guiLockTarget;

	public GUIStyle guiLockTargetSmall;

	/// <summary>
	/// Update eases this between 0 and 1 at 2 units per second. In level mode, a tap is refused
	/// while it is still above 0.
	/// </summary>
	public float camOffsetX;

	public float camOffsetZ;

	public float camOffsetY;

	public string mode = "level";

	public float levelNameAlpha = 1f;

	public Material fontMaterial;

	public string levelName = string.Empty;

	public LevelInfoScript levelInfo;

	public static LevelScript currentLevelScript;

	public static LevelScript menuSelectedLevelScript;

	public float hscale;

	public float vscale;

	/// <summary>
	/// Counts down in Update. A tap in level mode is ignored until it reaches 0 or below.
	/// </summary>
	public float ignoreGUITimer;

	public ArrayList guiList;

	private ClickDisplay levelNameClickDisplay;

	private ClickDisplay arrowClickDisplay;

	/// <summary>
	/// Not in guiList. OnGUI and Update drive it separately, and only while the selected level is
	/// locked.
	/// </summary>
	public ClickDisplay unlockTextClickDisplay;

	/// <summary>
	/// checkMedal recreates this at the start of each result. awardMedal and resolveTrophy append
	/// to it, so they need checkMedal or some other code to have created it.
	/// </summary>
	public static ArrayList messageQueue;

	/// <summary>
	/// Values 1 to 4 map to the leaderboard suffixes _easy, _medium, _hard and _insane in
	/// checkMedal.
	/// </summary>
	public static int currentDifficulty = 1;

	public string turnPlanetToLevel = string.Empty;

	public bool showingTitle = true;

	/// <summary>
	/// Replaces guiList with a fresh list on each call. It reads levelList[0] and
	/// PlanetScript.self, so levelList must be filled and self set first, which is the order Awake
	/// uses. arrowClickDisplay is built here but never added to guiList, so the loops in this class
	/// neither draw nor update it.
	/// </summary>
	public virtual void setupGUI()
	{
		this.guiList = new ArrayList();
		// Kept in a field so that swipePreformed can switch its style and level to the newly
		// selected area.
		this.levelNameClickDisplay = new ClickDisplay
		{
			width = 1024f,
			height = 512f,
			xPos = 960f,
			yPos = 400f,
			guiStyle = this.levelLocked,
			levelScript = (this.levelList[0] as LevelScript),
			followYOffset = -250f
		};
		this.guiList.Add(this.levelNameClickDisplay);
		// Positions are given against a 1920 by 1280 layout, the same sizes Awake divides the
		// screen by for hscale and vscale. The start position 1666 lies below that height.
		this.guiList.Add(new ClickDisplay
		{
			width = 1212f,
			height = 178f,
			xPos = 960f,
			yPos = 1166f,
			guiStyle = FontHolder.self.GetSmallFont("c"),
			animate = true,
			animateFromX = 960f,
			animateFromY = 1666f,
			animateDuration = 1f,
			animateType = 1,
			outline = true,
			str = "SWIPE TO CHOOSE\nTAP TO SELECT"
		});
		this.guiList.Add(new ClickDisplay
		{
			width = 367.2f,
			height = 120f,
			xPos = 1686f,
			yPos = 1170f,
			guiStyle = this.guiBack,
			callback = delegate()
			{
				this.backToTitle();
			},
			animate = true,
			animateFromX = 2100f,
			animateFromY = 1178f,
			animateDuration = 1f,
			animateType = 1
		});
		this.guiList.Add(new ClickDisplay
		{
			width = 180.2f,
			height = 180.2f,
			xPos = 1560f,
			yPos = 134f,
			guiStyle = PlanetScript.self.guiFacebook,
			callback = delegate()
			{
				this.postToFacebook();
			},
			animate = true,
			animateFromX = 2500f,
			animateFromY = 134f,
			animateDuration = 1f,
			animateType = 1,
			delay = 0.25f
		});
		this.guiList.Add(new ClickDisplay
		{
			width = 540f,
			height = 120f,
			xPos = 367f,
			yPos = 1170f,
			guiStyle = this.guiSelectPlane,
			callback = delegate()
			{
				this.selectPlane();
			},
			animate = true,
			animateFromX = -500f,
			animateFromY = 1178f,
			animateDuration = 1f,
			animateType = 1
		});
		this.arrowClickDisplay = new ClickDisplay
		{
			width = 128f,
			height = 128f,
			xPos = 960f,
			yPos = 400f,
			guiStyle = this.levelSelectedGUI,
			levelScript = (this.levelList[0] as LevelScript),
			followYOffset = -120f
		};
		this.unlockTextClickDisplay = new ClickDisplay
		{
			width = 628f,
			height = 228f,
			xPos = 960f,
			yPos = 600f,
			str = "HAHAHAA",
			outline = true,
			guiStyle = FontHolder.self.GetSmallFont("c")
		};
		// Adds one marker widget per level, in levelList order, after the fixed widgets. OnGUI
		// draws them in list order after those widgets.
		int i = 0;
		while (i < this.levelList.Count)
		{
			LevelScript levelScript = this.levelList[i] as LevelScript;
			this.guiList.Add(new ClickDisplay
			{
				followYOffset = 0,
				blink = false,
				width = 100f,
				height = 100f,
				xPos = 960f,
				yPos = 400f,
				guiStyle = this.levelAvailableGUI,
				pulseOnSelected = true,
				levelScript = levelScript
			});
			i++;
		}
		// Added last, so it is drawn after every marker.
		this.guiList.Add(new ClickDisplay
		{
			width = 540f,
			height = 120f,
			xPos = 367f,
			yPos = 134f,
			guiStyle = this.guiLeaderboards,
			callback = delegate()
			{
				this.openLeaderboards();
			},
			animate = true,
			animateFromX = -500f,
			animateFromY = 134f,
			animateDuration = 1f,
			animateType = 1
		});
	}

	/// <summary>
	/// Only opens a fixed external page through Application.OpenURL. Nothing is posted.
	/// </summary>
	public virtual void postToFacebook()
	{
		print("TO FACE");
		Application.OpenURL("http://www.facebook.com/examplestudio");
	}

	/// <summary>
	/// achPressed stays true until the next Awake resets it.
	/// </summary>
	public virtual void openLeaderboards()
	{
		this.achPressed = true;
		OpenFeintManager.self.launchAcheivements();
	}

	/// <summary>
	/// Saves the selection first, so a later reload of the menu returns to the same area. After
	/// mode becomes "plane", this class's OnGUI draws nothing and Update eases camOffsetX toward 1.
	/// </summary>
	public virtual void selectPlane()
	{
		PlayerPrefs.SetInt("planetselection", this.lsIndex);
		SoundManager.self.playSound("MenuConfirm", 0f);
		this.planeSelectScreen.setupGUI();
		this.mode = "plane";
	}

	public virtual void backToTitle()
	{
		SoundManager.self.playSound("MenuBack", 0f);
		this.toTitle();
	}

	/// <summary>
	/// Draws only when mode is something other than title, plane or select, guiList exists and
	/// neither the options nor the message overlay is open. In practice that means level mode.
	/// </summary>
	public virtual void OnGUI()
	{
		if (this.mode == "title" || this.mode == "plane" || this.mode == "select" || this.guiList == null || OptionsScript.open || MessageDisplay.open)
		{
			return;
		}
		if (this.guiList != null)
		{
			int i = 0;
			while (i < this.guiList.Count)
			{
				ClickDisplay clickDisplay = this.guiList[i] as ClickDisplay;
				clickDisplay.OnGUI();
				i++;
			}
		}
		// Relies on menuSelectedLevelScript being set, which every swipePreformed call, including
		// the first one in setLevel, ensures.
		if (PlanetScript.menuSelectedLevelScript.locked)
		{
			this.unlockTextClickDisplay.OnGUI();
		}
	}

	/// <summary>
	/// Adds this run's counts to lifetime totals in PlayerPrefs, then tests every threshold. Combo
	/// is compared per run and is not summed. Every trophy whose threshold is met goes to
	/// resolveTrophy on every call, even if it was earned earlier. For example, 95 stored miles
	/// plus a 10-mile run gives 105, which passes the 100 test but not the 500 test.
	/// </summary>
	public static void checkAcheivements(int score, float miles, int combo, int unicorns, int shuttles, int magnets, int boosts, int bombhits)
	{
		Debug.Log("score:" + score + " miles:" + miles + " combo:" + combo + " unicorns:" + unicorns + " shuttles" + shuttles + " mangets" + magnets + " boosts" + boosts + " bomb" + bombhits);
		// Missing PlayerPrefs keys read as 0, so the first run starts every total from zero.
		float storedMiles = 0f;
		int storedCount = 0;
		storedMiles = PlayerPrefs.GetFloat("ach_miles");
		PlayerPrefs.SetFloat("ach_miles", storedMiles + miles);
		storedCount = PlayerPrefs.GetInt("ach_unicorns");
		PlayerPrefs.SetInt("ach_unicorns", storedCount + unicorns);
		storedCount = PlayerPrefs.GetInt("ach_shuttles");
		PlayerPrefs.SetInt("ach_shuttles", storedCount + shuttles);
		storedCount = PlayerPrefs.GetInt("ach_magnets");
		PlayerPrefs.SetInt("ach_magnets", storedCount + magnets);
		storedCount = PlayerPrefs.GetInt("ach_boosts");
		PlayerPrefs.SetInt("ach_boosts", storedCount + boosts);
		storedCount = PlayerPrefs.GetInt("ach_bombhits");
		PlayerPrefs.SetInt("ach_bombhits", storedCount + bombhits);
		if (PlayerPrefs.GetFloat("ach_miles") >= 100f)
		{
			PlanetScript.resolveTrophy(1390592, "TRAILBLAZER ACHIEVEMENT!\nYOU TRAVELED 100 MILES.");
		}
		if (PlayerPrefs.GetFloat("ach_miles") >= 500f)
		{
			PlanetScript.resolveTrophy(1390472, "JOURNEYMAN ACHIEVEMENT!\nYOU TRAVELED 500 MILES.");
		}
		if (PlayerPrefs.GetFloat("ach_miles") >= 5000f)
		{
			PlanetScript.resolveTrophy(1390562, "WEARY NOMAD ACHIEVEMENT!\nYOU TRAVELED 5000 MILES.");
		}
		if (combo >= 20)
		{
			PlanetScript.resolveTrophy(1390412, "STARRY EYED ACHIEVEMENT!\nx20 COMBO REACHED.");
		}
		if (combo >= 50)
		{
			PlanetScript.resolveTrophy(1390532, "ROCKSTAR ACHIEVEMENT!\nx50 COMBO REACHED.");
		}
		if (combo >= 100)
		{
			PlanetScript.resolveTrophy(1390552, "STARCHILD ACHIEVEMENT!\nx100 COMBO REACHED.");
		}
		if (combo >= 250)
		{
			PlanetScript.resolveTrophy(1390572, "STARCHILD ACHIEVEMENT!\nx250 COMBO REACHED.");
		}
		if (PlayerPrefs.GetInt("ach_unicorns") >= 10)
		{
			PlanetScript.resolveTrophy(1390422, "UNICORN FRIEND ACHIEVEMENT!\nCHASED 10 UNICORNS.");
		}
		if (PlayerPrefs.GetInt("ach_unicorns") >= 25)
		{
			PlanetScript.resolveTrophy(1390482, "UNICORN HUNTER ACHIEVEMENT!\nCHASED 25 UNICORNS.");
		}
		if (PlayerPrefs.GetInt("ach_shuttles") >= 10)
		{
			PlanetScript.resolveTrophy(1390462, "SPACEMAN ACHIEVEMENT!\nCHASED 10 SHUTTLES.");
		}
		if (PlayerPrefs.GetInt("ach_shuttles") >= 25)
		{
			PlanetScript.resolveTrophy(1390492, "MISSION COMMANDER ACHIEVEMENT!\nCHASED 25 SHUTTLES.");
		}
		if (PlayerPrefs.GetInt("ach_magnets") >= 10)
		{
			PlanetScript.resolveTrophy(1390442, "POLARIZER ACHIEVEMENT!\nGRABBED 10 MAGNETS.");
		}
		if (PlayerPrefs.GetInt("ach_magnets") >= 25)
		{
			PlanetScript.resolveTrophy(1390512, "TESLA COIL ACHIEVEMENT!\nGRABBED 25 MAGNETS.");
		}
		if (PlayerPrefs.GetInt("ach_boosts") >= 10)
		{
			PlanetScript.resolveTrophy(1390432, "SPEED DEMON ACHIEVEMENT!\nGRABBED 10 BOOSTS.");
		}
		if (PlayerPrefs.GetInt("ach_boosts") >= 25)
		{
			PlanetScript.resolveTrophy(1390502, "ZEFRAM COCHCRANE ACHIEVEMENT!\nWARP SPEED ACHIEVED.");
		}
		if (PlayerPrefs.GetInt("ach_bombhits") >= 3)
		{
			PlanetScript.resolveTrophy(1390452, "BASIC TRAINING ACHIEVEMENT!\n3 BOMB HITS.");
		}
		if (PlayerPrefs.GetInt("ach_bombhits") >= 10)
		{
			PlanetScript.resolveTrophy(1390522, "BOMBER JACK ACHIEVEMENT!\n10 BOMB HITS.");
		}
		// These lockarea flags are set to 1 by awardMedal. checkMedal calls awardMedal before this
		// method, so an unlock earned in this same run already counts here.
		if (PlayerPrefs.GetInt("lockarea_FABLE FOREST") == 1 && PlayerPrefs.GetInt("lockarea_CAPITAL CITY") == 1 && PlayerPrefs.GetInt("lockarea_MAGMA MINES") == 1)
		{
			PlanetScript.resolveTrophy(1390542, "AROUND THE WORLD ACHIEVEMENT!\nALL AREAS UNLOCKED.");
		}
		// The lock_<area>_3 flags become 1 when a medium medal in awardMedal opens hard for that
		// area.
		if (PlayerPrefs.GetInt("lock_CANYON TOWN_3") == 1 && PlayerPrefs.GetInt("lock_SAPPHIRE COAST_3") == 1 && PlayerPrefs.GetInt("lock_FABLE FOREST_3") == 1 && PlayerPrefs.GetInt("lock_CAPITAL CITY_3") == 1 && PlayerPrefs.GetInt("lock_MAGMA MINES_3") == 1)
		{
			PlanetScript.resolveTrophy(1390582, "HIGH FLYER ACHIEVEMENT!\nALL HARD DIFFICULTIES UNLOCKED.");
		}
	}

	/// <summary>
	/// Reports the achievement id on every call, but queues a popup only once per id. The "fin_" +
	/// id flag records that the popup has been shown.
	/// </summary>
	public static void resolveTrophy(int an, string msg)
	{
		Debug.Log("ACHIEVEMENT" + an);
		OpenFeintManager.self.reportAcheivement(an);
		if (PlayerPrefs.GetInt("fin_" + an) == 0)
		{
			PlayerPrefs.SetInt("fin_" + an, 1);
			PlanetScript.messageQueue.Add(new Message(msg + "\n\nTAP TO CONTINUE", PlanetScript.self.iconTrophyUnlockGUI));
		}
	}

	/// <summary>
	/// Returns the medal tier this run reached: 0 for none, then 1, 2 or 3. Before returning it
	/// saves the best score and passes the run on to awardMedal and checkAcheivements.
	/// </summary>
	public static int checkMedal(int score, float miles, int combo, int unicorns, int shuttles, int magnets, int boosts, int bombhits)
	{
		// Starts a fresh queue, so only popups from this run are queued.
		PlanetScript.messageQueue = new ArrayList();
		string lbPrefix = PlanetScript.currentLevelScript.lbPrefix;
		string levelName = PlanetScript.currentLevelScript.levelName;
		int difficulty = PlanetScript.currentDifficulty;
		string leaderboardId = string.Empty;
		// The leaderboard id is lbPrefix plus a difficulty suffix. A difficulty outside 1 to 4
		// leaves the bare prefix.
		leaderboardId = lbPrefix;
		if (difficulty == 1)
			leaderboardId = lbPrefix + "_easy";
		if (difficulty == 2)
			leaderboardId = lbPrefix + "_medium";
		if (difficulty == 3)
			leaderboardId = lbPrefix + "_hard";
		if (difficulty == 4)
			leaderboardId = lbPrefix + "_insane";
		print("GAME CENTER SCORE: " + leaderboardId + " " + score);
		OpenFeintManager.self.reportScore(score, leaderboardId);
		// The key joins name and difficulty with no separator, for example "hs_CANYON TOWN2". The
		// stored value is overwritten when the score equals or beats it.
		if (PlayerPrefs.GetInt("hs_" + levelName + difficulty) <= score)
		{
			PlayerPrefs.SetInt("hs_" + levelName + difficulty, score);
		}
		// Each threshold is scaled by difficulty / 2: difficulty 1 halves it, 2 keeps it, 3
		// multiplies it by 1.5 and 4 doubles it. With bronzeAt 1000 on difficulty 3, bronze needs
		// 1500. The tests run in ascending order, so the highest tier reached wins.
		int medal = 0;
		if (score >= PlanetScript.currentLevelScript.bronzeAt * (PlanetScript.currentDifficulty / 2f))
		{
			medal = 1;
		}
		if (score >= PlanetScript.currentLevelScript.silverAt * (PlanetScript.currentDifficulty / 2f))
		{
			medal = 2;
		}
		if (score >= PlanetScript.currentLevelScript.goldAt * (PlanetScript.currentDifficulty / 2f))
		{
			medal = 3;
		}
		if (medal > 0)
		{
			PlanetScript.awardMedal(medal);
		}
		PlanetScript.checkAcheivements(score, miles, combo, unicorns, shuttles, magnets, boosts, bombhits);
		return medal;
	}

	/// <summary>
	/// Continues only when this medal beats the stored best for this area and difficulty, so the
	/// unlock checks below run only on an improvement. For example, stored 1 and medal 3 writes 3
	/// and continues, while medal 1 again returns at once.
	/// </summary>
	public static void awardMedal(int medal)
	{
		string levelName = PlanetScript.currentLevelScript.levelName;
		int difficulty = PlanetScript.currentDifficulty;
		if (PlayerPrefs.GetInt("medal_" + levelName + difficulty) < medal)
		{
			PlayerPrefs.SetInt("medal_" + levelName + difficulty, medal);
		}
		else
		{
			return;
		}
		// A medal on difficulty n opens difficulty n+1 when the tier reaches that area's
		// diffUnlockMedal value. The lock_ flags hold 1 once unlocked, and the == 0 test queues
		// each message only once.
		if (difficulty == 1 && medal >= PlanetScript.currentLevelScript.diffUnlockMedal2 && PlayerPrefs.GetInt("lock_" + levelName + "_2") == 0)
		{
			PlanetScript.messageQueue.Add(new Message("CONGRATULATIONS!\n" + levelName + " MEDIUM UNLOCKED!\n\nTAP TO CONTINUE", PlanetScript.self.iconDifficultyUnlockGUI));
			PlayerPrefs.SetInt("lock_" + levelName + "_2", 1);
		}
		if (difficulty == 2 && medal >= PlanetScript.currentLevelScript.diffUnlockMedal3 && PlayerPrefs.GetInt("lock_" + levelName + "_3") == 0)
		{
			PlanetScript.messageQueue.Add(new Message("CONGRATULATIONS!\n" + levelName + " HARD UNLOCKED!\n\nTAP TO CONTINUE", PlanetScript.self.iconDifficultyUnlockGUI));
			PlayerPrefs.SetInt("lock_" + levelName + "_3", 1);
		}
		if (difficulty == 3 && medal >= PlanetScript.currentLevelScript.diffUnlockMedal4 && PlayerPrefs.GetInt("lock_" + levelName + "_4") == 0)
		{
			PlanetScript.messageQueue.Add(new Message("CONGRATULATIONS!\n" + levelName + " INSANE UNLOCKED!\n\nTAP TO CONTINUE", PlanetScript.self.iconDifficultyUnlockGUI));
			PlayerPrefs.SetInt("lock_" + levelName + "_4", 1);
		}
		// Each planelock flag is set once, from a fixed area, difficulty and minimum tier.
		if (levelName == "SAPPHIRE COAST" && difficulty == 3 && medal >= 2 && PlayerPrefs.GetInt("planelock3") == 0)
		{
			PlanetScript.messageQueue.Add(new Message("NEW PLANE UNLOCKED!\n GO BACK TO MAP AND CHECK IT OUT!", PlanetScript.self.iconPlaneUnlockGUI));
			PlayerPrefs.SetInt("planelock3", 1);
		}
		if (levelName == "FABLE FOREST" && difficulty == 3 && medal >= 2 && PlayerPrefs.GetInt("planelock4") == 0)
		{
			PlanetScript.messageQueue.Add(new Message("NEW PLANE UNLOCKED!\n GO BACK TO MAP AND CHECK IT OUT!", PlanetScript.self.iconPlaneUnlockGUI));
			PlayerPrefs.SetInt("planelock4", 1);
		}
		if (levelName == "CAPITAL CITY" && difficulty == 2 && medal >= 3 && PlayerPrefs.GetInt("planelock5") == 0)
		{
			PlanetScript.messageQueue.Add(new Message("NEW PLANE UNLOCKED!\n GO BACK TO MAP AND CHECK IT OUT!", PlanetScript.self.iconPlaneUnlockGUI));
			PlayerPrefs.SetInt("planelock5", 1);
		}
		if (levelName == "CAPITAL CITY" && difficulty == 3 && medal >= 3 && PlayerPrefs.GetInt("planelock6") == 0)
		{
			PlanetScript.messageQueue.Add(new Message("NEW PLANE UNLOCKED!\n GO BACK TO MAP AND CHECK IT OUT!", PlanetScript.self.iconPlaneUnlockGUI));
			PlayerPrefs.SetInt("planelock6", 1);
		}
		if (levelName == "MAGMA MINES" && difficulty == 3 && medal >= 3 && PlayerPrefs.GetInt("planelock7") == 0)
		{
			PlanetScript.messageQueue.Add(new Message("NEW PLANE UNLOCKED!\n GO BACK TO MAP AND CHECK IT OUT!", PlanetScript.self.iconPlaneUnlockGUI));
			PlayerPrefs.SetInt("planelock7", 1);
		}
		// Areas unlock in a chain. Any easy medal on SAPPHIRE COAST opens FABLE FOREST. A medium
		// silver on FABLE FOREST opens CAPITAL CITY, and a medium silver there opens MAGMA MINES.
		if (levelName == "SAPPHIRE COAST" && difficulty == 1 && medal >= 1 && PlayerPrefs.GetInt("lockarea_FABLE FOREST") == 0)
		{
			PlanetScript.messageQueue.Add(new Message("FABLE FOREST UNLOCKED!\nGO BACK AND MAP TO CHECK IT OUT!\n\nTAP TO CONTINUE", PlanetScript.self.iconAreaUnlockGUI));
			PlayerPrefs.SetInt("lockarea_FABLE FOREST", 1);
		}
		if (levelName == "FABLE FOREST" && difficulty == 2 && medal >= 2 && PlayerPrefs.GetInt("lockarea_CAPITAL CITY") == 0)
		{
			PlanetScript.messageQueue.Add(new Message("CAPITAL CITY UNLOCKED!\nGO BACK AND MAP TO CHECK IT OUT!\n\nTAP TO CONTINUE", PlanetScript.self.iconAreaUnlockGUI));
			PlayerPrefs.SetInt("lockarea_CAPITAL CITY", 1);
		}
		if (levelName == "CAPITAL CITY" && difficulty == 2 && medal >= 2 && PlayerPrefs.GetInt("lockarea_MAGMA MINES") == 0)
		{
			PlanetScript.messageQueue.Add(new Message("MAGMA MINES UNLOCKED!\nGO BACK AND FMAP TO CHECK THEM OUT!\n\nTAP TO CONTINUE", PlanetScript.self.iconAreaUnlockGUI));
			PlayerPrefs.SetInt("lockarea_MAGMA MINES", 1);
		}
		print("WRITING MEDAL : " + levelName + " " + difficulty + " " + medal);
	}

	/// <summary>
	/// Sets the static difficulty and currentLevelScript before the scene load. Statics survive
	/// Application.LoadLevel, and checkMedal reads them after the run.
	/// </summary>
	public virtual void startTutorial()
	{
		PlayerPrefs.SetInt("planetselection", this.lsIndex);
		PlanetScript.currentDifficulty = 1;
		PlanetScript.currentLevelScript = (LevelScript)this.levelList[this.lsIndex];
		LoadingScript.showLoad();
		Application.LoadLevel("tutorial");
	}

	/// <summary>
	/// lev becomes currentDifficulty, so it should lie between 1 and 4 to match the leaderboard and
	/// medal rules in checkMedal.
	/// </summary>
	public virtual void startLevel(int lev)
	{
		SoundManager.self.playSound("MenuStart", 0f);
		PlayerPrefs.SetInt("planetselection", this.lsIndex);
		PlanetScript.currentDifficulty = lev;
		PlanetScript.currentLevelScript = (LevelScript)this.levelList[this.lsIndex];
		LoadingScript.showLoad();
		Application.LoadLevel(PlanetScript.currentLevelScript.loadName);
	}

	/// <summary>
	/// In title mode Update only spins the globe, and OnGUI here draws nothing.
	/// </summary>
	public virtual void toTitle()
	{
		PlayerPrefs.SetInt("planetselection", this.lsIndex);
		this.titleScript.setupGUI();
		this.mode = "title";
		this.shuttleCock.renderer.enabled = true;
	}

	/// <summary>
	/// Passes the area under the cursor to levelInfo before its GUI is built.
	/// </summary>
	public virtual void setSelect()
	{
		PlayerPrefs.SetInt("planetselection", this.lsIndex);
		this.mode = "select";
		SoundManager.self.playSound("MenuConfirm", 0f);
		this.levelInfo.setLS(PlanetScript.menuSelectedLevelScript);
		this.levelInfo.setupGUI();
	}

	/// <summary>
	/// Rebuilds the GUI, shows every area's UI and restores the saved selection. The first
	/// swipePreformed(-1) steps back one place, wrapping around, and always sets
	/// menuSelectedLevelScript. The loop then steps forward until lsIndex matches the save. With 4
	/// areas, lsIndex 0 and a saved value of 1, the index goes 3, 0, 1. The saved value must be a
	/// valid index for the loop to stop.
	/// </summary>
	public virtual void setLevel()
	{
		SoundManager.self.playTrack("Menu");
		this.setupGUI();
		this.mode = "level";
		this.shuttleCock.renderer.enabled = false;
		int i = 0;
		while (i < this.levelList.Count)
		{
			LevelScript levelScript = (LevelScript)this.levelList[i];
			levelScript.showUI = true;
			i++;
		}
		this.swipePreformed(-1);
		int savedSelection = PlayerPrefs.GetInt("planetselection");
		while (this.lsIndex != savedSelection)
		{
			this.swipePreformed(1);
		}
	}

	/// <summary>
	/// True for screens narrower than 800 pixels.
	/// </summary>
	public static bool getUseSmallFonts()
	{
		return Screen.width < 800;
	}

	/// <summary>
	/// self is set before setupGUI because setupGUI reads PlanetScript.self. hscale and vscale
	/// scale the 1920 by 1280 layout to the screen: a 960-pixel-wide screen gives an hscale of 0.5.
	/// </summary>
	public virtual void Awake()
	{
		this.achPressed = false;
		// The static PlaneScript.self reference outlives scene loads, so it is cleared here.
		if (PlaneScript.self != null)
		{
			PlaneScript.self = null;
		}
		// Locks screen autorotation and stops the screen from dimming while this menu runs.
		iPhoneKeyboard.autorotateToPortrait = false;
		iPhoneKeyboard.autorotateToPortraitUpsideDown = false;
		iPhoneKeyboard.autorotateToLandscapeRight = false;
		iPhoneKeyboard.autorotateToLandscapeLeft = false;
		iPhoneSettings.screenCanDarken = false;
		PlanetScript.self = this;
		if (PlanetScript.getUseSmallFonts())
		{
			this.guiLockTarget = this.guiLockTargetSmall;
		}
		this.hscale = Screen.width / 1920f;
		this.vscale = Screen.height / 1280f;
		this.levelList = new ArrayList();
		// Iterating a Transform visits only its direct children, so deeper LevelScripts are not
		// collected.
		foreach (Transform transform in base.transform)
		{
			if (transform.gameObject.GetComponent("LevelScript"))
			{
				LevelScript levelScript = transform.gameObject.GetComponent("LevelScript") as LevelScript;
				this.levelList.Add(levelScript);
				levelScript.selectedStyle = this.levelSelectedGUI;
				levelScript.availableStyle = this.levelAvailableGUI;
				levelScript.lockedStyle = this.levelLocked;
			}
		}
		this.levelList.Sort(new ItemComparer());
		this.setupGUI();
		// "showtitle" is a one-shot flag: it sends the menu to the title once and is then cleared.
		if (PlayerPrefs.GetInt("showtitle") == 1)
		{
			this.toTitle();
			PlayerPrefs.SetInt("showtitle", 0);
			return;
		}
		this.setLevel();
	}

	/// <summary>
	/// dir is negated first, so swipePreformed(1) moves to the next index and swipePreformed(-1) to
	/// the previous, both wrapping. With 5 areas and lsIndex 4, swipePreformed(1) gives 0. Clearing
	/// touchdown makes one drag step at most once.
	/// </summary>
	public virtual void swipePreformed(int dir)
	{
		dir = dir * -1;
		this.touchdown = false;
		if (dir == 1)
		{
			this.lsIndex = this.lsIndex - 1;
			if (this.lsIndex < 0)
			{
				this.lsIndex = this.levelList.Count - 1;
			}
		}
		else
		{
			this.lsIndex = this.lsIndex + 1;
			if (this.lsIndex > this.levelList.Count - 1)
			{
				this.lsIndex = 0;
			}
		}
		LevelScript levelScript = this.levelList[this.lsIndex] as LevelScript;
		this.selectedHeight = levelScript.transform.position.y;
		this.levelName = levelScript.levelName;
		this.levelNameAlpha = 0f;
		this.levelInfo.setLS(levelScript);
		// Moves the currentlySelected flag from the old area to the new one. It also retargets the
		// name and arrow displays and restarts their ca values.
		if (PlanetScript.menuSelectedLevelScript != null)
		{
			PlanetScript.menuSelectedLevelScript.currentlySelected = false;
		}
		PlanetScript.menuSelectedLevelScript = levelScript;
		if (PlanetScript.menuSelectedLevelScript != null)
		{
			PlanetScript.menuSelectedLevelScript.currentlySelected = true;
			if (PlanetScript.menuSelectedLevelScript.locked)
			{
				this.unlockTextClickDisplay.ca = 0f;
			}
			this.levelNameClickDisplay.guiStyle = PlanetScript.menuSelectedLevelScript.titleGUI;
			this.levelNameClickDisplay.levelScript = PlanetScript.menuSelectedLevelScript;
			this.levelNameClickDisplay.ca = -0.2f;
			this.arrowClickDisplay.levelScript = PlanetScript.menuSelectedLevelScript;
		}
	}

	/// <summary>
	/// Does nothing while the options or message overlay is open.
	/// </summary>
	public virtual void Update()
	{
		if (OptionsScript.open || MessageDisplay.open)
		{
			return;
		}
		if (this.ignoreGUITimer > 0f)
		{
			this.ignoreGUITimer -= Time.deltaTime;
		}
		// Adds deltaTime degrees each frame, which turns the globe 1 degree per second about y.
		if (this.mode == "title")
		{
			Vector3 eulerAngles = this.transform.rotation.eulerAngles;
			eulerAngles.y = eulerAngles.y + Time.deltaTime;
			this.transform.rotation = Quaternion.Euler(eulerAngles);
		}
		else
		{
			if (this.guiList != null)
			{
				int i = 0;
				while (i < this.guiList.Count)
				{
					ClickDisplay clickDisplay = this.guiList[i] as ClickDisplay;
					clickDisplay.Update();
					i++;
				}
			}
			if (this.backFade > 0f)
			{
				this.backFade -= Time.deltaTime * 3f;
				if (this.backFade < 0f)
				{
					this.backFade = 0f;
				}
			}
			if (this.mode == "level")
			{
				int j = 0;
				while (j < this.levelList.Count)
				{
					LevelScript levelScript = (LevelScript)this.levelList[j];
					if (j == this.lsIndex)
					{
						levelScript.selected = true;
					}
					else
					{
						levelScript.selected = false;
					}
					j++;
				}
				if (PlanetScript.menuSelectedLevelScript.locked)
				{
					this.unlockTextClickDisplay.str = PlanetScript.menuSelectedLevelScript.lockedText;
					this.unlockTextClickDisplay.Update();
				}
				// A press only counts inside the middle band, which leaves out 260 layout pixels
				// at the top and bottom. Screen.height minus mousePosition.y measures from the
				// top. On a 1280-high screen the band runs from 260 to 1020.
				if (Input.GetMouseButtonDown(0))
				{
					if (Screen.height - Input.mousePosition.y > 260f * this.vscale)
					{
						if (Screen.height - Input.mousePosition.y < Screen.height - 260f * this.vscale)
						{
							this.touchdown = true;
							this.touchdownSpot = Input.mousePosition;
							this.lasttouchSpot = this.touchdownSpot;
						}
					}
				}
				// A release within 40 pixels of the press on an unlocked area counts as a tap and
				// opens the select screen.
				if (Input.GetMouseButtonUp(0))
				{
					if (this.ignoreGUITimer <= 0f && this.touchdown)
					{
						Vector2 tapOffset = (Vector2)Input.mousePosition - this.touchdownSpot;
						if (tapOffset.magnitude < 40f && !PlanetScript.menuSelectedLevelScript.locked)
						{
							if (this.camOffsetX > 0f)
							{
								// While the camera is still easing back, the tap is dropped and
								// the rest of this frame's Update is skipped.
								return;
							}
							this.mode = "select";
							this.setSelect();
						}
					}
					this.touchdown = false;
				}
				// Once a held press has moved more than 40 pixels, it steps once: a drag to the
				// left goes to the previous area and a drag to the right to the next.
				// swipePreformed clears touchdown.
				if (this.touchdown)
				{
					Vector2 swipeOffset = (Vector2)Input.mousePosition - this.touchdownSpot;
					if (swipeOffset.magnitude > 40f)
					{
						if (swipeOffset.x < 0f)
						{
							this.swipePreformed(-1);
						}
						if (swipeOffset.x > 0f)
						{
							this.swipePreformed(1);
						}
						SoundManager.self.playSound("MenuSwipe", 0f);
					}
				}
				// Each frame rotationY grows by 10 times the dot product of the direction to the
				// selected marker and world right. The globe keeps turning until the marker lies
				// where that dot product is 0.
				Vector3 toMarker = (this.levelList[this.lsIndex] as LevelScript).transform.position - this.transform.position;
				toMarker.Normalize();
				this.rotationY += Vector3.Dot(toMarker, Vector3.right) * 10f;
				this.transform.rotation = Quaternion.AngleAxis(this.rotationY, Vector3.up);
				// In level mode both camera offsets fall back to 0 at 2 units per second.
				if (this.camOffsetX > 0f)
				{
					this.camOffsetX -= Time.deltaTime * 2f;
					if (this.camOffsetX < 0f)
					{
						this.camOffsetX = 0f;
					}
				}
				if (this.camOffsetZ > 0f)
				{
					this.camOffsetZ -= Time.deltaTime * 2f;
					if (this.camOffsetZ < 0f)
					{
						this.camOffsetZ = 0f;
					}
				}
			}
			else if (this.mode == "plane")
			{
				// Plane mode zeroes selectedHeight and raises camOffsetX toward 1.
				this.selectedHeight = 0f;
				if (this.camOffsetX < 2f)
				{
					this.camOffsetX += Time.deltaTime * 2f;
					if (this.camOffsetX > 1f)
					{
						this.camOffsetX = 1f;
					}
				}
			}
			else
			{
				// Covers select mode and any other non-title mode: both offsets rise to 1 at 2
				// units per second.
				if (this.camOffsetX < 1f)
				{
					this.camOffsetX += Time.deltaTime * 2f;
					if (this.camOffsetX > 1f)
					{
						this.camOffsetX = 1f;
					}
				}
				if (this.camOffsetZ < 1f)
				{
					this.camOffsetZ += Time.deltaTime * 2f;
					if (this.camOffsetZ > 1f)
					{
						this.camOffsetZ = 1f;
					}
				}
			}
		}
	}

	/// <summary>
	/// Orders areas by radialOrder, ascending. Using subtraction means very large order values with
	/// opposite signs would overflow.
	/// </summary>
	public virtual int radialSort(LevelScript a, LevelScript b)
	{
		return a.radialOrder - b.radialOrder;
	}
}
