using System;
using System.Collections;
using UnityEngine;
using Object = UnityEngine.Object;

[Serializable]
public class PlaneGUIScript : MonoBehaviour
{
    public ArrayList stars;
    public GUIStyle starStyle;
    public GUIStyle starStyleSmall;
    public GameObject pfFollower;
    public PlaneScript ps;
    public ArrayList guiList;
    public GUIStyle guiCombo;
    public GUIStyle guiCombo_Lit;
    public GUIStyle guiScore;
    public GUIStyle guiScore_Lit;
    public GUIStyle guiNumbers;
    public GUIStyle guiNumbersSmall;
    private float comboGlow=1f;
    private float scoreGlow=1f;
    public GUIStyle guiReset;
    public float hscale;
    public float vscale;
    public ClickDisplay comboClick;
    public ClickDisplay fpsClick;
    public ClickDisplay milesClick;
    public ClickDisplay speedClick;
    public ClickDisplay scoreClick;
    private float fpsTimer;
    private int fpsCount;
    public bool beSmall;
    public float tutorialTimer;
    public int tutorialIndex;
    public TerrainScroll ts;
    public ClickDisplay popTextClick;
    public string popStr;
    public float sc;
    private int i;
    private ClickDisplay c;

    /// <summary>
    /// Builds the HUD displays and resets tutorial state. Score and combo go into guiList, which
    /// Update and OnGUI loop over. The fps and pop-text displays are kept only in their fields. The
    /// tutorial starts at index -1 with a 2-second timer, so the first advance shows step 0. It
    /// needs ps and FontHolder.self to be set before it runs.
    /// </summary>
    public virtual void setupGUI()
    {
        tutorialTimer=2f;
        tutorialIndex=-1;
        guiList=new ArrayList();
        print("CALLED");
        ClickDisplay gui1=new ClickDisplay();
        gui1.width=200f;
        gui1.height=100f;
        // beSmall, set in Awake when small fonts are in use, picks a tighter layout closer to the
        // corner.
        if(!beSmall) {gui1.xPos=250f;gui1.yPos=44f;}
        else {gui1.xPos=210f;gui1.yPos=39f;}
        gui1.zeroScale=true;
        gui1.guiStyle=FontHolder.self.GetMediumFont("l");
        gui1.outline=true;
        // Placeholder text; Update replaces it every frame with ps.score.
        gui1.str="34343";
        scoreClick=gui1;
        guiList.Add(gui1);
        gui1=new ClickDisplay();
        gui1.width=200f;
        gui1.height=100f;
        gui1.zeroScale=true;
        if(!beSmall) {gui1.xPos=270f;gui1.yPos=82f;}
        else {gui1.xPos=220f;gui1.yPos=63f;}
        gui1.guiStyle=FontHolder.self.GetMediumFont("l");
        gui1.outline=true;
        gui1.str="4";
        comboClick=gui1;
        guiList.Add(gui1);
        gui1=new ClickDisplay();
        gui1.width=500f;
        gui1.height=104f;
        gui1.xPos=290f;
        gui1.yPos=360f;
        gui1.guiStyle=FontHolder.self.GetMediumFont("l");
        gui1.outline=true;
        gui1.str="4";
        fpsClick=gui1;
        gui1=new ClickDisplay();
        gui1.width=1800f;
        gui1.height=204f;
        gui1.xPos=940f;
        gui1.yPos=1060f;
        gui1.guiStyle=FontHolder.self.GetSmallFont("c");
        gui1.outline=true;
        gui1.str="4";
        popTextClick=gui1;
        // Empty until popText is called, so nothing shows before the first tutorial step.
        popTextClick.str=string.Empty;
        if(ps.tutorial) ts.tutorialMode=0;
    }

    /// <summary>
    /// Moves to the next tutorial step, shows its message and sets how long that step lasts before
    /// Update advances again.
    /// </summary>
    public virtual void advaceTutorial()
    {
        tutorialTimer=3.0f;
        tutorialIndex=tutorialIndex+1;
        // Step 3 needs a combo of at least 6. Example: at index 2 with combo 4, the index goes to
        // 3 and is put back to 2, so the step-2 message is shown again with a 1-second timer.
        if(ps.combo<6 && tutorialIndex==3) tutorialIndex=2;
        if(tutorialIndex==0)
        {
            popText("THIS IS YOUR PLANE\nCONTROL IT BY TILTING YOUR DEVICE.");
            tutorialTimer=7f;
        }
        if(tutorialIndex==1)
        {
            popText("YOU CAN ADJUST SENSITIVITY AND OTHER SETTINGS\nIN THE OPTIONS MENU (UPPER RIGHT CORNER).");
            tutorialTimer=7f;
            ts.tutorialMode=1;
        }
        if(tutorialIndex==2)
        {
            tutorialTimer=1f;
            popText("COLLECT 5 STARS IN A ROW TO ADVANCE!\nNOTICE THE COMBO MULTIPLIER IN THE UPPER LEFT CORNER.");
        }
        if(tutorialIndex==3)
        {
            tutorialTimer=25f;
            popText("GREAT JOB!\nNOW LETS TRY TO AVOID A FEW OBSTACLES.");
            ts.tutorialMode=2;
        }
        if(tutorialIndex==4)
        {
            tutorialTimer=6f;
            popText("CONTRATULATIONS!\nYOU'VE COMPLETED THE TUTORIAL.");
        }
        if(tutorialIndex==5)
        {
            tutorialTimer=6f;
            popText("REMEMBER, YOU CAN UNLOCK NEW LEVELS,\nPLANES AND AREAS BY EARNING MEDALS.");
        }
        if(tutorialIndex==6)
        {
            tutorialTimer=4f;
            popText("GOOD LUCK AND HAPPY FLYING.");
        }
        // Past the last message, the tutorial is saved as done and the "planet" scene is loaded.
        if(tutorialIndex==7)
        {
            PlayerPrefs.SetInt("tutorial",1);
            Application.LoadLevel("planet");
        }
    }
    /// <summary>
    /// Resets popTextClick.ca to 0 and replaces the shown text only when str differs from popStr.
    /// </summary>
    public virtual void popText(string str)
    {
        popTextClick.ca=0;
        if(popStr!=str) popTextClick.str=str;
    }
    /// <summary>
    /// Picks small styles when small fonts are in use. It sets sc to 1.2 for screens taller than
    /// 440 px and to 0.6 otherwise, with small number styles. It computes scales against 1920x1280
    /// and then builds the HUD.
    /// </summary>
    public virtual void Awake()
    {
        if(PlanetScript.getUseSmallFonts())
        {
            starStyle=starStyleSmall;
            beSmall=true;
        }
        stars=new ArrayList();
        print(ps.hscale);
        // Example: a 720-px-high screen gives 720/440 ≈ 1.64 > 1, so sc is 1.2.
        if(Screen.height/440f>1) sc=1.2f; else
            {sc=0.6f;guiNumbers=guiNumbersSmall;}
        print("SC"+sc);
        hscale=Screen.width/1920f;
        vscale=Screen.height/1280f;
        setupGUI();
    }
    public virtual void Update()
    {
        // Returning here freezes the fps count, the glow fades and the tutorial timer while paused
        // or in options.
        if(ps.startPause || OptionsScript.open) return;
        fpsCount++;fpsTimer-=Time.deltaTime;
        // fpsTimer starts at 0, so the first frame posts "FPS 1". After that, one frame count is
        // posted about once a second.
        if(fpsTimer<0) {fpsClick.str="FPS "+fpsCount;fpsCount=0;fpsTimer=1;}
        if(comboGlow>0) comboGlow-=Time.deltaTime*2;
        if(scoreGlow>0) scoreGlow-=Time.deltaTime;
        scoreClick.str=""+ps.score;
        comboClick.str=""+ps.combo;
        if(guiList!=null)
                    for(i=0; i<guiList.Count; i++)
                    {
                        c=guiList[i] as ClickDisplay;
                        c.Update();
                    }
                if(ps.tutorial)
                {
                    // Holds miles at 0.1 during the first two tutorial messages.
                    if(tutorialIndex<2) ps.miles=0.1f;
                    // Step 2 waits on the combo reaching 6 instead of on the timer.
                    if(tutorialIndex==2)
                    {
                        if(ps.combo>=6) advaceTutorial();
                    }else{
                        tutorialTimer=tutorialTimer-Time.deltaTime;
                    if(tutorialTimer<0) advaceTutorial();
                    }
                    popTextClick.Update();
                }
    }
    public virtual void triggerComboGlow()
    {
        comboGlow=1f;
    }
    /// <summary>
    /// Draws the listed displays, the score panel and the fading combo highlight. Nothing is drawn
    /// while trophies or options are open, the game is over or the game is paused at start.
    /// </summary>
    public virtual void OnGUI()
    {
        if(TrophyScript.open || OptionsScript.open) return;
        if(ps.gameOver || ps.startPause) return;
        for(i=0; i<guiList.Count; i++)
        {
            c=guiList[i] as ClickDisplay;
            c.OnGUI();
        }
        Color curCol=GUI.color;
        curCol.a=1;
        GUI.color=curCol;
        // Overwrites the screen-based vscale from Awake with a fixed panel scale.
        if(!beSmall) vscale=0.45f; else vscale=0.3f;
        // At vscale 0.45 the panel is 144x72 pixels; at 0.3 it is 96x48.
        GUI.Box(new Rect(24,24,320*vscale,160*vscale),string.Empty,guiScore);
        if(comboGlow>0)
                {
                    curCol=GUI.color;
            // comboGlow falls from 1 at 2 per second, so the highlight fades out in about half a
            // second after triggerComboGlow.
            curCol.a=comboGlow;
            GUI.color=curCol;
                    GUI.Box(new Rect(24,24,320*vscale,160*vscale),string.Empty,guiCombo_Lit);
                    curCol=GUI.color;
            // Alpha is restored to 1 so later GUI drawing is not left faded.
            curCol.a=1;
            GUI.color=curCol;
                }
                if(ps.tutorial) popTextClick.OnGUI();
    }
    public virtual void Main()
    {
    }
}
