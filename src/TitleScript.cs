/*
 * Builds and runs the title screen. setupGUI fills the credit strings, starts the "Menu" track and
 * puts ClickDisplay widgets into guiList: the logo, the credits line, tap-to-start and the trophy
 * button. OnGUI draws these widgets and Update advances them, but only while ps.mode is "title"
 * and neither the options panel nor the trophy panel is open. Update also rotates the credits
 * every 3 seconds, starts a level on a tap in the central area, and counts down three staged
 * timers. setupGUI must run before Update, which walks guiList and writes to creditsClick.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class TitleScript : MonoBehaviour
{
	public PlanetScript ps;
	public GUIStyle guiLogo;
	public GUIStyle guiTapToStart;
	public GUIStyle guiLeaderboards;
	public GUIStyle guiTrophies;
	public GUIStyle guiOptions;
	public GUIStyle guiHeyZap;
	public ClickDisplay creditsClick;
	/// <summary>
	/// Each of these is reset to 1 in Awake and on a start tap; Update then drains them one after
	/// another.
	/// </summary>
	public float bs1Timer = 1F;
	public float bs2Timer = 1F;
	public float bs3Timer = 1F;
	private float ct;
	public ArrayList guiList;
	public Material skyMaterial;
	public GUIStyle credGUI;
	/// <summary>
	/// Seconds left until the next credit line is shown.
	/// </summary>
	public float credTimer = 3;
	public ArrayList credStr;
	public int credInd = 0;
	public Color credCol;
	public ClickDisplay stat;
	public static bool gci;
	
	public virtual void setupGUI()
	{
		// A zero timer makes the first Update move credInd from 0 to 1 and show the second entry.
		credTimer = 0;
		credStr = new ArrayList();
		credStr.Add( "MUSIC/SFX: ALEX MORGAN" );
		credStr.Add( "COPYRIGHT © 2011 RENVEVO INC." );
		credStr.Add( "CODE/DIRECTION: SAM TAYLOR" );
		credStr.Add( "3D/LEVEL DESIGN: JORDAN LEE" );
		credStr.Add( "GUI: CASEY REED" );
		SoundManager.self.playTrack( "Menu" );
		guiList = new ArrayList();
		ClickDisplay cd = new ClickDisplay();
		cd.width = 1536;
		cd.height = 384;
		cd.xPos = 960;
		cd.yPos = 400;
		cd.animate = true;
		cd.animateFromX = 960;
		// The logo slides from y -230 down to 400 over one second.
		cd.animateFromY = -230;
		cd.animateDuration = 1F;
		cd.guiStyle = guiLogo;
		cd.animateType = 1;
		guiList.Add( cd );
		cd = new ClickDisplay();
		cd.width = 2048;
		cd.height = 64;
		cd.xPos = 960;
		cd.yPos = 1180;
		cd.outline = true;
		cd.ca = 0;
		cd.delay = 1F;
		cd.str = string.Empty;
		cd.guiStyle = FontHolder.self.GetSmallFont( "c" );
		cd.color = credCol;
		// The reference is kept so that Update can swap in each credit string; the line starts
		// empty.
		creditsClick = cd;
		guiList.Add( cd );
		cd = new ClickDisplay();
		cd.width = 816F;
		cd.height = 144F;
		cd.xPos = 960;
		cd.yPos = 880F;
		cd.blink = true;
		cd.delay = 0.5F;
		cd.animate = true;
		cd.animateFromX = 960;
		// Tap-to-start blinks and slides up from y 1230 to 880 after a half-second delay.
		cd.animateFromY = 1230;
		cd.animateDuration = 1F;
		cd.guiStyle = guiTapToStart;
		cd.animateType = 1;
		guiList.Add( cd );
		// Trophy button in the bottom-right corner, below the band where a tap opens the map.
		cd = new ClickDisplay();
		cd.width = 180.2F;
		cd.height = 180.2F;
		cd.xPos = 1782;
		cd.yPos = 1140;
		cd.guiStyle = guiTrophies;
		// Opening the trophy panel sets TrophyScript.open, which makes this script's OnGUI and
		// Update return early.
		cd.callback = delegate() { TrophyScript.showPanel( true ); };
		guiList.Add( cd );
		cd = new ClickDisplay();
		cd.width = 360F;
		cd.height = 153.6F;
		cd.xPos = 960;
		cd.yPos = ( 1280F - 130F );
		cd.delay = 0.5F;
		cd.animate = true;
		cd.animateFromX = 960;
		cd.animateFromY = 1230;
		cd.animateDuration = 1F;
		cd.guiStyle = guiHeyZap;
		cd.callback = checkIn;
		cd.animateType = 1;
		cd = new ClickDisplay();
		cd.width = 816F;
		cd.height = 144F;
		cd.xPos = 960;
		cd.yPos = ( 1280F - 300F );
		cd.guiStyle = FontHolder.self.GetSmallFont( "c" );
		cd.animateType = 1;
		cd.str = "WAITING STATUS";
		stat = cd;
		// moffX moves the two small buttons down to y 1160 and 1310; each one slides in from x
		// 2500 to 1780.
		float moffX = 810F;
		cd = new ClickDisplay();
		cd.width = 120;
		cd.height = 120;
		cd.xPos = ( 2560F - 780F );
		cd.yPos = ( 350 + moffX );
		cd.guiStyle = PlanetScript.self.guiHeyzap;
		cd.callback = postToHeyzap;
		cd.animate = true;
		cd.animateFromX = 2500;
		cd.animateFromY = ( 350 + moffX );
		cd.animateDuration = 1F;
		cd.animateType = 1;
		cd.delay = 0.5F;
		cd = new ClickDisplay();
		cd.width = 120;
		cd.height = 120;
		cd.xPos = ( 2560F - 780F );
		cd.yPos = ( 500 + moffX );
		cd.guiStyle = PlanetScript.self.guiHeyzap;
		cd.callback = postToHeyzap;
		cd.animate = true;
		cd.animateFromX = 2500;
		cd.animateFromY = ( 500 + moffX );
		cd.animateDuration = 1F;
		cd.animateType = 1;
		cd.delay = 0.75F;
	}
	
	public virtual void postToFacebook()
	{
		print( "TO FACE" );
		Application.OpenURL( "http://www.facebook.com/renvevo" );
	}
	
	public virtual void postToTwitter()
	{
	}
	
	public virtual void postToHeyzap()
	{
	}
	
	public virtual void checkIn()
	{
	}
	
	public virtual void selectPlane()
	{
	}
	
	public virtual void testSelf()
	{
		print( "YO" );
	}
	
	public virtual void Awake()
	{
		bs1Timer = 1F;
		bs2Timer = 1F;
		bs3Timer = 1F;
	}
	
	public virtual void OnGUI()
	{
		if ( ps.mode != "title" )
		{
			return;
		}
		if ( OptionsScript.open || TrophyScript.open )
		{
			return;
		}
		// This guards OnGUI calls that arrive before setupGUI has built the list.
		if ( guiList == null )
		{
			return;
		}
		for (int i = 0; i < guiList.Count; ++i )
		{
			ClickDisplay cd = guiList[i] as ClickDisplay;
			cd.OnGUI();
		}
	}
	
	public virtual void Update()
	{
		if ( OptionsScript.open || TrophyScript.open || ps.mode != "title" )
		{
			return;
		}
		for (int i = 0; i < guiList.Count; ++i )
		{
			ClickDisplay cd = guiList[i] as ClickDisplay;
			cd.Update();
		}
		credTimer -= Time.deltaTime;
		if ( credTimer < 0 )
		{
			credTimer = 3;
			credInd = ( credInd + 1 );
			// The index wraps after 4, so the five credit strings cycle every 3 seconds.
			if ( credInd > 4 )
			{
				credInd = 0;
			}
			creditsClick.str = credStr[credInd] as string;
			creditsClick.ca = 0;
		}
		if ( Input.GetMouseButtonDown( 0 ) )
		{
			// Input.mousePosition.y counts from the bottom, so this is the distance from the top.
			// A tap starts a level only when it is 140 to 1000 reference pixels from the top and
			// left of x 1800, scaled by ps.vscale and ps.hscale. For example, a tap 500 from the
			// top at x 900 starts a level, while the trophy button at y 1140 lies outside this
			// band.
			if ( Screen.height - Input.mousePosition.y < 1000 * ps.vscale )
			{
				if ( Input.mousePosition.x < 1800 * ps.hscale )
				{
					if ( Screen.height - Input.mousePosition.y > 140 * ps.vscale )
					{
						ps.setLevel();
						ps.levelNameAlpha = 0;
						ps.ignoreGUITimer = 0.5F;
						bs1Timer = 1F;
						bs2Timer = 1F;
						bs3Timer = 1F;
						ps.backFade = 1F;
						SoundManager.self.playSound( "MenuConfirm", 0 );
						// Returning skips the timer stages for this frame.
						return;
					}
				}
			}
		}
		ct += ( Time.deltaTime * 5F );
		// At 3 per second, each stage lasts about a third of a second. Each later stage clamps the
		// earlier timer to 0, so all three reach 0 after about one second.
		if ( bs1Timer > 0 )
		{
			bs1Timer -= ( Time.deltaTime * 3F );
		}
		else if ( bs2Timer > 0 )
		{
			bs2Timer -= ( Time.deltaTime * 3F );
			bs1Timer = 0;
		}
		else if ( bs3Timer > 0 )
		{
			bs3Timer -= ( Time.deltaTime * 3F );
			bs2Timer = 0;
		}
		else
		{
			bs3Timer = 0;
		}
	}
	
}
