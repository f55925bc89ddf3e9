/*
 * Queues banner styles by name and slides them across the screen one at a time. show appends the
 * style for a known name, and an unknown name adds nothing. It starts the head of the queue at
 * once when no banner is closing. Update counts down the open, stay and close phases in order.
 * When all three end, it drops the shown style and starts the next one. OnGUI draws the current
 * style for whichever phase is active, sized by the plane's hscale and vscale.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class CalloutScript : MonoBehaviour {


		public GUIStyle guiLight;
		public GUIStyle guiStreak10;
		public GUIStyle guiStreak25;
		public GUIStyle guiStreak50;
		public GUIStyle guiStreak100;
		public GUIStyle guiStreak250;
		public GUIStyle guiStreak500;
		
		public GUIStyle guiBoost;
		public GUIStyle guiBomb;
		public GUIStyle guiSpace;
		public GUIStyle guiUnicorn;
		public GUIStyle guiMegastar;
		public GUIStyle guiMagnet;
		
		private GUIStyle cStyle;

		public ArrayList toDisplay;
		
		//show timings
		private float openTimer;
		private float stayTimer;
		private float closeTimer;
		
		public PlaneScript ps;
		
		private Rect rec;
		float off;
		
		public virtual void Awake () {
			
			toDisplay = new ArrayList();
			cStyle = guiStreak10;
		}
		
		public virtual void show (string nm) {
			
			SoundManager.self.playSoundPitch("Callout", 0);
			
			if (nm == "boost") toDisplay.Add(guiBoost);
			if (nm == "space") toDisplay.Add(guiSpace);
			if (nm == "unicorn") toDisplay.Add(guiUnicorn);
			if (nm == "megastar") toDisplay.Add(guiMegastar);
			if (nm == "magnet") toDisplay.Add(guiMagnet);
			if (nm == "bomb") toDisplay.Add(guiBomb);
			
			if (nm == "s10") toDisplay.Add(guiStreak10);
			if (nm == "s25") toDisplay.Add(guiStreak25);
			if (nm == "s50") toDisplay.Add(guiStreak50);
			if (nm == "s100") toDisplay.Add(guiStreak100);
			if (nm == "s250") toDisplay.Add(guiStreak250);
			if (nm == "s500") toDisplay.Add(guiStreak500);
			
			// When closeTimer is at or below zero no banner is running, so the head of the queue
			// is shown now. Otherwise the new style waits for Update to reach it.
			if (closeTimer <= 0) {
				cStyle = (GUIStyle)toDisplay[0];
				resetDisplayTimers();
			}
			
		}
		
		public virtual void OnGUI () {
			off = 0;
			if (openTimer > 0){
				// The banner slides in from the left. openTimer 1 gives off = -524, 0.25 gives
				// -262, and it reaches 0 as the timer runs out.
				off =  -524 * Mathf.Sqrt(openTimer);
				rec = new Rect(off , 1080 *ps.vscale,1024 * ps.hscale*0.75f, 256 * ps.vscale*0.75f);
				GUI.Box(rec, string.Empty, cStyle);
			}
			//fully open,pause
			else if (stayTimer > 0){
				// off was reset to 0 above, so during the stay phase the banner rests fully in
				// place.
				rec = new Rect(off , 1080 *ps.vscale,1024 * ps.hscale*0.75f, 256 * ps.vscale*0.75f);
				GUI.Box(rec, string.Empty, cStyle);
				
				Color guiColor = GUI.color;
				guiColor.a = (stayTimer-1) * 2;
				GUI.color = guiColor;
				guiColor = GUI.color;
				guiColor.a = 1;
				GUI.color = guiColor;
			}
			else if (closeTimer > 0){
				// The banner slides out to the left. closeTimer 1 gives off = 0, 0.5 gives -512,
				// and it reaches -1024 at 0.
				off =  -1024 * (1-closeTimer);
				rec = new Rect(off , 1080 *ps.vscale,1024 * ps.hscale*0.75f, 256 * ps.vscale*0.75f);
				GUI.Box(rec, string.Empty, cStyle);
			}
		}
		
		public virtual void resetDisplayTimers(){
			openTimer = 1;
			stayTimer = 1.5f;
			closeTimer = 1;
		}
		
		public virtual void Update () {
			
			// Only one phase counts down per frame. Opening takes 0.5 s at double speed, staying
			// 1.5 s and closing 1 s.
			if (openTimer > 0) openTimer -= Time.deltaTime*2;
			else if (stayTimer > 0) stayTimer -= Time.deltaTime;
			else if (closeTimer > 0) closeTimer -= Time.deltaTime;
			
			
			else if (toDisplay.Count > 0) {
				print("PRECALLOUT "+toDisplay.Count);
				// The shown style stays first in the queue until it has closed; Remove drops it.
				toDisplay.Remove(cStyle);
				print("POSTCALLOU "+toDisplay.Count);
				// Timers restart only if something is queued. Otherwise closeTimer stays at or
				// below zero, so the next show call starts its banner at once.
				if (toDisplay.Count > 0)
				{
					cStyle = (GUIStyle)toDisplay[0];
					resetDisplayTimers();
				}
				
			}
		}
	
}
