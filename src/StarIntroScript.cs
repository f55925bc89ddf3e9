/*
 * Gives each intro star a random spin. Awake picks a random starting yaw, reversed half the time,
 * and adds up to 1 to speed; Update then keeps turning the star about Y.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

[Serializable]
public class StarIntroScript : MonoBehaviour
{
	public float speed = 1F;
	public float dir = 1;
	private Transform myTransform;
	
	public virtual void Awake()
	{
		myTransform = transform;
		if ( Random.value > 0.5F )
		{
			dir = -1F;
		}
		speed += Random.value;
		float angle = ( Random.value * 360F ) * dir;
		Quaternion rotation = myTransform.rotation;
		Vector3 angles = rotation.eulerAngles;
		angles.y = angle;
		rotation.eulerAngles = angles;
		myTransform.rotation = rotation;
	}
	
	public virtual void Update()
	{
		Quaternion rotation = myTransform.rotation;
		Vector3 angles = rotation.eulerAngles;
		// With speed between 1 and 2, this turns 100 to 200 degrees per second.
		angles.y += Time.deltaTime * speed * 100F;
		rotation.eulerAngles = angles;
		myTransform.rotation = rotation;
	}
	
}
