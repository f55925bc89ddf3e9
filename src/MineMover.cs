/*
 * On WakeUp, with even odds either shifts the object sideways or changes its yaw, never both. Each
 * amount is scaled by getDifficulty().
 */
using System;
using UnityEngine;

[Serializable]
public class MineMover : BaseMover
{
	public int diff = 1;
	
	public GameObject cactus1;
	
	public GameObject cactus2;
	
	public override void WakeUp()
	{
		if (UnityEngine.Random.value > 0.5f)
		{
			Vector3 position = transform.position;
			// The offset is added to the current x rather than replacing it, so x moves within
			// ±getDifficulty() of where it was.
			position.x = transform.position.x + (UnityEngine.Random.value - 0.5f) * getDifficulty() * 2;
			transform.position = position;
		}
		else
		{
			Quaternion rotation = transform.rotation;
			Vector3 angles = rotation.eulerAngles;
			// The yaw change is in ±4 * getDifficulty() degrees, for example at most 16 degrees at
			// difficulty 4.
			angles.y = transform.rotation.eulerAngles.y + (UnityEngine.Random.value - 0.5f) * getDifficulty() * 8f;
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
