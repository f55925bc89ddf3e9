/*
 * Holds one level's settings, medal thresholds and lock state, and tracks where the level appears
 * on screen. Awake reads per-level PlayerPrefs keys and empties the lock notes of unlocked
 * difficulties. An empty note is how LevelInfoScript decides a button is open. Each frame Update
 * reapplies the global unlock flag and recomputes the GUI-space screen position. It also casts a
 * ray to record whether something lies in front of the level. CompareTo orders levels by
 * radialOrder.
 */
using UnityEngine;
using System;

[Serializable]
public class LevelScript : MonoBehaviour
{
	public Color bgColor;
	public string loadName = "ingame";
	public Color cloudColor;
	public bool currentlySelected;
	
	
	public GUIStyle titleGUI;
	
	public float speedInc = 1;
	
	public string lockedText = "Locked";
	public string lbPrefix = "canyon";
	public string lockedString = "";
	public string ls1 = "";
	public string ls2 = "Locked - Get Silver\non Easy";
	public string ls3 = "Locked - Get Bronze\non Medium";
	public string ls4 = "Locked - Get Bronze\non Hard";
	
	public int diffUnlockMedal2 = 1;
	public int diffUnlockMedal3 = 1;
	public int diffUnlockMedal4 = 1;
	
	public string levelName = "Level Name";
	public bool showUI = true;
	public int radialOrder;
	
	
	public GUIStyle selectedStyle;
	public GUIStyle lockedStyle;
	public GUIStyle availableStyle;
	
	public Vector3 screenPos;
	
	public bool locked = true;
	public bool selected = true;
	
	public Camera cam;
	
	public bool obscured;
	
	public int medal_1;
	public int medal_2;
	public int medal_3;
	public int medal_4;
	
	public int bronzeAt = 500;
	public int silverAt = 1500;
	public int goldAt = 2500;
	
	public virtual void OnGUI()
	{
	}
	
	/// <summary>
	/// Returns -1 when this radialOrder is smaller and 1 otherwise, equal values included. Example:
	/// 2 against 5 gives -1, and 5 against 5 gives 1.
	/// </summary>
	public virtual int CompareTo(LevelScript l)
	{
		if(radialOrder - l.radialOrder < 0)
		{
			return -1;
		} else
		{
			return 1;
		}
	}
	
	public virtual void Awake()
	{	
		
		// Keys combine the GameObject name and a difficulty number, as in "lock_canyon_2". ls1 has
		// no key and keeps its initial empty value, which leaves Easy open.
		if(PlayerPrefs.GetInt("lock_" + gameObject.name + "_2",0) == 1)
		{
			ls2 = "";
		}
		if(PlayerPrefs.GetInt("lock_" + gameObject.name + "_3",0) == 1)
		{
			ls3 = "";
		}
		if(PlayerPrefs.GetInt("lock_" + gameObject.name + "_4",0) == 1)
		{
			ls4 = "";
		}
		
		// The area lock is keyed by levelName, not by the GameObject name.
		if(PlayerPrefs.GetInt("lockarea_" + levelName,0) == 1)
		{
			locked = false;
		}
	}
	
	public virtual void Update()
	{
		// Runs every frame while the flag is set. Nothing here restores the notes if the flag is
		// cleared later.
		if(PlanetScript.self.unlockAllTheThings)
		{
			ls2 = "";
			ls4 = "";
			ls3 = "";
			locked = false;
		}
		
		screenPos = cam.WorldToScreenPoint(transform.position);
		// WorldToScreenPoint measures y from the bottom of the screen and GUI measures it from the
		// top, so y is flipped.
		screenPos.y = Screen.height - screenPos.y;
		
		obscured = false;
		
		
		RaycastHit hit;
		
		Vector3 cameraDirection = new Vector3(0, 0, -1);
		// A collider within 100 units along -z from the level's position marks the level as
		// obscured for this frame.
		if(Physics.Raycast(transform.position, cameraDirection, out hit, 100.0f))
		{
			obscured = true;
		}
		
	}
}
