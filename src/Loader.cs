/*
 * Plays a timed loading animation and then switches to the "planet" scene. timer starts at 1 and
 * falls by deltaTime / 5, so the sequence lasts about five seconds. As it falls this object moves
 * from z 0 to -5 and from y 2 to 0. Meanwhile the plane flies forward at 15 units per second and
 * keeps rotating. Awake resets the "AuthRequest" pref to 0.
 */
using UnityEngine;
using System;

[Serializable]
public class Loader : MonoBehaviour
{
	public float timer;
	
	public GameObject plane;
	
	public Loader() {
		
		timer = 1;
	}
	
	public virtual void Awake()
	{
		PlayerPrefs.SetInt("AuthRequest", 0);
	}
    
	public virtual void Update()
	{
		plane.transform.position = plane.transform.position + plane.transform.forward * Time.deltaTime * 15;
		
		timer -= (Time.deltaTime / 5f);
		
		
		
		Vector3 position = transform.position;
		// Example: timer 1 gives z 0, timer 0.5 gives -2.5, and timer 0 gives -5.
		position.z = -5 + timer * 5;
		transform.position = position;
		
		position = transform.position;
		position.y = timer * 2;
		transform.position = position;
		
		//// loading complete
		if(timer < 0)
		{
			// Sets the pref that the next scene can read before it loads.
			PlayerPrefs.SetInt("showtitle", 1);
			Application.LoadLevel("planet");
		}
		
		// Each frame adds 20 degrees per second about z and subtracts 20 about x. Both angles are
		// read back from the current local rotation.
		float timerRot = plane.transform.localRotation.eulerAngles.z + Time.deltaTime * 20;
		Quaternion qtd = plane.transform.localRotation;
		Vector3 qv3 = qtd.eulerAngles;
		qv3.z = timerRot;
		qtd.eulerAngles = qv3;
		plane.transform.localRotation = qtd;
		
		timerRot = plane.transform.localRotation.eulerAngles.x + Time.deltaTime * -20;
		qtd = plane.transform.localRotation;
		qv3 = qtd.eulerAngles;
		qv3.x = timerRot;
		qtd.eulerAngles = qv3;
		plane.transform.localRotation = qtd;
	}
}
