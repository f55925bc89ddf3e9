/*
 * Runs the end-of-run results panel. showGUI with a true flag records the medal and the message
 * queue, reads the stored high score and calls setupGUI, which rebuilds guiList with ClickDisplay
 * items for the medal, stats, navigation and social buttons. While showPanel is set, Update and
 * OnGUI follow one priority order: an error box first, then queued messages one per tap, then a
 * post-confirmation text, and only then the main panel. On the main panel, score and miles count
 * up over about two seconds. Button callbacks open leaderboards, the rating page or social
 * posting, return to the menu scene, or restart.
 */
using UnityEngine;
using System;
using System.Collections;

[Serializable]
public class GameOverScript : MonoBehaviour
{
    float rrt = 2.0f;
    public GUIStyle guiHeyZap;
    public GUIStyle guiLeaderboards;
    public GUIStyle textMiddleGUI;
    public GUIStyle textMiddleSmallGUI;
    public PlaneScript ps;
    public GUIStyle paperStyle;
    public GUIStyle textFontLarge;
    public GUIStyle textFontMed;
    public GUIStyle textFontSmall;
    public GUIStyle textStyle;
    public GUIStyle textStyleSmall;
    public GUIStyle textStyleRight;
    public GUIStyle textStyleSmallRight;
    int displayScore;
    int displayMiles;
    int displayHighestCombo;
    /// <summary>
    /// High score for the current level and difficulty, read from PlayerPrefs in showGUI and shown
    /// unchanged by highScoreClick.
    /// </summary>
    int displayHighScore;
    public GUIStyle medalGUInone;
    public GUIStyle medalGUIbronze;
    public GUIStyle medalGUIsilver;
    public GUIStyle medalGUIgold;
    /// <summary>
    /// Gates both OnGUI and Update; showGUI sets it from its show flag as its last step.
    /// </summary>
    bool showPanel;
    /// <summary>
    /// Count-up progress from 0 to 1; Update adds deltaTime/2 per frame, so the count-up takes
    /// about two seconds.
    /// </summary>
    float showTimer;
    /// <summary>
    /// Read as 0 none, 1 bronze, 2 silver, 3 gold by setupGUI, checkIn, getSocialPost and Update;
    /// any other value matches no branch.
    /// </summary>
    int medal;
    public GUIStyle guiOverlay;
    public GUIStyle guiRestart;
    public GUIStyle guiMap;
    public GUIStyle guiTrophy;
    public GUIStyle guiWonNothing;
    public GUIStyle guiWonBronze;
    public GUIStyle guiWonSilver;
    public GUIStyle guiWonGold;
    public GUIStyle guiNewTrophy;
    public ArrayList newTrophyList;
    public GameObject bg;
    public bool showBg;
    /// <summary>
    /// Items of the main panel, drawn by OnGUI and advanced by Update in the order they were added.
    /// Several items kept in their own fields are not in this list.
    /// </summary>
    public ArrayList guiList;
    public ClickDisplay highScoreClick;
    public ClickDisplay milesClick;
    public ClickDisplay scoreClick;
    ClickDisplay c;
    public Material gameOverMaterial;
    /// <summary>
    /// Holds the caller's own list, not a copy; index 0 is the message on screen, and a tap removes
    /// it.
    /// </summary>
    public ArrayList messageQueue;
    public ClickDisplay messageClick;
    public ClickDisplay messageIconClick;
    /// <summary>
    /// Cooldown between taps that dismiss queued messages; set to 0.3 s on each dismissal and
    /// counted down only while messages remain.
    /// </summary>
    public float tapTimer;
    public GUIStyle guiBG;
    public GUIStyle guiBGUnlock;
    /// <summary>
    /// Background alpha. showGUI sets it to -2, and OnGUI adds deltaTime*4 per call until it
    /// reaches 1, so it needs 0.75 s of accumulated deltaTime.
    /// </summary>
    float bgAlpha;
    /// <summary>
    /// Makes the medal sound play once per showGUI: cleared there and set by Update on the first
    /// frame of the main panel.
    /// </summary>
    public bool playedChime;
    public ClickDisplay rankClick;
    /// <summary>
    /// Leaderboard suffix for difficulty 1 to 4; any other difficulty leaves it empty.
    /// </summary>
    public string pf;
    public bool showPostMessage;
    public ClickDisplay postClick;
    public ClickDisplay fbClick;
    public ClickDisplay twClick;
    FacebookAndroidEventListener socialListenerFacebook;
    TwitterAndroidEventListener socialListenerTwitter;
    FacebookAndroidManager socialManagerFacebook;
    TwitterAndroidManager socialManagerTwitter;
    bool lbPressed;
    string checkinStr = "Cleared for takeoff!";
    /// <summary>
    /// Set in Awake: hscale and vscale map the 1920x1280 layout onto the screen, and sc depends on
    /// screen height.
    /// </summary>
    public float vscale, hscale, sc;
    /// <summary>
    /// showGUI sets it to 100, and Update lowers it by 100 per second until it clamps at 0, about
    /// one second later.
    /// </summary>
    public float offset = 100;
    /// <summary>
    /// Grows by 4 per second in Update while the main panel shows.
    /// </summary>
    public float phas;
    public int i;
    public Message mess;
    public ClickDisplay errorClick;
    /// <summary>
    /// While set, showError's box replaces every other layer in both OnGUI and Update.
    /// </summary>
    bool isError;
    /// <summary>
    /// popPostMessage shows the Twitter listener's status for "twitter" and the Facebook listener's
    /// status for any other value.
    /// </summary>
    public string socialPostType = "";
    /// <summary>
    /// Opens or closes the panel. show is cast straight to bool, so it must be a boxed bool or the
    /// cast throws. On open it resets per-run state, stops the music track, copies the medal and
    /// queue, and calls setupGUI last so the rebuilt items see the new medal.
    /// </summary>
    public void showGUI(object show, int imedal, ArrayList trophyList, ArrayList messageQueuei)
    {
        pf = string.Empty;
        if (PlaneScript.self.difficulty == 1)
            pf = "_easy";
        if (PlaneScript.self.difficulty == 2)
            pf = "_medium";
        if (PlaneScript.self.difficulty == 3)
            pf = "_hard";
        if (PlaneScript.self.difficulty == 4)
            pf = "_insane";
        print("GO: " + PlanetScript.currentLevelScript.lbPrefix + string.Empty + pf);
        // pf is computed on both paths, but the rest of the per-run state is reset only on open.
        if ((bool)show)
        {
            playedChime = false;
            messageQueue = messageQueuei;
            // Starting below zero keeps the background invisible for the first 0.5 s of
            // accumulated time.
            bgAlpha = -2;
            SoundManager.self.stopTrack();
            if (trophyList.Count == 0)
            {
                newTrophyList = null;
            }
            else
            {
                newTrophyList = null;
            }
            offset = 100;
            medal = imedal;
            string levelName = PlanetScript.currentLevelScript.levelName;
            int difficulty = PlanetScript.currentDifficulty;
            // The key joins "hs_", the level name and the difficulty number; for example level "A"
            // at difficulty 2 reads "hs_A2", defaulting to 0.
            displayHighScore = PlayerPrefs.GetInt("hs_" + levelName + difficulty, 0);
            print("HEY" + difficulty + " " + displayHighScore);
            showTimer = 0;
            displayScore = 0;
            displayMiles = 0;
            setupGUI();
        }
        else
        {
            newTrophyList = null;
        }
        showPanel = (bool)show;
    }

    /// <summary>
    /// Rebuilds guiList from scratch, so repeated calls do not duplicate items. Positions use the
    /// same 1920x1280 reference that Awake divides by. The order of the Add calls is the drawing
    /// order in OnGUI and the update order in Update.
    /// </summary>
    public void setupGUI()
    {

        guiList = new ArrayList();

        print("CALLED");

        ClickDisplay cd = new ClickDisplay();
        cd.width = 200f;
        cd.height = 200f;
        cd.xPos = 960;
        cd.yPos = 340f;
        cd.animate = true;
        cd.delay = 0.24f;
        cd.animateFromX = 960f;
        cd.animateFromY = -890f;
        cd.animateDuration = 1f;
        cd.animateType = 1;
        cd.pulse = true;

        // The medal picks the icon style; a value outside 0 to 3 leaves the item's default style.
        if (medal == 0)
            cd.guiStyle = medalGUInone;
        else if (medal == 1)
            cd.guiStyle = medalGUIbronze;
        else if (medal == 2)
            cd.guiStyle = medalGUIsilver;
        else if (medal == 3)
            cd.guiStyle = medalGUIgold;

        guiList.Add(cd);

        cd = new ClickDisplay();
        cd.width = 504f;
        cd.height = 120f;
        cd.xPos = 960;
        cd.yPos = 550f;
        cd.animate = true;
        cd.delay = 0;
        cd.animateFromX = 960f;
        cd.animateFromY = -890f;
        cd.animateDuration = 1f;
        cd.animateType = 1;
        cd.blink = true;

        if (medal == 0)
            cd.guiStyle = guiWonNothing;
        else if (medal == 1)
            cd.guiStyle = guiWonBronze;
        else if (medal == 2)
            cd.guiStyle = guiWonSilver;
        else if (medal == 3)
            cd.guiStyle = guiWonGold;

        guiList.Add(cd);

        // off moves the bottom buttons and the three stats rows down 30 units.
        float off = 30;

        cd = new ClickDisplay();
        cd.width = 690;
        cd.height = 128;
        cd.xPos = 460f;
        cd.yPos = 1150f + off;
        cd.animate = true;
        cd.delay = 1.5f;
        cd.animateFromX = 460f;
        cd.animateFromY = 1450f + off;
        cd.animateDuration = 1f;
        cd.animateType = 1;
        cd.callback = new CompilerGenerated.Callback(gotoMenu);
        cd.guiStyle = guiMap;
        guiList.Add(cd);

        cd = new ClickDisplay();
        cd.width = 690;
        cd.height = 128;
        cd.xPos = 1460f;
        cd.yPos = 1150f + off;
        cd.animate = true;
        cd.delay = 1.5f;
        cd.animateFromX = 1460f;
        cd.animateFromY = 1450f + off;
        cd.animateDuration = 1f;
        cd.animateType = 1;
        cd.callback = new CompilerGenerated.Callback(ps.reset);
        cd.guiStyle = guiRestart;
        guiList.Add(cd);



        cd = new ClickDisplay();
        cd.width = 300;
        cd.height = 128;
        cd.xPos = 960f;
        cd.yPos = 1150f;
        cd.delay = 0.5f;
        cd.animate = true;
        cd.animateFromX = 960f;
        cd.animateFromY = 1450f + off;
        cd.animateDuration = 1f;
        cd.guiStyle = guiHeyZap;
        cd.callback = new CompilerGenerated.Callback(checkIn);
        cd.animateType = 1;

        // Left column labels; their delays of 0.5, 0.75 and 1.0 s stagger the rows.
        cd = new ClickDisplay();
        cd.width = 512;
        cd.height = 128;
        cd.xPos = 660f;
        cd.yPos = 690 + off;
        cd.animate = true;
        cd.delay = 0.5f;
        cd.animateFromX = -260f;
        cd.animateFromY = 700 + off;
        cd.animateDuration = 1f;
        cd.animateType = 1;
        cd.guiStyle = FontHolder.self.GetSmallFont("r");
        cd.color = Color.white;
        // Color channels are on a 0..1 scale, so the 0..255 values are divided by 255.
        cd.color.r = 251 / 255f;
        cd.color.g = 189 / 255f;
        cd.color.b = 0;
        cd.outline = true;
        cd.str = "HI SCORE";



        guiList.Add(cd);
        cd = new ClickDisplay();
        cd.width = 512;
        cd.height = 128;
        cd.xPos = 660f;
        cd.yPos = 785 + off;
        cd.animate = true;
        cd.delay = 0.75f;
        cd.animateFromX = -260f;
        cd.animateFromY = 785 + off;
        cd.animateDuration = 1f;
        cd.animateType = 1;
        cd.guiStyle = FontHolder.self.GetSmallFont("r");
        cd.color = Color.white;
        cd.color.r = 251 / 255f;
        cd.color.g = 189 / 255f;
        cd.color.b = 0;
        cd.outline = true;
        cd.str = "MILES";

        guiList.Add(cd);
        cd = new ClickDisplay();
        cd.width = 512;
        cd.height = 148;
        cd.xPos = 660f;
        cd.yPos = 916 + off;
        cd.animate = true;
        cd.delay = 1f;
        cd.animateFromX = -260f;
        cd.animateFromY = 916 + off;
        cd.animateDuration = 1f;
        cd.animateType = 1;
        cd.guiStyle = FontHolder.self.GetLargeFont("r");
        cd.color = Color.white;
        cd.color.r = 255;
        cd.color.g = 228 / 255f;
        cd.color.b = 0;
        cd.outline = true;
        cd.str = "SCORE";

        guiList.Add(cd);
        // Right column values. They are kept in fields because Update rewrites their str every
        // frame, so the initial strings are replaced on the first main-panel frame.
        cd = new ClickDisplay();
        cd.width = 512;
        cd.height = 128;
        cd.xPos = 1260f;
        cd.yPos = 690 + off;
        cd.animate = true;
        cd.delay = 0.5f;
        cd.animateFromX = 2260f;
        cd.animateFromY = 700 + off;
        cd.animateDuration = 1f;
        cd.animateType = 1;
        cd.outline = true;
        cd.guiStyle = FontHolder.self.GetSmallFont("l");
        cd.color = Color.white;
        cd.str = "24055";
        highScoreClick = cd;


        guiList.Add(cd);
        cd = new ClickDisplay();
        cd.width = 512;
        cd.height = 128;
        cd.xPos = 1260f;
        cd.yPos = 785 + off;
        cd.animate = true;
        cd.delay = 0.75f;
        cd.animateFromX = 2260f;
        cd.animateFromY = 785 + off;
        cd.animateDuration = 1f;
        cd.animateType = 1;
        cd.outline = true;
        cd.guiStyle = FontHolder.self.GetSmallFont("l");
        cd.color = Color.white;
        cd.str = "74";
        milesClick = cd;

        guiList.Add(cd);
        cd = new ClickDisplay();
        cd.width = 512;
        cd.height = 148;
        cd.xPos = 1260f;
        cd.yPos = 916 + off;
        cd.animate = true;
        cd.delay = 1f;
        cd.animateFromX = -260f;
        cd.animateFromY = 916 + off;
        cd.animateDuration = 1f;
        cd.animateType = 1;
        cd.outline = true;
        cd.guiStyle = FontHolder.self.GetLargeFont("l");
        cd.color = Color.white;
        scoreClick = cd;
        cd.str = "7344";

        guiList.Add(cd);
        // Kept only in messageClick; OnGUI overwrites its text with the head message's str before
        // each draw.
        cd = new ClickDisplay();
        cd.width = 1012;
        cd.height = 528;
        cd.xPos = 960;
        cd.yPos = 780;
        cd.animate = true;
        cd.delay = 0;
        cd.animateFromX = 960;
        cd.animateFromY = -200f;
        cd.animateDuration = 1f;
        cd.animateType = 1;
        cd.outline = true;
        cd.guiStyle = FontHolder.self.GetSmallFont("c");
        cd.color = Color.white;
        cd.str = "BLAHHBLAHH";
        messageClick = cd;

        // Its style is replaced in OnGUI by the head message's guiStyle, so textMiddleGUI is only
        // its initial style.
        cd = new ClickDisplay();
        cd.width = 256;
        cd.height = 256;
        cd.xPos = 960;
        cd.yPos = 390;
        cd.animate = true;
        cd.delay = 0;
        cd.animateFromX = 960;
        cd.animateFromY = -200f;
        cd.animateDuration = 1f;
        cd.animateType = 1;
        cd.outline = true;
        cd.guiStyle = textMiddleGUI;
        cd.color = Color.white;
        messageIconClick = cd;

        cd = new ClickDisplay();
        cd.width = 540f;
        cd.height = 120f;
        cd.xPos = 367f;
        cd.yPos = 134;
        cd.guiStyle = guiLeaderboards;
        cd.callback = new CompilerGenerated.Callback(openLeaderboards);
        cd.animate = true;
        cd.animateFromX = -500f;
        cd.animateFromY = 134;
        cd.animateDuration = 1f;
        cd.animateType = 1;
        guiList.Add(cd);

        // Text item under the leaderboards button at y 234, starting with an empty string.
        cd = new ClickDisplay();
        cd.width = 540f;
        cd.height = 120f;
        cd.xPos = 367f;
        cd.yPos = 234;
        cd.outline = true;
        cd.guiStyle = FontHolder.self.GetSmallFont("c");
        cd.color.r = 0.5f;
        cd.color.g = 0.8f;
        cd.color.b = 1;
        cd.animate = true;
        cd.animateFromX = -500f;
        cd.animateFromY = 234;
        cd.animateDuration = 1f;
        cd.animateType = 1;
        cd.str = string.Empty;
        rankClick = cd;

        // miny moves the social column down 175 units when the rating button takes the top slot.
        float miny = 125;  // Without rating button

        // The rating button appears only when the "rated" flag is unset and the score exceeds 750;
        // postRating sets that flag.
        if (PlayerPrefs.GetInt("rated", 0) == 0 && PlaneScript.self.score > 750)
        {
            miny = 300; // with rating button

            cd = new ClickDisplay();
            cd.width = 180.2f;
            cd.height = 180.2f;
            cd.xPos = 1780f;
            cd.yPos = 50 + miny;
            cd.guiStyle = PlanetScript.self.guiRateUs;
            cd.callback = new CompilerGenerated.Callback(postRating);
            cd.animate = true;
            cd.animateFromX = 2500;
            cd.animateFromY = 200 + miny;
            cd.animateDuration = 1f;
            cd.animateType = 1;
            cd.delay = 0.25f;
            guiList.Add(cd);
        }



        // Social buttons stack below miny at offsets 230, 410 and 560.
        cd = new ClickDisplay();
        cd.width = 180.2f;
        cd.height = 180.2f;
        cd.xPos = 1780f;
        cd.yPos = 230 + miny;
        cd.guiStyle = PlanetScript.self.guiFacebook;
        cd.callback = new CompilerGenerated.Callback(postFacebookStatus);
        cd.animate = true;
        cd.animateFromX = 2500;
        cd.animateFromY = 200 + miny;
        cd.animateDuration = 1f;
        cd.animateType = 1;
        cd.delay = 0.25f;
        fbClick = cd;
        guiList.Add(cd);

        cd = new ClickDisplay();
        cd.width = 180.2f;
        cd.height = 180.2f;
        cd.xPos = 1780f;
        cd.yPos = 410 + miny;
        cd.guiStyle = PlanetScript.self.guiTwitter;
        cd.callback = new CompilerGenerated.Callback(postTwitterStatus);
        cd.animate = true;
        cd.animateFromX = 2500;
        cd.animateFromY = 350 + miny;
        cd.animateDuration = 1f;
        cd.animateType = 1;
        cd.delay = 0.5f;
        twClick = cd;

        cd = new ClickDisplay();
        cd.width = 120;
        cd.height = 120;
        cd.xPos = 1780f;
        cd.yPos = 560 + miny;
        cd.guiStyle = PlanetScript.self.guiHeyzap;
        cd.callback = new CompilerGenerated.Callback(postToHeyzap);
        cd.animate = true;
        cd.animateFromX = 2500;
        cd.animateFromY = 500 + miny;
        cd.animateDuration = 1f;
        cd.animateType = 1;
        cd.delay = 0.75f;

        // Confirmation box for popPostMessage. showPostMessage is cleared here, so a rebuilt panel
        // never starts on a leftover confirmation.
        cd = new ClickDisplay();
        cd.width = 1000;
        cd.height = 320;
        cd.xPos = 960;
        cd.yPos = 690;
        cd.guiStyle = FontHolder.self.GetSmallFont("c");
        cd.animate = true;
        cd.animateFromX = 960;
        cd.animateFromY = 2300;
        cd.animateDuration = 1f;
        cd.animateType = 1;
        cd.outline = true;
        showPostMessage = false;
        postClick = cd;
        postClick.str = string.Empty;
    }

    /// <summary>
    /// Opens the store page, then stores rated=1 so later setupGUI calls leave out the rating
    /// button.
    /// </summary>
    public void postRating()
    {
        Application.OpenURL("market://details?id=com.renvevo.mypaperplaneplanet");

        PlayerPrefs.SetInt("rated", 1);
    }

    public void postToHeyzap()
    {
        checkIn();
    }

    /// <summary>
    /// Board id is the level's lbPrefix plus the difficulty suffix; for example prefix "lvl" at
    /// difficulty 3 opens "lvl_hard", and a difficulty outside 1 to 4 uses the bare prefix.
    /// </summary>
    public void openLeaderboards()
    {
        string prefix = PlanetScript.currentLevelScript.lbPrefix;
        string df = string.Empty;
        if (PlaneScript.self.difficulty == 1)
            df = "_easy";
        if (PlaneScript.self.difficulty == 2)
            df = "_medium";
        if (PlaneScript.self.difficulty == 3)
            df = "_hard";
        if (PlaneScript.self.difficulty == 4)
            df = "_insane";
        OpenFeintManager.self.openBoard(prefix + df);
    }

    /// <summary>
    /// Builds checkinStr from ps.score, the level name, the difficulty word and the medal; for
    /// example 500 points on level "A" at difficulty 4 with gold gives "Just scored 500 points on A
    /// INSANE !GOLD MEDAL!".
    /// </summary>
    public void checkIn()
    {
        checkinStr = "Just scored " + ps.score + " points on ";
        string s = PlanetScript.currentLevelScript.levelName;


        checkinStr += s;

        if (PlanetScript.currentDifficulty == 1)
            checkinStr += " EASY";
        if (PlanetScript.currentDifficulty == 2)
            checkinStr += " MEDIUM";
        if (PlanetScript.currentDifficulty == 3)
            checkinStr += " HARD";
        if (PlanetScript.currentDifficulty == 4)
            checkinStr += " INSANE";

        if (medal == 1)
            checkinStr += " !BRONZE MEDAL!";

        if (medal == 2)
            checkinStr += " !SILVER MEDAL!";

        if (medal == 3)
            checkinStr += " !GOLD MEDAL!";
    }

    /// <summary>
    /// Shows the loading overlay, forces a full garbage collection, then loads the "planet" scene.
    /// </summary>
    public void gotoMenu()
    {
        LoadingScript.showLoad();
        System.GC.Collect();
        Application.LoadLevel("planet");
    }

    /// <summary>
    /// Opens a Facebook page through Application.OpenURL; it does not call getSocialPost.
    /// </summary>
    public void postFacebookStatus()
    {
        Application.OpenURL("http://www.facebook.com/renvevo");
    }

    /// <summary>
    /// Sets the shared status text first, then either calls the listener's loginDidSucceedEvent
    /// directly when already logged in, or logs out and shows the login dialog. Afterwards the
    /// button switches to its posted style with a null callback, so it stays inactive until
    /// setupGUI rebuilds it.
    /// </summary>
    public void postTwitterStatus()
    {

        getSocialPost();
        if (TwitterAndroid.isLoggedIn())
        {
            Debug.Log(">POSTING TO Twitter");
            this.socialListenerTwitter.loginDidSucceedEvent("Yea!");
        }
        else
        {
            Debug.Log(">LOGGING IN TO FACEBOOK");
            TwitterAndroid.logout();
            TwitterAndroid.showLoginDialog();
        }

        twClick.guiStyle = PlanetScript.self.guiTwitterPosted;
        twClick.callback = null;
    }

    public void getSocialPost()
    {

        var str = "I just got " + PlaneScript.self.score + " points on " + PlanetScript.currentLevelScript.levelName;

        if (PlanetScript.currentDifficulty == 1)
            str += " EASY";
        if (PlanetScript.currentDifficulty == 2)
            str += " MEDIUM";
        if (PlanetScript.currentDifficulty == 3)
            str += " HARD";
        if (PlanetScript.currentDifficulty == 4)
            str += " INSANE";

        if (medal == 1)
            str += " (BRONZE MEDAL!)";

        if (medal == 2)
            str += " (SILVER MEDAL!)";

        if (medal == 3)
            str += " (GOLD MEDAL!)";



        FacebookAndroidEventListener.fbStatus = str;
        TwitterAndroidEventListener.fbStatus = str;
    }

    //Initializing facebook and twitter
    public void Awake()
    {
        FacebookAndroid.init("YOUR_FACEBOOK_APP_ID");
        TwitterAndroid.init("YOUR_TWITTER_CONSUMER_KEY", "YOUR_TWITTER_CONSUMER_SECRET");
        // For example a height of 800 pixels gives 800/440 = 1.82, which is above 1, so sc is 1.2;
        // 440 pixels or fewer gives 0.8.
        if ((Screen.height / 440f) > 1)
            sc = 1.2f;
        else
            sc = 0.8f;

        // For example a 960x640 screen gives hscale 0.5 and vscale 0.5.
        hscale = Screen.width / 1920f;
        vscale = Screen.height / 1280f;

        this.textStyleSmall = this.textFontSmall;
        this.textStyle = this.textFontMed;
        // setupGUI copies textMiddleGUI into messageIconClick, so this swap affects the icon item
        // built later.
        if (PlanetScript.getUseSmallFonts())
            textMiddleGUI = textMiddleSmallGUI;
    }

    /// <summary>
    /// Creates a fresh errorClick with the same size, place and animation as postClick. Setting
    /// isError makes it override messages and the panel until the next mouse press.
    /// </summary>
    public void showError(object str)
    {

        isError = true;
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
        // Convert.ToString turns null into an empty string, so a null argument still shows the tap
        // hint.
        errorClick.str = Convert.ToString(str);
        errorClick.str += "\n\n TAP TO CONTINUE";
    }

    /// <summary>
    /// Only sets the text and flag; Update hides it on the next frame the mouse button is held.
    /// </summary>
    public void popPostMessage()
    {

        showPostMessage = true;
        if (socialPostType == "twitter")
            postClick.str = "SOCIAL POST COMPLETE:\n" + TwitterAndroidEventListener.fbStatus + "\n\n TAP TO CONTINUE";
        else
            postClick.str = "SOCIAL POST COMPLETE:\n" + FacebookAndroidEventListener.fbStatus + "\n\n TAP TO CONTINUE";

    }

    /// <summary>
    /// Draws nothing while the panel is hidden or the loading, options or trophy screens are open.
    /// Otherwise it draws the fading full-screen background, then exactly one layer, checked in the
    /// same order Update uses.
    /// </summary>
    void OnGUI()
    {
        if (showPanel != true || LoadingScript.self.show == true || OptionsScript.open == true || TrophyScript.open == true)
            return;

        if (bgAlpha < 1)
            bgAlpha += Time.deltaTime * 4;

        int i;
        Color color = GUI.color;
        color.a = bgAlpha;
        GUI.color = color;
        GUI.Box(new Rect(0, 0, Screen.width, Screen.height), string.Empty, guiBG);


        // Alpha is set back to 1 after the background, so the items draw opaque whatever the fade
        // level.
        color = GUI.color;
        color.a = 1;
        GUI.color = color;
        if (isError)
        {
            errorClick.OnGUI();
        }
        else if (messageQueue.Count > 0)
        {
            // mess is also set in Update, but OnGUI may run before it with a new queue.
            mess = messageQueue[0] as Message;
            messageClick.str = mess.str;
            messageClick.OnGUI();
            messageIconClick.guiStyle = mess.guiStyle;
            messageIconClick.OnGUI();

        }
        else if (showPostMessage)
        {
            postClick.OnGUI();
        }
        else
        {
            for (i = 0; i < guiList.Count; i++)
            {
                c = guiList[i] as ClickDisplay;
                c.OnGUI();
            }
        }
    }

    /// <summary>
    /// Advances the same layer OnGUI draws. It returns early only for the options screen and a
    /// hidden panel, not for the loading or trophy screens.
    /// </summary>
    void Update()
    {
        if (OptionsScript.open == true) return;
        if (showPanel != true)
            return;

        if (isError)
        {
            errorClick.Update();
            // GetMouseButtonDown is true only on the press frame, so one press clears the error
            // and the next layer takes over next frame.
            if (Input.GetMouseButtonDown(0))
            {
                isError = false;
            }
        }
        else if (messageQueue.Count > 0)
        {
            mess = messageQueue[0] as Message;

            // GetMouseButton stays true every frame the button is held. The 0.3 s cooldown keeps
            // one long press from clearing several messages on consecutive frames.
            if (tapTimer < 0)
            {

                if (Input.GetMouseButton(0))
                {
                    tapTimer = 0.3f;
                    messageQueue.RemoveAt(0);
                }
            }
            else
                tapTimer -= Time.deltaTime;

            messageClick.Update();
            messageIconClick.Update();

            // Message.open stays true while any message is queued and is cleared once the queue
            // empties.
            Message.open = true;


        }
        else
        {
            Message.open = false;

            if (showPostMessage)
            {
                postClick.Update();
                if (Input.GetMouseButton(0))
                {
                    tapTimer = 0.3f;
                    showPostMessage = false;
                }

            }
            else
            {

                // The chime waits until the queue and the confirmation are gone, so it plays when
                // the main panel first appears.
                if (playedChime == false)
                {
                    playedChime = true;
                    if (medal == 1)
                        SoundManager.self.playSound("MedalBronze", 0);
                    if (medal == 2)
                        SoundManager.self.playSound("MedalSilver", 0);
                    if (medal == 3)
                        SoundManager.self.playSound("MedalGold", 0);
                }

                // The decrement can overshoot below 0 by one frame's step before the else branch
                // clamps it.
                if (offset > 0)
                    offset -= Time.deltaTime * 100;
                else
                    offset = 0;

                phas += Time.deltaTime * 4;

                // While showTimer is below 1 the values scale with it; for example score 1000 at
                // showTimer 0.25 shows 250.
                if (showTimer < 1)
                {
                    scoreClick.str = string.Empty + Mathf.Round(ps.score * showTimer);
                    milesClick.str = string.Empty + Mathf.Round(ps.miles * showTimer);
                    highScoreClick.str = string.Empty + displayHighScore;
                    showTimer += Time.deltaTime / 2;
                }
                else
                {
                    // After the count-up, the full score and the miles rounded down are shown.
                    scoreClick.str = string.Empty + ps.score;
                    milesClick.str = string.Empty + Mathf.Floor(ps.miles);
                    highScoreClick.str = string.Empty + displayHighScore;
                }

                // The list is updated only on the main panel, so its animations do not advance
                // while messages or an error show.
                for (i = 0; i < guiList.Count; i++)
                {
                    c = guiList[i] as ClickDisplay;
                    c.Update();
                }
            }
        }
    }
}
