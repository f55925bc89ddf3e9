/*
 * Places the ring at a random x between -2 and 2 on each WakeUp; it does not move per frame.
 */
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
		Vector3 position = transform.position;
		position.x = -2f + 4f * UnityEngine.Random.value;
		transform.position = position;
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
