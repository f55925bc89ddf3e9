/*
 * Builds and runs the difficulty menu for one level as a list of ClickDisplay items, or a tutorial
 * prompt in its place when the stored "tutorial" pref is still 0. setLS copies the lock notes and
 * the object name from a LevelScript, and setupGUI reads both, so setLS has to be called first.
 * setupGUI must also run before the first Update or OnGUI in "select" mode, because both walk
 * guiList. Both skip all work while the options or message overlay is open. Button callbacks pass
 * the chosen difficulty, 1 to 4, to PlanetScript.startLevel.
 */
using UnityEngine;
using System.Collections;
using System;

[Serializable]
public class LevelInfoScript : MonoBehaviour
{
	
	public string lbPrefix = "canyon";
	public GUIStyle guiPaper;
	
	public PlanetScript ps;
	
	public GUIStyle guiEasy;
	public GUIStyle guiMed;
	public GUIStyle guiHard;
	public GUIStyle guiFullOn;
	
	public GUIStyle guiMedalNone;
	public GUIStyle guiMedalBronze;
	public GUIStyle guiMedalSilver;
	public GUIStyle guiMedalGold;
	
	public GUIStyle guiBack;
	
	public GUIStyle guiNoteString;
	
	public GUIStyle guiLocked;
	public GUIStyle guiLockedSmall;
	
	public float ft1;
	public float ft2;
	public float ft3;
	public float ft4;
	public string ls1 = "";
	public string ls2 = "Locked - Get Bronze\non Easy";
	public string ls3 = "Locked - Get Bronze\non Medium";
	public string ls4 = "Locked - Get Bronze\non Hard";
	public int medal_1;
	public int medal_2;
	public int medal_3;
	public int medal_4;
	 public string lsName;
	
	public ArrayList guiList;
	/// <summary>
	/// Scale factor for the four difficulty buttons. setupGUI sets it to 1.35 on every call.
	/// </summary>
	private float lscale = 1.0f;
	
	public bool tutorialOffer = false;
	public GUIStyle tutorialBG;
	/// <summary>
	/// Alpha of the tutorial backdrop. setupGUI resets it to 0, and Update raises it toward 1.
	/// </summary>
	public float tbga;
	
	public GUIStyle guiSkip;
	public GUIStyle guiStart;
	
	public virtual void setupGUI()
	{
		// A missing key reads as 0, so a player who has never stored the key gets the tutorial
		// offer.
		if(PlayerPrefs.GetInt("tutorial", 0) == 0)
		{
			tutorialOffer = true;
		}
		lscale = 1.35f;
		// On screens narrower than 750 pixels the locked buttons use the small style. Awake makes
		// the same swap when small fonts are on.
		if(Screen.width < 750) {
			guiLocked = guiLockedSmall;
		}
		
		guiList = new ArrayList();
		
		// The non-tutorial branch reuses this first instance for the Easy button without creating
		// a new one.
		ClickDisplay temp = new ClickDisplay();
		
		// All three prompt items start at y 1525 and slide up to their final y. The two buttons
		// start 0.25 s after the question text.
		if(tutorialOffer) {
			tbga = 0;
			temp = new ClickDisplay();
			temp.width = 1000;
			temp.height = 250;
			temp.xPos = 960;
			temp.yPos = 525;
			temp.outline = true;
			temp.delay = 0;
			temp.animate = true;
			temp.animateFromX = 960;
			temp.animateFromY = 1525;
			temp.animateDuration = 1;
			temp.animateType = 1;
			temp.guiStyle = FontHolder.self.GetMediumFont("c");
			temp.str = "CARE FOR A QUICK TUTORIAL?";
			guiList.Add(temp);
			
			temp = new ClickDisplay();
			temp.width = 450;
			temp.height = 135;
			temp.xPos = 700;
			temp.yPos = 855;
			temp.delay = 0.25f;
			temp.animate = true;
			temp.animateFromX = 700;
			temp.animateFromY = 1525;
			temp.animateDuration = 1;
			temp.animateType = 1;
			temp.guiStyle = guiSkip;
			temp.callback = skipTutorial;
			guiList.Add(temp);
			
			temp = new ClickDisplay();
			temp.width = 450;
			temp.height = 135;
			temp.xPos = 1210;
			temp.yPos = 855;
			temp.delay = 0.25f;
			temp.animate = true;
			temp.animateFromX = 1210;
			temp.animateFromY = 1525;
			temp.animateDuration = 1;
			temp.animateType = 1;
			temp.guiStyle = guiStart;
			temp.callback = startTutorial;
			guiList.Add(temp);
			
		} else {
			ClickDisplay temp3;
			
			var buttonScale = 1.1f;
			
			// Example: 512 * 1.35 * 1.1 = 760.32 wide and 140 * 1.35 * 1.1 = 207.9 high. The same
			// size is used for all four difficulty buttons.
			temp.width = 512 * lscale*buttonScale;
			temp.height = 140 * lscale*buttonScale;
			temp.xPos = 960;
			temp.yPos = 300;
			temp.followYOffset = -250;
			temp.delay = 0;
			temp.animate = true;
			// The difficulty buttons enter from alternate sides, x -100 then 2100. Their delays
			// are staggered 0.25 s apart.
			temp.animateFromX = -100;
			temp.animateFromY = 300;
			temp.animateDuration = 1;
			temp.animateType = 1;
			
			// An empty lock note means the difficulty is open: it gets its real style, its start
			// callback and a medal badge. Otherwise the button shows the note in the locked style.
			if(ls1 == "") {
				temp.callback = startEasy;
				temp.guiStyle = guiEasy;
				
				temp3 = new ClickDisplay();
				// Each medal badge is 128 * 1.1 = 140.8 square. It sits at x 440 beside its button
				// and appears about one second after that button.
				temp3.width = 128*buttonScale;
				temp3.height = 128*buttonScale;
				temp3.xPos = 440;
				temp3.yPos = 300;
				// Index 0 reads the medal key for difficulty 1. getMedaStyle adds one to the
				// index.
				temp3.guiStyle = getMedaStyle(0);
				temp3.followYOffset = -250;
				temp3.delay = 1;
				temp3.animate = true;
				temp3.animateFromX = -100;
				temp3.animateFromY = 300;
				temp3.animateDuration = 1;
				temp3.animateType = 1;
				guiList.Add(temp3);
			} else {
				temp.str = ls1;
				temp.guiStyle = guiLocked;
			}
			guiList.Add(temp);
			
			
			temp = new ClickDisplay();
			temp.width = 512 * lscale*buttonScale;
			temp.height = 140 * lscale*buttonScale;
			temp.xPos = 960;
			temp.yPos = 525;
			temp.followYOffset = -250;
			temp.delay = 0.25f;
			temp.animate = true;
			temp.animateFromX = 2100;
			temp.animateFromY = 525;
			temp.animateDuration = 1;
			temp.animateType = 1;
			
			// ls2 to ls4 are emptied only when LevelScript finds the matching "lock_" pref set or
			// the global unlock flag on, and setLS copies them here.
			if(ls2 == "") {
				temp.callback = startMed;
				temp3 = new ClickDisplay();
				temp3.width = 128*buttonScale;
				temp3.height = 128*buttonScale;
				temp3.xPos = 440;
				temp3.yPos = 525;
				temp3.guiStyle = getMedaStyle(1);
				temp3.followYOffset = -250;
				temp3.delay = 1.25f;
				temp3.animate = true;
				temp3.animateFromX = -100;
				temp3.animateFromY = 525;
				temp3.animateDuration = 1;
				temp3.animateType = 1;
				guiList.Add(temp3);
				
				temp.guiStyle = guiMed;
			} else {
				temp.str = ls2;
				temp.guiStyle = guiLocked;
			}
			guiList.Add(temp);
			
			
			temp = new ClickDisplay();
			temp.width = 512 * lscale*buttonScale;
			temp.height = 140 * lscale*buttonScale;
			temp.xPos = 960;
			temp.yPos = 750;
			temp.guiStyle = guiHard;
			temp.followYOffset = -250;
			temp.delay = 0.5f;
			temp.animate = true;
			temp.animateFromX = -100;
			temp.animateFromY = 750;
			temp.animateDuration = 1;
			temp.animateType = 1;
			
			if(ls3 == "") {
				temp.callback = startHard;
				temp3 = new ClickDisplay();
				temp3.width = 128*buttonScale;
				temp3.height = 128*buttonScale;
				temp3.xPos = 440;
				temp3.yPos = 750;
				temp3.guiStyle = getMedaStyle(2);
				temp3.followYOffset = -250;
				temp3.delay = 1.5f;
				temp3.animate = true;
				temp3.animateFromX = -100;
				temp3.animateFromY = 750;
				temp3.animateDuration = 1;
				temp3.animateType = 1;
				guiList.Add(temp3);
				
				temp.guiStyle = guiHard;
			} else {
				temp.str = ls3;
				temp.guiStyle = guiLocked;
			}
			guiList.Add(temp);
			
			
			temp = new ClickDisplay();
			temp.width = 512 * lscale*buttonScale;
			temp.height = 140 * lscale*buttonScale;
			temp.xPos = 960;
			temp.yPos = 975;
			temp.guiStyle = guiFullOn;
			temp.followYOffset = -250;
			temp.delay = 0.75f;
			temp.animate = true;
			temp.animateFromX = 2100;
			temp.animateFromY = 975;
			temp.animateDuration = 1;
			temp.animateType = 1;
			
			if(ls4 == "") {
				temp.callback = startFullOn;
				temp3 = new ClickDisplay();
				temp3.width = 128*buttonScale;
				temp3.height = 128*buttonScale;
				temp3.xPos = 440;
				temp3.yPos = 975;
				temp3.guiStyle = getMedaStyle(3);
				temp3.followYOffset = -250;
				temp3.delay = 1.74f;
				temp3.animate = true;
				temp3.animateFromX = -100;
				temp3.animateFromY = 975;
				temp3.animateDuration = 1;
				temp3.animateType = 1;
				guiList.Add(temp3);
				
				temp.guiStyle = guiFullOn;
			} else {
				temp.str = ls4;
				temp.guiStyle = guiLocked;
			}
			guiList.Add(temp);
			
			
			
			//back button
			temp = new ClickDisplay();
			// Works out to 244.8 * 1.2 * 0.625 * 2 = 367.2 wide and 80 * 1.2 * 0.625 * 2 = 120
			// high.
			temp.width = 244.8f * 1.2f*0.625f*2;
			temp.height = 80 * 1.2f*0.625f*2;
			temp.xPos = 1686;
			temp.yPos = 1170;
			temp.guiStyle = guiBack;
			// The back button exists only in the difficulty menu and has no animation fields set.
			// The tutorial prompt offers only Skip and Start.
			temp.callback = goBackCall;
			guiList.Add(temp);
			
		}
		
		
	}
	
	public virtual void startTutorial()
	{
		ps.startTutorial();
	}
	
	/// <summary>
	/// Storing 1 stops the offer in every later setupGUI call. The rebuild then replaces the prompt
	/// with the difficulty menu at once.
	/// </summary>
	public virtual void skipTutorial()
	{
		PlayerPrefs.SetInt("tutorial", 1);
		tutorialOffer = false;
		setupGUI();
	}
	
	public virtual void goBackCall()
	{
		SoundManager.self.playSound("MenuBack", 0);
		// Goes through the static PlanetScript.self, not the ps field the start callbacks use.
		PlanetScript.self.setLevel();
	}
	
	public virtual void startEasy()
	{
		// Difficulty numbers 1 to 4 follow the same numbering as the "medal_" pref keys.
		ps.startLevel(1);
	}
	
	
	public virtual void startMed()
	{
		ps.startLevel(2);
	}
	
	
	public virtual void startHard()
	{
		ps.startLevel(3);
	}
	
	public virtual void startFullOn()
	{
		ps.startLevel(4);
	}
	
	public virtual void Awake()
	{
		if(PlanetScript.getUseSmallFonts())
		{
			guiLocked = guiLockedSmall;
		}
	}
	/// <summary>
	/// lsName becomes the level's GameObject name, which forms part of every medal key looked up in
	/// getMedaStyle.
	/// </summary>
	public virtual void setLS(LevelScript ls)
	{
		lsName = ls.gameObject.name;
		ls1 = ls.ls1;
		ls2 = ls.ls2;
		ls3 = ls.ls3;
		ls4 = ls.ls4;
		medal_1 = ls.medal_1;
		medal_2 = ls.medal_2;
		medal_3 = ls.medal_3;
		medal_4 = ls.medal_4;
	}
	
	/// <summary>
	/// Maps a 0-based difficulty index to a 1-based pref key. Example: lsName "canyon" and diff 2
	/// give the key "medal_canyon3". Stored values 0 to 3 select none, bronze, silver or gold, and
	/// any other value returns null.
	/// </summary>
	public virtual GUIStyle getMedaStyle(int diff)
	{
		diff++;
		int medaType = PlayerPrefs.GetInt("medal_" + lsName + "" + diff, 0);
		switch(medaType)
		{
			case 0:
			return guiMedalNone;
			case 1:
			return guiMedalBronze;
			case 2:
			return guiMedalSilver;
			case 3:
			return guiMedalGold;
		}
		return null;
	}
	
	public virtual void OnGUI()
	{
		if(!OptionsScript.open && !MessageDisplay.open)
		{
			if(ps.mode == "select")
			{
				int i;
				// The backdrop is drawn before the items so they paint over it. Alpha is set back
				// to 1 afterwards so the items and any later GUI are not faded.
				if(tutorialOffer) {
					Color guiColor = GUI.color;
					guiColor.a = tbga;
					GUI.color = guiColor;
					GUI.Box(new Rect(0,0,Screen.width+4, Screen.height), "", tutorialBG);
					guiColor = GUI.color;
					guiColor.a = 1;
					GUI.color = guiColor;
				}
				
				
				
				for(i = 0; i < guiList.Count; i++) {
					ClickDisplay cc = guiList[i] as ClickDisplay;
					cc.OnGUI();
				}
			}
		}
	}
	
	public virtual void Update()
	{
		if(!OptionsScript.open && !MessageDisplay.open)
		{
			if(ps.mode == "select") {
				// Adds elapsed seconds until the value reaches 1, so the backdrop fades in over
				// about one second. The last step can overshoot slightly.
				if(tbga < 1) {
					tbga += Time.deltaTime;
				}
				
				for(int i = 0; i < guiList.Count; i++) {
					ClickDisplay cc = guiList[i] as ClickDisplay;
					cc.Update();
				}
			}
		}
	}
	
	
}
