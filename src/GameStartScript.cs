/*
 * Runs the pre-launch screen shown while the plane waits at the start. On the first paused frame,
 * Update calls setupGUI, which fills guiList with ClickDisplay elements: a tap prompt, the three
 * medal scores (left out in the tutorial), instructions and a leaderboard button. OnGUI draws
 * these elements over a full-screen background, and Update animates them. A tap more than 350
 * reference pixels below the top edge launches the game. Launch sets starting, which fades the
 * background out over half a second, while showError swaps the list for a single message until the
 * next click.
 */
using UnityEngine;
using System;
using System.Collections;

//<summary>
// Game Start script
//</summary>

[Serializable]
public class GameStartScript : MonoBehaviour {
    
    // Public declarations
    public PlaneScript ps;
    public GUIStyle guiLeaderboards;
    public GUIStyle guiOverlay;
    public GUIStyle guiBG;
    public GUIStyle guiInstructions;
    public GUIStyle guiTap;
    public GUIStyle guiTextSmall;
    public GUIStyle guiTextMed;
    public GUIStyle guiBronze;
    public GUIStyle guiSilver;
    public GUIStyle guiGold;
    /// <summary>
    /// Counts down from 1 to 0 on paused frames and goes back to 1 whenever the start pause is not
    /// active.
    /// </summary>
    public float fadeTimer;
    /// <summary>
    /// hscale and vscale are the screen size over the 1920 by 1280 reference layout, so a 960 by
    /// 640 screen gives 0.5 for both.
    /// </summary>
    public float hscale;
    public float vscale;
    /// <summary>
    /// Alpha of the closing fade, falling from 1 to 0 while starting and put back to 1 when the
    /// fade ends.
    /// </summary>
    private float startTimer;
    /// <summary>
    /// True during the half-second fade after launch, and it blocks both the normal overlay drawing
    /// and new launch taps.
    /// </summary>
    public bool starting;
    public GameObject bg;
    public ArrayList guiList;
    public Material startMaterial;
    /// <summary>
    /// Launch taps are ignored until this reaches zero, and since only Awake sets it, it delays the
    /// first pause only.
    /// </summary>
    public float wakeTimer;
    
    // Private declarations
    private bool bgShow;
    public ClickDisplay errorClick;
    /// <summary>
    /// While true, only errorClick is drawn and updated, and the next click clears it.
    /// </summary>
    private bool isError;
    
    // For loops
    private int i;
    
    // Others
    private bool lbPressed;
    private ClickDisplay c;

    /// <summary>
    /// Button hold time, set to 0.4 outside the start pause, counted down on paused frames and
    /// zeroed on any paused frame without a qualifying tap.
    /// </summary>
    public float btt;
    
    // Initialize floats
    public GameStartScript()
    {
        fadeTimer = 1f;
        // Starting at 1 makes the first launch fade begin fully opaque.
        startTimer = 1f;
        btt = 0.2f;
    }
    
    // Awake
    public virtual void Awake()
    {
        // Use small fonts
        if (PlanetScript.getUseSmallFonts()) { guiTextMed = guiTextSmall; }
        
        // Init scales
        hscale = Screen.width / 1920f;
        // Only vscale is used in this class, to scale the 350-pixel tap boundary in Update.
        vscale = Screen.height / 1280f;
        
        // Init wake timer
        wakeTimer = 0.3f;
    }
    
    // Setup GUI elements
    public virtual void setupGUI()
    {
        // Play sound
        SoundManager.self.playSoundPitch("PassBy2", 0.5f);
        
        // Initialize GUI array
        guiList = new ArrayList();
        
        // Tap to Start
        ClickDisplay tapUI;
        // One local is reused for every element, and each instance goes into guiList before the
        // variable is reassigned, so draw and update order follow add order.
        tapUI = new ClickDisplay();
        tapUI.width = 816f;
        tapUI.height = 144f;
        tapUI.xPos = 960f;
        tapUI.yPos = 950f;
        tapUI.animate = true;
        tapUI.delay = 1f;
        tapUI.animateFromX = 960f;
        // Slides up from below the screen in reference coordinates after a one-second delay.
        tapUI.animateFromY = 1890f;
        tapUI.animateDuration = 1f;
        tapUI.guiStyle = guiTap;
        tapUI.animateType = 1;
        tapUI.blink = true;
        
        guiList.Add(tapUI);
        
        // Add medals if not in tutorial
        if (!ps.tutorial) {
            // Bronze medal
            tapUI = new ClickDisplay();
            tapUI.width = 128f;
            tapUI.height = 128f;
            tapUI.xPos = 460f;
            tapUI.yPos = 600f;
            tapUI.animate = true;
            // Delays of 0.25, 0.55 and 0.85 seconds make bronze, silver and gold slide in from the
            // left one after another.
            tapUI.delay = 0.25f;
            tapUI.animateFromX = -200f;
            tapUI.animateFromY = 600f;
            tapUI.animateDuration = 1f;
            tapUI.guiStyle = guiBronze;
            tapUI.animateType = 1;
            
            guiList.Add(tapUI);
            
            // Bronze text
            tapUI = new ClickDisplay();
            tapUI.width = 512f;
            tapUI.height = 128f;
            tapUI.xPos = 460f;
            tapUI.yPos = 750f;
            tapUI.animate = true;
            tapUI.delay = 0.25f;
            tapUI.animateFromX = -200f;
            tapUI.animateFromY = 750f;
            tapUI.animateDuration = 1f;
            tapUI.guiStyle = FontHolder.self.GetMediumFont("c");
            // Threshold scaled by half the current difficulty: a bronzeAt of 1000 at difficulty 3
            // shows 1500, and prefixing string.Empty turns the number into text.
            tapUI.str = string.Empty +(PlanetScript.currentLevelScript.bronzeAt*(PlanetScript.currentDifficulty/2f));
            tapUI.outline = true;
            tapUI.animateType = 1;
            
            guiList.Add(tapUI);
            
            // Silver medal
            tapUI = new ClickDisplay();
            tapUI.delay = 0.55f;
            tapUI.width = 128f;
            tapUI.height = 128f;
            tapUI.xPos = 960f;
            tapUI.yPos = 600f;
            tapUI.animate = true;
            tapUI.animateFromX = -200f;
            tapUI.animateFromY = 600f;
            tapUI.animateDuration = 1f;
            tapUI.guiStyle = guiSilver;
            tapUI.animateType = 1;
            
            guiList.Add(tapUI);
            
            // Silver text
            tapUI = new ClickDisplay();
            tapUI.delay = 0.55f;
            tapUI.width = 512f;
            tapUI.height = 128f;
            tapUI.xPos = 960f;
            tapUI.yPos = 750f;
            tapUI.animate = true;
            tapUI.animateFromX = -200f;
            tapUI.animateFromY = 750f;
            tapUI.animateDuration = 1f;
            tapUI.guiStyle = FontHolder.self.GetMediumFont("c");
            // Same scaling as bronze, so a silverAt of 2000 at difficulty 4 shows 4000.
            tapUI.str = string.Empty+(PlanetScript.currentLevelScript.silverAt*(PlanetScript.currentDifficulty/2f));
            tapUI.outline = true;
            tapUI.animateType = 1;
            
            guiList.Add(tapUI);
            
            // Gold medal
            tapUI = new ClickDisplay();
            tapUI.delay = 0.85f;
            tapUI.width = 128f;
            tapUI.height = 128f;
            tapUI.xPos = 1460f;
            tapUI.yPos = 600f;
            tapUI.animate = true;
            tapUI.animateFromX = -200f;
            tapUI.animateFromY = 600f;
            tapUI.animateDuration = 1f;
            tapUI.guiStyle = guiGold;
            tapUI.animateType = 1;
            
            guiList.Add(tapUI);
            
            // Gold text
            tapUI = new ClickDisplay();
            tapUI.delay = 0.85f;
            tapUI.width = 512f;
            tapUI.height = 128f;
            tapUI.xPos = 1460f;
            tapUI.yPos = 750f;
            tapUI.animate = true;
            tapUI.animateFromX = -200f;
            tapUI.animateFromY = 750f;
            tapUI.animateDuration = 1f;
            tapUI.guiStyle = FontHolder.self.GetMediumFont("c");
            // Same scaling again, so at difficulty 2 the gold threshold shows unchanged.
            tapUI.str = string.Empty+(PlanetScript.currentLevelScript.goldAt*(PlanetScript.currentDifficulty/2f));
            tapUI.outline = true;
            tapUI.animateType = 1;
            
            guiList.Add(tapUI);
        }
        
        // Game Instructions
        tapUI = new ClickDisplay();
        tapUI.delay = 1f;
        tapUI.width = 1536f;
        tapUI.height = 606f;
        tapUI.xPos = 960f;
        tapUI.yPos = 380f;
        tapUI.animate = true;
        // Slides in from the right, starting at x 1960, after one second.
        tapUI.animateFromX = 1960f;
        tapUI.animateFromY = 380f;
        tapUI.animateDuration = 1f;
        tapUI.guiStyle = FontHolder.self.GetSmallFont("c");
        tapUI.outline = true;
        
        // Custom instructions for tutorial
        if (ps.tutorial) { 
            tapUI.str = "WELCOME TO THE TUTORIAL.\n\nHOLD YOUR DEVICE IN A COMFORTABLE POSITION IN FRONT OF YOU\n AND TAP THE SCREEN TO TAKE OFF!";
            // The tutorial text has no medal row beneath it, so it sits lower at 520 and starts
            // its slide at 512.
            tapUI.yPos = 520f;
            tapUI.animateFromY = 512f;
        }
        else { tapUI.str = "TILT DEVICE TO STEER\nGET MEDALS BY REACHING SCORES BELOW"; }
        
        tapUI.animateType = 1;
        
        guiList.Add(tapUI);
        
        // Leaderboards
        tapUI = new ClickDisplay();
        tapUI.width = 540f;
        tapUI.height = 120f;
        tapUI.xPos = 367f;
        tapUI.yPos = 134f;
        tapUI.guiStyle = guiLeaderboards;
        // A tap here runs openLeaderboards through the display callback, and its y of 134 lies
        // inside the top 350-pixel band where Update does not launch the game.
        tapUI.callback = openLeaderboards;
        tapUI.animate = true;
        tapUI.animateFromX = -500f;
        tapUI.animateFromY = 134f;
        tapUI.animateDuration = 1f;
        tapUI.animateType = 1;
        
        guiList.Add(tapUI);
    }
    
    // Display error message
    public virtual void showError(object str)
    {
        // Setting this makes OnGUI and Update handle only errorClick until the next click.
        isError = true;
        
        // A fresh display is built on every call, replacing any earlier error message.
        errorClick = new ClickDisplay();
        errorClick.width = 1000;
        errorClick.height = 320;
        errorClick.xPos = 960;
        errorClick.yPos = 690;
        errorClick.guiStyle = FontHolder.self.GetSmallFont("c");
        errorClick.animate = true;
        errorClick.animateFromX = 960;
        errorClick.animateFromY = 2300;
        errorClick.animateDuration = 1f;
        errorClick.animateType = 1;
        errorClick.outline = true;
        
        // A non-string argument throws InvalidCastException at this cast.
        errorClick.str = (string)str;
        errorClick.str = errorClick.str +"\n\n TAP TO CONTINUE";
    }
    
    // Open leaderboards
    public virtual void openLeaderboards()
    {
        string lbString = PlanetScript.currentLevelScript.lbPrefix;
        string diff = string.Empty;
        
        // Difficulty 1 to 4 picks a board suffix, so difficulty 3 turns a prefix of X into X_hard,
        // and any other value leaves the suffix empty and opens the bare prefix board.
        switch(PlaneScript.self.difficulty) {
            case 1:
                diff = "_easy";
                break;
            case 2:
                diff = "_medium";
                break;
            case 3:
                diff = "_hard";
                break;
            case 4:
                diff = "_insane";
                break;
        }
        
        OpenFeintManager.self.openBoard(lbString + diff);
    }
    
    // OnGUI
    public virtual void OnGUI()
    {
        // Show bg box
        if (ps.startPause && OptionsScript.open == false && Message.open == false && starting == false && guiList != null) {
            // Alpha is forced to 1 so the opaque background is not affected by a fade value left
            // in GUI.color.
            Color guiColor = GUI.color;
            guiColor.a = 1f;
            GUI.color = guiColor;
            GUI.Box(new Rect(0,0, Screen.width, Screen.height), string.Empty, guiBG);
            guiColor = GUI.color;
            guiColor.a = 1f;
            GUI.color = guiColor;
            
            // Show GUIs
            if (isError) {
                // The error message replaces the whole element list, not layered over it.
                errorClick.OnGUI();
            }
            else {
                for (i=0; i<guiList.Count; i++) {
                    c = guiList[i] as ClickDisplay;
                    c.OnGUI();
                }
            }
        }
        
        // Starting
        if (starting) {
            // The same background is redrawn with alpha equal to startTimer, fading from opaque to
            // clear as the timer drops.
            Color guiColor = GUI.color;
            guiColor.a = startTimer;
            GUI.color = guiColor;                
            GUI.Box(new Rect(0,0, Screen.width, Screen.height), string.Empty, guiBG);
            
            // Alpha is restored so any GUI drawn later in the frame is opaque.
            guiColor = GUI.color;
            guiColor.a = 1f;
            GUI.color = guiColor;
        }
    }
    
    // Update game timer
    public virtual void Update()
    {
        // Stop function
        if (OptionsScript.open) { return; }
        
        // Check if starting
        if (starting) {
            // Counting down at twice real time makes the fade from 1 to 0 take half a second, and
            // resetting to 1 readies the next launch.
            startTimer -= Time.deltaTime*2f;
            
            if (startTimer <= 0f) {
                startTimer = 1f;
                starting = false;
            }
        }
        
        // Check if pause
        if (!ps.startPause || Message.open) {
            // Outside the pause or under a message, both timers reset, so each new pause begins
            // with a fresh 0.4-second hold.
            btt = 0.4f;
            fadeTimer = 1f;
        }
        else {
            // Show background
            if (!bgShow && !starting) {
                // bgShow keeps setupGUI to one run per pause, and launch clears it so the next
                // pause rebuilds the list and replays its sound.
                bgShow = true;
                setupGUI();
            }
            
            // Check for error
            if (isError) {
                // Keeps the error message's slide-in animation running.
                errorClick.Update();
                
                // The dismissing click is handled only here, since the launch check sits in the
                // else branch, so the same click cannot also start the game.
                if (Input.GetMouseButtonDown(0)) { isError = false; }
            }
            else {
                // Decrease button timer
                if (btt > 0f) { btt -= Time.deltaTime;  }
                
                // Decrease wake timer
                if (wakeTimer > 0f) { wakeTimer -= Time.deltaTime;  }
                
                // Check for input
                if (Input.GetMouseButtonDown(0) && starting == false && (wakeTimer <= 0f)) {
                    
                    // Because any paused frame without a qualifying tap zeroes btt, the hold
                    // blocks only a press that arrives before such a frame.
                    if (btt <= 0f) {
                        // mousePosition y counts from the bottom, so this is the distance from the
                        // top edge, and on a 1280-high screen a tap must land more than 350 pixels
                        // down.
                        if ((Screen.height-Input.mousePosition.y) > 350f*vscale) { 
                            // Start game
                            starting = true;
                            // Clearing startPause hides the overlay, because OnGUI requires it.
                            ps.startPause = false;
                            
                            // Set far clipping plane
                            ps.cam.camera.farClipPlane = 45f;
                            
                            SoundManager.self.playTrack("Menu");
                            SoundManager.self.playSoundPitch("Launch", 2f);
                            
                            print ("STARTING GAME HERE");
                            
                            // Clearing bgShow makes the next start pause rebuild the overlay.
                            if (bgShow) { bgShow = false; }
                            
                            // Returning here skips the element updates for this frame.
                            return;
                        }
                    }
                }
                else {
                    // Also runs while starting or during the wake delay, so btt stays at zero
                    // then.
                    btt = 0f;
                }
                
                // Decrease fadeTimer
                if (fadeTimer > 0f) { 
                    fadeTimer -= Time.deltaTime;
                    // Clamped so the timer never goes below zero.
                    if (fadeTimer < 0f) { fadeTimer = 0f; }
                }
                
                // Show GUIs
                for (i=0; i<guiList.Count; i++) {
                    // Elements update only on paused, error-free frames, so their animations stop
                    // under options or a message.
                    c = guiList[i] as ClickDisplay;
                    c.Update();
                }
            }
        }
    }
}
