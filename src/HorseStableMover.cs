/*
 * On WakeUp, turns the object 180 degrees about y with even odds. The turn is added to the current
 * yaw, so a later wake-up can turn it back.
 */
using System;
using UnityEngine;

[Serializable]
public class HorseStableMover : BaseMover
{
	public int diff = 1;
	
	public override void WakeUp()
	{
		if (UnityEngine.Random.value > 0.5f)
		{
			Quaternion rotation = transform.rotation;
			Vector3 angles = rotation.eulerAngles;
			angles.y = transform.rotation.eulerAngles.y + 180f;
			rotation.eulerAngles = angles;
			transform.rotation = rotation;
		}
	}
	
	public override void Hibernate()
	{
	}
	
	public virtual void BaseMover()
	{
	}
	
	public override void Main()
	{
	}
}
