/*
 * Spins the object about its z axis at 200 degrees per second each time UpdateSelf runs. No method
 * here resets the angle.
 */
using System;
using UnityEngine;

[Serializable]
public class FastMover : BaseMover
{
	public override void WakeUp()
	{
	}
	
	public override void UpdateSelf()
	{
		Quaternion rotation = transform.rotation;
		Vector3 angles = rotation.eulerAngles;
		angles.z = transform.rotation.eulerAngles.z + 200f * Time.deltaTime;
		rotation.eulerAngles = angles;
		transform.rotation = rotation;
	}
	
	public override void Hibernate()
	{
	}
	
	public override void Main()
	{
	}
}
