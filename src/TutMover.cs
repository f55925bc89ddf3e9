/*
 * On WakeUp, sets the world x to a random value in ±3 that does not depend on difficulty.
 */
using System;
using UnityEngine;

[Serializable]
public class TutMover : BaseMover
{
	public override void WakeUp()
	{
		Vector3 position = transform.position;
		position.x = (UnityEngine.Random.value - 0.5f) * 6;
		transform.position = position;
	}
	
	public override void Hibernate()
	{
	}
	
	public virtual void BaseMover()
	{
	}
	
	public override void UpdateSelf()
	{
	}
	
	public override void Main()
	{
	}
}
