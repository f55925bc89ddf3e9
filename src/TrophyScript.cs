/*
 * Records earned trophies in PlayerPrefs and shows the trophy panel. writeTrophy checks star and
 * mile thresholds, sets the flags tr1 to tr6, and returns the ids newly earned in that call.
 * showPanel and showSelf open the panel and rebuild trophies from the stored flags. OnGUI then
 * draws the paper, title, icon grid and close button, scaled from a 1920×1280 layout by the
 * factors set in Awake. TitleScript reads the static open flag to pause its own screen.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class TrophyScript : MonoBehaviour
{
	public static bool open;
	private ArrayList trophies;
	private float hscale;
	private float vscale;
	public GUIStyle guiOptionsClose;
	public GUIStyle guiBG;
	public GUIStyle guiPaper;
	public GUIStyle guiTitle;
	public GUIStyle guiStar1;
	public GUIStyle guiStar2;
	public GUIStyle guiStar3;
	public static TrophyScript self;
	
	public static string getTrophyText( int id )
	{
		// Only id 0 has text; any other id returns an empty string.
		string ret = string.Empty;
		if ( id == 0 )
		{
			ret = "YOU GOT THE STAR COLLECTOR TROPHY";
		}
		return ret;
	}
	
	public static GUIStyle getTrophyIcon( int id )
	{
		GUIStyle ret = null;
		if ( id == 0 )
		{
			ret = self.guiStar1;
		}
		return ret;
	}
	
	public virtual void OnGUI()
	{
		if ( open != true )
		{
			return ;
		}
		GUI.Box( new Rect( ( 420 * hscale ), ( 320 * vscale ), ( 1120 * hscale ), ( 846 * vscale ) ), string.Empty, guiPaper );
		GUI.Box( new Rect( ( 645 * hscale ), ( 201 * vscale ), ( 644 * hscale ), ( 107 * vscale ) ), string.Empty, guiTitle );
		float trX = 0;
		float trY = 0;
		for (int i = 0; i < trophies.Count; ++i )
		{
			// Columns step 231 and rows 175 reference pixels apart, with four icons per row; for
			// example, the fifth trophy (i = 4) sits at x 562, y 563.
			Vector2 offset = new Vector2( ( ( 562 * hscale ) + ( ( trX * hscale ) * 231 ) ), ( ( 388 * vscale ) + ( ( trY * vscale ) * 175 ) ) );
			TrophyInstance trophy = trophies[i] as TrophyInstance;
			if ( GUI.Button( new Rect( offset.x, offset.y, ( 136 * hscale ), ( 142 * vscale ) ), string.Empty, getTrophyStyle( trophy.id ) ) )
			{
			}
			trX += 1;
			if ( trX > 3 )
			{
				trY += 1;
				trX = 0;
			}
		}
		// The close button is drawn at 1.2 times its base size and only clears open; the list is
		// rebuilt on the next showSelf call.
		if ( GUI.Button( new Rect( ( 1750 * hscale ), ( 36 * vscale ), ( ( 102 * hscale ) * 1.2F ), ( ( 96 * vscale ) * 1.2F ) ), string.Empty, guiOptionsClose ) )
		{
			open = false;
		}
	}
	
	public virtual GUIStyle getTrophyStyle( int id )
	{
		// Ids 0, 1 and 2 map to the three star styles, and any other id falls back to guiStar1.
		return ( id == 0 ) ? guiStar1 : ( id == 1 ) ? guiStar2 : ( id == 2 ) ? guiStar3 : guiStar1 ;
	}
	
	/// <summary>
	/// Thresholds are strict: 101 stars earns tr1 only, while 1501 stars can add ids 0, 1 and 2 in
	/// one call. Each flag is set at once, so later calls do not report the same trophy again; key
	/// trN maps to id N-1.
	/// </summary>
	public static ArrayList writeTrophy( int stars, int miles )
	{
		ArrayList ret = new ArrayList();
		string key = "tr1";
		if ( stars > 100 )
		{
			key = "tr1";
			if ( PlayerPrefs.GetInt( key, 0 ) == 0 )
			{
				ret.Add( 0 );
				PlayerPrefs.SetInt( key, 1 );
			}
		}
		if ( stars > 500 )
		{
			key = "tr2";
			if ( PlayerPrefs.GetInt( key, 0 ) == 0 )
			{
				ret.Add( 1 );
				PlayerPrefs.SetInt( key, 1 );
			}
		}
		if ( stars > 1500 )
		{
			key = "tr3";
			if ( PlayerPrefs.GetInt( key, 0 ) == 0 )
			{
				ret.Add( 2 );
				PlayerPrefs.SetInt( key, 1 );
			}
		}
		if ( miles > 100 )
		{
			key = "tr4";
			if ( PlayerPrefs.GetInt( key, 0 ) == 0 )
			{
				ret.Add( 3 );
				PlayerPrefs.SetInt( key, 1 );
			}
		}
		if ( miles > 500 )
		{
			key = "tr5";
			if ( PlayerPrefs.GetInt( key, 0 ) == 0 )
			{
				ret.Add( 4 );
				PlayerPrefs.SetInt( key, 1 );
			}
		}
		if ( miles > 1500 )
		{
			key = "tr6";
			if ( PlayerPrefs.GetInt( key, 0 ) == 0 )
			{
				ret.Add( 5 );
				PlayerPrefs.SetInt( key, 1 );
			}
		}
		return ret;
	}
	
	public virtual void Awake()
	{
		TrophyScript.self = this;
		// On a 960×640 screen, for example, both factors are 0.5.
		hscale = ( Screen.width / 1920F );
		vscale = ( Screen.height / 1280F );
	}
	
	public static void showPanel( object show )
	{
		self.showSelf( show );
	}
	
	public virtual void showSelf( object show )
	{
		// The panel opens for any non-null argument that is not a bool false; null or false
		// changes nothing and does not close an open panel.
		if ( show != null && ( !( show is bool ) || (bool)show ) )
		{
			TrophyScript.open = true;
			trophies = new ArrayList();
			for (int i = 0; i < 16; ++i )
			{
				if ( PlayerPrefs.GetInt( ( "tr" + i ), 0 ) == 1 )
				{
					// Key trN becomes id N-1, matching the ids that writeTrophy returns, so tr1
					// shows as trophy 0.
					trophies.Add( new TrophyInstance(i - 1) );
				}
			}
		}
	}
	
	public virtual void Update()
	{
	}
	
}
