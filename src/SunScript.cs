using System;
using UnityEngine;

[Serializable]
public class SunScript : MonoBehaviour {

	/// <summary>
	/// Public field, so Unity serializes it and the Inspector can assign it.
	/// </summary>
	public PlaneScript ps;

	// Update is called once per frame
	public virtual void Update () {
		
	}
	
	public virtual void Main () {
	}
}
