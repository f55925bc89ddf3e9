using System;
using UnityEngine;

[Serializable]
public class PassringScript : MonoBehaviour
{
	public bool tracking;
	
	public virtual void OnTriggerEnter(Collider coll)
	{
		print("HIT Som");
		// Matches by object name, so only a collider named exactly "PaperPlane" counts.
		if (coll.gameObject.name == "PaperPlane")
		{
			tracking = true;
			PlaneScript planeScript = coll.gameObject.GetComponent("PlaneScript") as PlaneScript;
			planeScript.takeHit();
		}
	}
	
	public virtual void OnTriggerExit(Collider coll)
	{
		if (coll.gameObject.name == "PaperPlane")
		{
			tracking = false;
		}
	}
	
	public virtual void Main()
	{
	}
}
