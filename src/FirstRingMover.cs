using System;
using UnityEngine;

[Serializable]
public class FirstRingMover : BaseMover
{
	public FirstRingMover()
	{
	}

	public override void WakeUp()
	{
		// Random x in [-2, 2).
		float num = (float)(-2) + (float)4 * UnityEngine.Random.value;
		Vector3 position = transform.position;
		ref float x = ref position.x;
		float num2 = (x = num);
		Vector3 vector = (transform.position = position);
	}

	public override void Hibernate()
	{
	}

	public override void UpdateSelf()
	{
	}

	public override void Main()
	{
	}
}
