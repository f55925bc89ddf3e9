/*
 * Drives the plane selection screen. setupGUI spawns the chooser under the camera and builds the
 * text, lock, select and back displays. Horizontal drags step a wrapping plane index from 1 to 7,
 * and selectPlane stores that index in PlayerPrefs. Lock messages and names for each plane sit in
 * numbered string fields that are read and written by reflection. Update and OnGUI act only while
 * the planet script's mode is plane and the options overlay is closed.
 */
using UnityEngine;

public class PlaneSelectScript : MonoBehaviour
{
		public PlanetScript ps;
		public GUIStyle guiBack;
		public GUIStyle guiInstructions;
		public GUIStyle guiPlaneText;
		public ClickDisplay back;
		public ClickDisplay instructions;
		public bool open;
		public GameObject choosePlanePrefab;
		public GameObject choosePlane;
		public GameObject cam;
		public PlaneChooserScript planeChooserScript;
		public ClickDisplay planeTextClick;
		public ClickDisplay planeNameClick;
		public Color planeNameColor;
		public GUIStyle planeSelectGUI;
		public ClickDisplay planeSelectClick;
		public ClickDisplay planeLockClick;
		public GUIStyle guiLock;
		/// <summary>
		/// An empty string means unlocked and makes OnGUI show the select button. SELECTED hides
		/// both buttons. Any other text shows the lock image.
		/// </summary>
		public string lockText0 = "";
		public string lockText1 = "";
		public string lockText2 = "";
		public string lockText3 = "";
		public string lockText4 = "";
		public string lockText5 = "";
		public string lockText6 = "";
		public string lockText7 = "";

		public string nameText0 = "sdfsd";
		public string nameText1 = "sdfsd";
		public string nameText2 = "sdfsf";
		public string nameText3 = "sdfsdf";
		public string nameText4 = "sdfsdf";
		public string nameText5 = "sdfsdf";
		public string nameText6 = "sdfsdf";
		public string nameText7 = "sdfsdf";
		/// <summary>
		/// Stays -1 until a plane is picked in this session, so no earlier label gets cleared.
		/// </summary>
		private int lastSelInd = -1;
		public bool touchdown;
		public Vector2 touchdownSpot;
		public Vector2 lasttouchSpot;
		/// <summary>
		/// The current plane, kept between 1 and 7 by swipePreformed.
		/// </summary>
		private int ind = 1;
		
		
		/// <summary>
		/// Seconds after a swipe during which a release does not count as a tap.
		/// </summary>
		public float ignoreGUITimer;
		
		public virtual void  setupGUI ()
		{
				
				
				open = true;
				// Parented to the camera and then placed at world z -3.
				choosePlane = (GameObject)Object.Instantiate (choosePlanePrefab, new Vector3 (0, 0, 0), Quaternion.AngleAxis (0, Vector3.up));
				choosePlane.transform.parent = cam.transform;
				choosePlane.transform.position = new Vector3 (0, 0, -3);
				planeChooserScript = choosePlane.GetComponent("PlaneChooserScript") as PlaneChooserScript;
				
				planeChooserScript.selectPrefab(1);
				
				
				ClickDisplay c = new ClickDisplay ();
				c.width = 1212;
				c.height = 178f;
				c.xPos = 960;
				c.yPos = 1166;
				c.guiStyle = FontHolder.self.GetSmallFont("c");
				c.animate = true;
				c.animateFromX = 960;
				c.animateFromY = 1666;
				c.animateDuration = 1;
				c.animateType = 1;
				c.outline = true;
				c.str = "SWIPE TO CHOOSE\nUNLOCK PLANES BY COMPLETING GOALS";
				instructions = c;
				
				c = new ClickDisplay ();
				c.width = 1200;
				c.height = 528f;
				c.xPos = 960;
				c.yPos = 926;
				c.guiStyle = FontHolder.self.GetSmallFont("c");
				c.outline = true;
				c.str = "PLANE INFO: HERE U GO";
				c.color = Color.white;
				planeTextClick = c;
				
				c = new ClickDisplay ();
				c.width = 800f;
				c.height = 228f;
				c.xPos = 960;
				c.yPos = 826;
				c.guiStyle = FontHolder.self.GetMediumFont("c");
				c.outline = true;
				c.str = "PLANE INFO: HERE U GO";
				c.color = Color.white;
				planeNameClick = c;
				
				c = new ClickDisplay ();
				c.width = 367.2f;
				c.height = 120f;
				c.xPos = 1686;
				c.yPos = 1170;
				c.guiStyle = guiBack;
				c.animate = true;
				c.animateFromX = 2100;
				c.animateFromY = 1178;
				c.animateDuration = 1;
				c.animateType = 1;
				back = c;
				back.callback = this.goBack;
				
				c = new ClickDisplay ();
				c.width = 388.8f;
				c.height = 103.68f;
				c.xPos = 960;
				c.yPos = 926;
				c.guiStyle = planeSelectGUI;
				c.callback = this.selectPlane;
				c.animateFromX = -500;
				c.animateFromY = 1178;
				c.animateDuration = 1;
				c.animateType = 1;
				planeSelectClick = c;
				
				c = new ClickDisplay ();
				c.width = 512f;
				c.height = 512f;
				c.xPos = 960;
				c.yPos = 526;
				c.guiStyle = guiLock;
				c.str = "";
				c.color = Color.white;
				planeLockClick = c;
				
				// Stepping forward and then back lands on the same index and fills both labels.
				// Example: from ind 1, swipePreformed(1) wraps to 7 and swipePreformed(-1) wraps
				// back to 1.
				swipePreformed (1);
				swipePreformed (-1);
		}
		
		public virtual void  selectPlane ()
		{
				// Resets the previous choice's SELECTED mark to the empty unlocked text before
				// marking the new one.
				if(lastSelInd!=-1)	this.GetType().GetField("lockText"+lastSelInd).SetValue(this, "");
					SoundManager.self.playSound("MenuConfirm",0);

				PlayerPrefs.SetInt("planetype",ind);
				this.GetType().GetField("lockText"+ind).SetValue(this, "SELECTED");
			// The double swipe re-reads the label for the current index, so SELECTED appears at
			// once.
			swipePreformed(1);
			swipePreformed(-1);
				lastSelInd = ind;
		}
		
		public virtual void  Awake ()
		{
				// Checks plane indexes 0 to 7; a stored planelock value above 0 unlocks that plane
				// by emptying its lock text.
				for (int i = 0; i < 8; i++) {
						int lockt = PlayerPrefs.GetInt ("planelock" + i, 0);
						if (lockt > 0) {
								this.GetType ().GetField ("lockText" + i).SetValue (this, "");
								
						}
				

				
				}
		}
		
		public virtual void  goBack ()
		{
				// Destroying the chooser pairs with the Instantiate call in setupGUI, so each
				// opening creates a fresh one.
				open = false;
				Object.Destroy(choosePlane);
				ps.setLevel ();
		SoundManager.self.playSound("MenuBack",0);

		}
		
		public virtual void  select ()
		{
		}
		
		public virtual void  swipePreformed (int dir)
		{
				// The direction is flipped, so a positive dir steps the index back and a negative
				// dir steps it forward. Clearing touchdown makes one drag give one step.
				dir *= -1;
				touchdown = false;
				if (dir > 0) {
						ind ++;
						if (ind > 7) ind = 1;
				} else {
						ind --;
						if (ind < 1) ind = 7;
				}
				
				planeChooserScript.selectPrefab (ind);
				// Stops the release that ends this drag from also counting as a tap.
				ignoreGUITimer = 0.2f;
				
				
				
				planeTextClick.str = this.GetType ().GetField ("lockText" + ind).GetValue (this) as string;
				planeNameClick.str = this.GetType ().GetField ("nameText" + ind).GetValue (this) as string;
				
		}
		
		public virtual void Update ()
		{
				if(OptionsScript.open) return;
				// The timer counts down even when the mode check below returns early.
				if (ignoreGUITimer > 0) ignoreGUITimer -= Time.deltaTime;
				if (ps.mode != "plane") return;
				
				instructions.Update ();
				
				
				planeTextClick.Update ();
		
				planeNameClick.Update ();
				planeSelectClick.Update ();
				planeLockClick.Update ();
				back.Update ();
				float vscale = ps.vscale;

				if (Input.GetMouseButtonDown(0)) {
						
						// A press starts a drag only if it is more than 140 scaled units from both
						// the top and bottom edges, which keeps the button bars out of the swipe
						// area.
						if (Screen.height - Input.mousePosition.y > 140 * vscale)
						if (Screen.height - Input.mousePosition.y < Screen.height - (140 * vscale)) {
								touchdown = true;
								touchdownSpot = Input.mousePosition;
								lasttouchSpot = touchdownSpot;
						}
				}
				
				if (Input.GetMouseButtonUp(0)) {
					
						if (ignoreGUITimer <= 0)
						if (touchdown) {
								
								select ();
						}
						touchdown = false;
				}
				if (touchdown) {
						Vector2 tdif = (Vector2)Input.mousePosition - touchdownSpot;
						// Once the drag passes 40 pixels it fires one swipe; a leftward drag
						// passes -1, which moves to the next plane index.
						if (tdif.magnitude > 40) {
								if (tdif.x < 0) swipePreformed (-1);
								if (tdif.x >= 0) swipePreformed (1);
					SoundManager.self.playSound("MenuSwipe",0);
						}
				}
		}
		
		public virtual void OnGUI ()
		{
				if (ps.mode != "plane" || OptionsScript.open)
						return;
						
				planeNameClick.OnGUI ();
				
				planeTextClick.OnGUI ();
				
				instructions.OnGUI ();
				
				back.OnGUI ();
	
				// Unlocked planes get the select button, locked ones get the lock image, and the
				// selected one gets neither.
				if (planeTextClick.str == "")

						planeSelectClick.OnGUI ();
				else if (planeTextClick.str != "SELECTED")
						planeLockClick.OnGUI ();
						
		}
}
