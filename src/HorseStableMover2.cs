/*
 * Places the object sideways on WakeUp and turns the rot object a little more each time UpdateSelf
 * runs.
 */
using System;
using UnityEngine;

[Serializable]
public class HorseStableMover2 : BaseMover
{
	public int diff = 1;
	
	public GameObject rot;
	
	public override void WakeUp()
	{
		Vector3 position = transform.position;
		// x is set absolutely and is uniform in ±getDifficulty(). For example, difficulty 3 and a
		// random 0.9 give 0.4 * 2 * 3 = 2.4.
		position.x = (UnityEngine.Random.value - 0.5f) * 2 * getDifficulty();
		transform.position = position;
	}
	
	public override void UpdateSelf()
	{
		Quaternion rotation = rot.transform.rotation;
		Vector3 angles = rotation.eulerAngles;
		// Adds 100 degrees per second about z to the world rotation of rot, not to this object's
		// rotation.
		angles.z = rot.transform.rotation.eulerAngles.z + Time.deltaTime * 100f;
		rotation.eulerAngles = angles;
		rot.transform.rotation = rotation;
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
