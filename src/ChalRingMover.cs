using System;
using UnityEngine;

/// <summary>
/// A ring that slides sideways between x = -3 and 3, and, if vert is set, also bobs between y = 0
/// and 2 with a 0.5 s pause at each end.
/// </summary>
[Serializable]
public class ChalRingMover : BaseMover
{
	private float xdif;

	private float ydif;

	public bool vert;

	private float waitTimer;

	public ChalRingMover()
	{
		xdif = (float)3;
		ydif = (float)3;
	}

	public override void WakeUp()
	{
		float num = UnityEngine.Random.value * (float)14 - (float)7;
		Vector3 position = transform.position;
		ref float x = ref position.x;
		float num2 = (x = num);
		Vector3 vector = (transform.position = position);
	}

	public virtual void BaseMover()
	{
	}

	public override void UpdateSelf()
	{
		if (!(waitTimer <= (float)0))
		{
			waitTimer -= Time.deltaTime;
			return;
		}
		float num = transform.position.x + xdif * Time.deltaTime;
		Vector3 position = transform.position;
		ref float x = ref position.x;
		float num2 = (x = num);
		Vector3 vector = (transform.position = position);
		// The direction only flips while still moving outward, so an overshoot past a bound cannot
		// make it flip back and forth every frame.
		if (!(transform.position.x <= (float)3) && !(xdif <= (float)0))
		{
			xdif *= -1;
		}
		if (!(transform.position.x >= (float)(-3)) && !(xdif >= (float)0))
		{
			xdif *= -1;
		}
		if (vert)
		{
			float num3 = transform.position.y + ydif * Time.deltaTime;
			position = transform.position;
			ref float y = ref position.y;
			float num4 = (y = num3);
			Vector3 vector2 = (transform.position = position);
			if (!(transform.position.y <= (float)2) && !(ydif <= (float)0))
			{
				ydif *= -1;
				waitTimer = 0.5f;
			}
			if (!(transform.position.y >= (float)0) && !(ydif >= (float)0))
			{
				ydif *= -1;
				waitTimer = 0.5f;
			}
		}
	}

	public override void Hibernate()
	{
	}

	public override void Main()
	{
	}
}
