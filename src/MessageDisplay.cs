/*
 * Shows a modal message panel over a fading dark backdrop. The static open flag lets other
 * scripts, such as LevelInfoScript, pause their own menus while the panel is up. showGUI builds a
 * new ClickDisplay that slides up from y 2300. It appends a "TAP TO CONTINUE" line and resets the
 * fade and close state. Update forwards frames to the panel and starts closing on a mouse press.
 * Awake stores the static self reference callers use.
 */
using UnityEngine;
using System;

[Serializable]
public class MessageDisplay : MonoBehaviour
{
	public GUIStyle guiBG;
	
	public static bool open = false;
	public string str = "";
	public ClickDisplay p;
	
	float bgAlpha;
	
	public static MessageDisplay self;
	
	private float timer;
	
	public float closeTimer = 0.3f;
	
	private bool doClose = false;
	
	public MessageDisplay() {
		
		
	}
	
	public virtual void Awake()
	{
		self = this;
		
	}
	
	public virtual void showGUI(string str)
	{
		doClose = false;
		closeTimer = 0.3f;
		
		// Restarts the backdrop fade, so each message fades in from fully transparent.
		bgAlpha = 0;
		timer = 0;
		
		p = new ClickDisplay();
		
		p.width = 1000;
		p.height = 320;
		p.xPos = 960;
		p.yPos = 690;
		p.guiStyle = FontHolder.self.GetSmallFont("c");
		p.animate = true;
		p.animateFromX = 960;
		p.animateFromY = 2300;
		p.animateDuration = 1;
		p.animateType = 1;
		p.outline = true;
		open = true;
		p.str = str;
		p.str += "\n\n TAP TO CONTINUE";
		
		
	}
	
	
	public virtual void OnGUI()
	{
		if(open)
		{
			Color guiColor = GUI.color;
			guiColor.a = bgAlpha;
			GUI.color = guiColor;
			GUI.Box(new Rect(0,0,Screen.width, Screen.height), "", guiBG);
			guiColor = GUI.color;
			guiColor.a = 1;
			GUI.color = guiColor;
			
			p.OnGUI();
		}
	}
	
	public virtual void Update()
	{
		if(open)
		{
			if(bgAlpha < 1)
			{
				bgAlpha += Time.deltaTime;
			}
			
			p.Update();
			
			if(Input.GetMouseButtonDown(0))
			{
				// A click in about the first 0.2 s of the fade is ignored, because bgAlpha rises
				// by elapsed seconds.
				if(bgAlpha > 0.2f)
				{
					doClose = true;
				}
			}
			
			if(doClose) {
				// closeTimer is reset in showGUI, so each message closes 0.3 s after its tap.
				closeTimer -= Time.deltaTime;
				if(closeTimer < 0)
				{
					open = false;
				}
			}
			
		}
	}
}
