/*
 * Manages a single online button in a screen corner. setupGUI builds it as an Achievements button
 * on the title screen and as a Leaderboard button elsewhere. The button slides in from x -500.
 * Frames reach it only through UpdateSelf, which other code must call, and through OnGUI. Both do
 * nothing until setupGUI has created guiList, and both stop while show is false.
 */
using UnityEngine;
using System.Collections;
using System;


[Serializable]
public class OnlineCornerScript : MonoBehaviour
{
	public GUIStyle guiLeaderboard;
	public GUIStyle guiAchievements;
	
	public GUIStyle guiFacebook;
	public GUIStyle guiTwitter;
	
	public GUIStyle guiHeyzap;
	
	public ArrayList guiList;
	
	public GUIStyle guiBG;
	
	public bool show;
	
	public static OnlineCornerScript self;
	
	public ClickDisplay p;
	
	public virtual void Awake()
	{
		self = this;
	}
	
	public virtual void setupGUI(bool title)
	{
		// show is set true here and cleared nowhere in this class.
		show = true;
		
		
		guiList = new ArrayList();
			
			
			p = new ClickDisplay();
			p.width = 540;
			p.height = 120;
			p.xPos = 367;
			p.yPos = 134;
			
			
			
			if(!title) {
				p.guiStyle = guiLeaderboard;
				p.callback = openLeaderboard;
			} else {
				p.guiStyle = guiAchievements;
				p.callback = openAchievements;
			}
			
			p.animate = true;
			p.animateFromX = -500;
			p.animateFromY = 134;
			p.animateDuration = 1;
			p.animateType = 1;
			guiList.Add(p);
		
	}
	
	public virtual void openLeaderboard()
	{
	}
	
	public virtual void openAchievements()
	{
	}
	
	public virtual void UpdateSelf()
	{
		if(guiList != null)
		{
			if(show) {
				for(int i = 0; i < guiList.Count; i++)
				{
					ClickDisplay cc = guiList[i] as ClickDisplay;
					cc.Update();
				}
			}
		}
	}
	
	public virtual void OnGUI()
	{
		if(guiList != null)
		{
			if(show) {
				
				for(int i = 0; i < guiList.Count; i++)
				{
					
					
					ClickDisplay cc = guiList[i] as ClickDisplay;
					
					cc.OnGUI();
				}
			}
		}
	}
}
