/*
 * On WakeUp, picks a random dir, an x between -3 and 3 and a speed rs from difficulty. Each
 * UpdateSelf turns r1 about z by 30 degrees per second, scaled by deltaTime.
 */
using System;
using UnityEngine;

[Serializable]
public class ChalRingRotatorMover : BaseMover
{
	private float phs;

	public GameObject r1;

	public int dir;

	public float rs;

	public ChalRingRotatorMover()
	{
		phs = 3f;
	}

	public override void WakeUp()
	{
		if (UnityEngine.Random.value > 0.5f)
		{
			dir = 1;
		}
		else
		{
			dir = -1;
		}
		Vector3 position = transform.position;
		position.x = UnityEngine.Random.value * 6f - 3f;
		transform.position = position;
		// Example: difficulty 4 gives rs = 2 + 4/2 = 4.
		rs = 2f + PlaneScript.self.difficulty / 2f;
	}

	public override void UpdateSelf()
	{
		phs += Time.deltaTime * rs * 3f;
		Quaternion rotation = r1.transform.rotation;
		Vector3 eulerAngles = rotation.eulerAngles;
		eulerAngles.z = r1.transform.rotation.eulerAngles.z + Time.deltaTime * 30f;
		rotation.eulerAngles = eulerAngles;
		r1.transform.rotation = rotation;
	}

	public override void Hibernate()
	{
	}

	public override void Main()
	{
	}
}
