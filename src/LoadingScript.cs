/*
 * Shows a full-screen loading overlay through a single instance that Awake stores in self, so
 * showLoad works only after Awake has run. showLoad calls getFact to set the text and build a
 * title display, then sets show so that OnGUI draws the background, the outlined text and that
 * display.
 */
using UnityEngine;
using System;

//<summary>
// Loading Script
//</summary>

[Serializable]
public class LoadingScript : MonoBehaviour {
    public static LoadingScript self;
    public bool show;
    public GUIStyle guiBG;
    public ClickDisplay p;
    public string strSet;
    
    // Initialize facts
    public LoadingScript()
    {
        strSet = string.Empty;
    }
    
    // Get fact
    public virtual string getFact()
    {
        p = new ClickDisplay();
        p.width = 1331.2f;
        p.height = 665.6f;
        p.xPos = 960f;
        p.yPos = 950f;
        p.guiStyle = PlanetScript.currentLevelScript.titleGUI;
        // The title display is updated once here, and OnGUI only draws it afterwards.
        p.Update();
        
        strSet = "LOADING...";
        strSet = strSet + "\n\n";
        
        return null;
    }

    // OnGUI
    public virtual void OnGUI()
    {
        if (show) {
           float vscale = PlanetScript.self.vscale;
    
           // The text box starts 600 reference pixels down, scaled by PlanetScript's vertical
           // factor.
           float symmoffy = 600f*vscale;
           string str = strSet;
           
           GUI.depth = 0;
            
           GUI.Box(new Rect(0,0,Screen.width+10, Screen.height), string.Empty, guiBG);
           
           GUI.color = Color.black;
                      
           // Four black copies offset one pixel diagonally, with a white copy drawn on top of
           // them, give the text a dark outline.
           GUI.Box(new Rect(-1,  -1+symmoffy, Screen.width+10, Screen.height), str, FontHolder.self.GetSmallFont("c"));
           GUI.Box(new Rect(1,  -1+symmoffy, Screen.width+10, Screen.height), str, FontHolder.self.GetSmallFont("c"));
           GUI.Box(new Rect(1,  1+symmoffy, Screen.width+10, Screen.height), str, FontHolder.self.GetSmallFont("c"));
           GUI.Box(new Rect(-1,  1+symmoffy, Screen.width+10, Screen.height), str, FontHolder.self.GetSmallFont("c"));
           
           GUI.color = Color.white;
           
           GUI.Box(new Rect(0,  symmoffy, Screen.width+10, Screen.height), str, FontHolder.self.GetSmallFont("c"));
        
           p.OnGUI();
        }
    }
    
    // Show load screen
    public static void showLoad()
    {
        LoadingScript.self.getFact();
        LoadingScript.self.show = true;
    }
    
    // Awake
    public virtual void Awake()
    {
        LoadingScript.self = this;
    }
}
