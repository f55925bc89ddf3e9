/*
 * On WakeUp, turns the group 180 degrees about y with even odds. It then spaces m1 behind and m2
 * and m3 ahead along local z, at a distance that falls as getDifficulty() rises.
 */
using System;
using UnityEngine;

[Serializable]
public class DustyRockPassMover : BaseMover
{
	public GameObject m1;
	
	public GameObject m2;
	
	public GameObject m3;
	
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
		Vector3 localPosition = m1.transform.localPosition;
		// The spacing is 6 / (0.5 + d / 2). Difficulty 1 gives 6 and difficulty 3 gives 3.
		localPosition.z = -6f / (0.5f + getDifficulty() / 2f);
		m1.transform.localPosition = localPosition;
		Vector3 localPosition2 = m2.transform.localPosition;
		localPosition2.z = 6f / (0.5f + getDifficulty() / 2f);
		m2.transform.localPosition = localPosition2;
		Vector3 localPosition3 = m3.transform.localPosition;
		localPosition3.z = 6f / (0.5f + getDifficulty() / 2f);
		m3.transform.localPosition = localPosition3;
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
