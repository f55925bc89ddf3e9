/*
 * Runs an in-game options overlay that a corner button toggles. Opening it freezes time, rebuilds
 * the list of labelled setting buttons and draws them over a full-screen background. Closing it
 * restores the earlier time scale. Tilt sensitivity, Y inversion, sound volume and music volume
 * live in static ints that other scripts share; Awake loads them from PlayerPrefs and each value
 * button's callback cycles one of them. Every change goes through setMenu, which refreshes the
 * value labels and writes all four settings back to PlayerPrefs.
 */
using UnityEngine;
using System.Collections;

public class OptionsScript : MonoBehaviour
{
		/// <summary>
		/// Static, so every instance and other scripts see the same overlay state;
		/// PlaneSelectScript, for example, skips its Update and OnGUI while this is true.
		/// </summary>
		public static bool open;
		public GUIStyle guiOptions;
		public GUIStyle guiClose;
		public GUIStyle guiBG;
		private float hscale;
		private float vscale;
		public static int tiltValue = 1;
		public static int soundValue = 1;
		public static int musicValue = 1;
		public static int invertValue = 0;
		public GUIStyle titleGUI;
		public GUIStyle titleSmallGUI;
		public GUIStyle switchGUI;
		public GUIStyle switchSmallGUI;
		public GUIStyle guiBack;
		public GUIStyle guiBackToMap;
		private float presslock = 0;
		private int soundSwitch;
		private int musicSwitch;
		private int sensSwitch;
		private int invertSwitch;
		private ClickDisplay optClick;
		public ArrayList guiList;
		private float pressLock = 0;
		private ClickDisplay tiltClick;
		private ClickDisplay invertClick;
		private ClickDisplay soundClick;
		private ClickDisplay musicClick;
		public bool isTitle;
		public ClickDisplay cc;
		
		/// <summary>
		/// Time scale saved when the overlay opens, so closing it returns the game to the speed it
		/// had rather than simply to 1.
		/// </summary>
		float oldTimeScale;
		
		public virtual void  Awake ()
		{
				tiltValue = PlayerPrefs.GetInt("tiltValue", 1);
				invertValue = PlayerPrefs.GetInt("invertValue", 0);
				// Unlike the static initializers, sound and music fall back to 2 here when nothing
				// is stored.
				soundValue = PlayerPrefs.GetInt("soundValue", 2);
				musicValue = PlayerPrefs.GetInt("musicValue", 2);

				// Ratios of the actual screen to the 1920 by 1280 layout that the positions below
				// are written in.
				this.hscale = Screen.width / 1920f;
				this.vscale = Screen.height / 1280f;
				
				// The corner toggle is kept outside guiList, so it exists and updates whether or
				// not the overlay is open.
				optClick = new ClickDisplay();
				optClick.width = 180.2f;
				optClick.height = 180.2f;
				optClick.guiStyle = guiOptions;
				optClick.xPos = 1782;
				optClick.yPos = 135;
				optClick.callback = this.showMenu;
				
				// Small-font mode swaps the title and switch styles before any drawing happens.
				if(PlanetScript.getUseSmallFonts()){
					titleGUI = titleSmallGUI;
					switchGUI = switchSmallGUI;
				
				}
				
				SoundManager.self.applyVolume();
		}
		
		/// <summary>
		/// Needs setupGUI to have created the four value buttons first. A value outside the handled
		/// range leaves its label unchanged. Example: soundValue 1 turns the sound label into LOW,
		/// and then all four values are saved.
		/// </summary>
		public virtual void  setMenu ()
		{
				if (tiltValue == 0) {
						tiltClick.str = "LOW";
				}
				if (tiltValue == 1) {
						tiltClick.str = "MEDIUM";
				}
				if (tiltValue == 2) {
						tiltClick.str = "HIGH";
				}
				if (invertValue == 0) {
						invertClick.str = "NO";
				}
				if (invertValue == 1) {
						invertClick.str = "YES";
				}
				if (soundValue == 0) {
						soundClick.str = "OFF";
				}
				if (soundValue == 1) {
						soundClick.str = "LOW";
				}
				if (soundValue == 2) {
						soundClick.str = "HIGH";
				}
				if (musicValue == 0) {
						musicClick.str = "OFF";
				}
				if (musicValue == 1) {
						musicClick.str = "LOW";
				}
				if (musicValue == 2) {
						musicClick.str = "HIGH";
				}
				PlayerPrefs.SetInt("tiltValue", tiltValue);
				PlayerPrefs.SetInt("invertValue", invertValue);
				PlayerPrefs.SetInt("soundValue", soundValue);
				PlayerPrefs.SetInt("musicValue", musicValue);
		}
		
		public virtual void closeOptions ()
		{
		}
		
		/// <summary>
		/// This is only reachable from the overlay, where open is true, so showMenu here closes it
		/// and restores the saved time scale before the planet scene loads.
		/// </summary>
		public virtual void backToMap ()
		{
				this.showMenu();
				System.GC.Collect();
				Application.LoadLevel("planet");
		}
		
		public virtual void setupGUI ()
		{
				// The list is rebuilt each time the overlay opens; the placeholder label texts are
				// replaced by the setMenu call at the end.
				guiList = new ArrayList();
				
				float xPos = 700;
				float xAlt = 1500;
				
				float yAlt = 0;
				
				// On the title screen every row shifts down 100 units, so the tilt row sits at 400
				// instead of 300.
				if(isTitle) yAlt = 100;
				
				// Each setting is a pair: a right-aligned caption at x 700 and a left-aligned
				// clickable value at x 1500 on the same row.
				ClickDisplay s = new ClickDisplay();
				s.width = 600;
				s.height = 128;
				s.xPos = xPos;
				s.yPos = 300+yAlt;
				s.guiStyle = FontHolder.self.GetSmallFont("r");
				s.outline = true;
				s.str = "TILT SENSITIVITY: ";
				guiList .Add (s);
				
				s = new ClickDisplay();
				s.width = 600;
				s.height = 128;
				s.xPos = xAlt;
				s.yPos = 300+yAlt;
				s.guiStyle = FontHolder.self.GetSmallFont("l");
				s.outline = true;
				s.str = "HIGH";
				tiltClick = s;
				s.callback = this.tiltCallback;
				guiList .Add (s);
				
				s = new ClickDisplay();
				s.width = 600;
				s.height = 128;
				s.xPos = xPos;
				s.yPos = 450+yAlt;
				s.guiStyle = FontHolder.self.GetSmallFont("r");
				s.outline = true;
				s.str = "FLIP Y-CONTROL: ";
				guiList .Add (s);
				
				s = new ClickDisplay();
				s.width = 600;
				s.height = 128;
				s.xPos = xAlt;
				s.yPos = 450+yAlt;
				s.guiStyle = FontHolder.self.GetSmallFont("l");
				s.outline = true;
				s.str = "NO";
				invertClick = s;
				s.callback = this.invertCallback;
				guiList .Add (s);
				
				s = new ClickDisplay();
				s.width = 600;
				s.height = 128;
				s.xPos = xPos;
				s.yPos = 600+yAlt;
				s.guiStyle = FontHolder.self.GetSmallFont("r");
				s.outline = true;
				s.str = "SOUND VOLUME: ";
				guiList .Add (s);
				
				s = new ClickDisplay();
				s.width = 600;
				s.height = 128;
				s.xPos = xAlt;
				s.yPos = 600+yAlt;
				s.guiStyle = FontHolder.self.GetSmallFont("l");
				s.outline = true;
				s.str = "NORMAL";
				soundClick = s;
				s.callback = this.soundCallback;
				guiList .Add (s);
				
				s = new ClickDisplay();
				s.width = 600;
				s.height = 128;
				s.xPos = xPos;
				s.yPos = 750+yAlt;
				s.guiStyle = FontHolder.self.GetSmallFont("r");
				s.outline = true;
				s.str = "MUSIC VOLUME: ";
				guiList .Add (s);
				
				s = new ClickDisplay();
				s.width = 600;
				s.height = 128;
				s.xPos = xAlt;
				s.yPos = 750+yAlt;
				s.guiStyle = FontHolder.self.GetSmallFont("l");
				s.outline = true;
				s.str = "NORMAL";
				s.callback = this.musicCallback;
				musicClick = s;
				guiList .Add (s);
				
				s = new ClickDisplay();
				s.width = 600;
				s.height = 128;
				s.xPos = xPos;
				s.yPos = 900+yAlt;
				s.guiStyle = FontHolder.self.GetSmallFont("r");
				s.outline = true;
				// The calibration row is left out of the title screen's list.
				if(isTitle){
					
				}else{
					s.str = "CALIBRATE CONTROLS: ";
					guiList .Add (s);
				}
				
				s = new ClickDisplay();
				s.width = 600;
				s.height = 128;
				s.xPos = xAlt;
				s.yPos = 900+yAlt;
				s.guiStyle = FontHolder.self.GetSmallFont("l");
				s.outline = true;
				if(isTitle){}else{
					s.str = "CALIBRATE";
					cc = s;
					guiList .Add (s);
				}
				// The callback is attached even in title mode, where this button is not added to
				// the list.
				s.callback = this.deletePlayerData;
				
				// The back button slides in from the right and closes the overlay through
				// showMenu.
				s = new ClickDisplay();
				s.width = 367.2f;
				s.height = 120f;
				s.xPos = 1686;
				s.yPos = 1170;
				s.guiStyle = guiBack;
				s.callback = this.showMenu;
				s.animateFromX = 2100;
				s.animateFromY = 1178;
				s.animateDuration = 1;
				s.animateType = 1;
				guiList .Add (s);
				
				// The return-to-map button slides in from the left and appears only outside the
				// title screen.
				if(!isTitle){
				s = new ClickDisplay();
				s.width = 660;
				s.height = 120f;
				s.xPos = 367;
				s.yPos = 1170;
				s.guiStyle = guiBackToMap;
				s.callback = this.backToMap;
				s.animateFromX = -500;
				s.animateFromY = 1178;
				s.animateDuration = 1;
				s.animateType = 1;
				guiList .Add (s);}

				setMenu ();
		}
		
		/// <summary>
		/// On the title screen this wipes every stored preference. In game it marks the calibrate
		/// button DONE and has the plane reset its controls, which relies on cc having been set by
		/// setupGUI.
		/// </summary>
		public virtual void deletePlayerData ()
		{
				if (isTitle) {
						PlayerPrefs.DeleteAll ();
				} else {
						cc.str = "DONE";
						PlaneScript.self.resetControls ();
				}
		}
		
		/// <summary>
		/// Cycles 0, 1, 2 and back to 0, then refreshes the labels and saves.
		/// </summary>
		public virtual void tiltCallback ()
		{
				if (tiltValue < 2) {
						tiltValue ++;
				} else {
						tiltValue = 0;
				}
				setMenu ();
		}
		
		/// <summary>
		/// Toggles between 0 and 1.
		/// </summary>
		public virtual void invertCallback ()
		{
				if (invertValue < 1) {
						invertValue ++;
				} else {
						invertValue = 0;
				}
				setMenu ();
		}
		
		/// <summary>
		/// The new volume is applied to the sound manager before setMenu stores it in PlayerPrefs.
		/// </summary>
		public virtual void musicCallback ()
		{
				if (musicValue < 2) {
						musicValue ++;
				} else {
						musicValue = 0;
				}
				SoundManager.self.applyVolume ();
				setMenu ();
		}
		
		public virtual void soundCallback ()
		{
				if (soundValue < 2) {
						soundValue ++;
				} else {
						soundValue = 0;
				}
				SoundManager.self.applyVolume ();
				setMenu ();
		}
		
		/// <summary>
		/// Nothing is drawn while the loading screen shows. When open, this draws a full-screen
		/// background 4 units wider than the screen, then every list entry. When closed, it draws
		/// only the corner button.
		/// </summary>
		public virtual void OnGUI ()
		{
				GUI.depth = 0;
				if(LoadingScript.self.show) return;
				if (open)
						GUI.Box (new Rect(0,0,Screen.width+4,Screen.height), "",guiBG);
						
				else
						optClick.OnGUI();
				
				if (!open) return;
				if (guiList != null) {
						for (int i = 0; i < guiList.Count; i++) {
								ClickDisplay c = guiList [i] as ClickDisplay;
								c.OnGUI ();
						}
				}
		}
		float bgAlpha;
		
		/// <summary>
		/// Opening saves and then zeroes Time.timeScale, resets the press lock and rebuilds the
		/// list; closing restores the saved scale. The corner button's style switches between the
		/// options and close images.
		/// </summary>
		public virtual void showMenu ()
		{
				print ("SHOT");
				if (open) {
						bgAlpha = 0;
						OptionsScript.open = false;
						Time.timeScale = oldTimeScale;
						optClick.guiStyle = guiOptions;
				} else {
						OptionsScript.open = true;
						oldTimeScale = Time.timeScale;
						Time.timeScale = 0;
						presslock = 0;
						this.setupGUI ();
						optClick.guiStyle = guiClose;
				}
		}
		
		/// <summary>
		/// The corner button updates every frame; the list entries and the press lock update only
		/// while the overlay is open.
		/// </summary>
		public virtual void Update ()
		{
				optClick.Update();
				
				if (!open) return;
				if (guiList != null) {
						for (int i = 0; i < guiList.Count; i++) {
								ClickDisplay c = guiList [i] as ClickDisplay;
								c.Update ();
						}
				}
				if (presslock > 0) {
						presslock -= Time.deltaTime;
				}
		}
}
