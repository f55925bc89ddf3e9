/*
 * Drops the object at 5 units per second while it is above y = 2, then clamps it at exactly 2. An
 * object that starts at or below 2 never moves.
 */
using System;
using UnityEngine;

[Serializable]
public class FallStar : MonoBehaviour
{
	public virtual void Update()
	{
		if (transform.position.y > 2f)
		{
			Vector3 position = transform.position;
			position.y = transform.position.y - Time.deltaTime * 5f;
			transform.position = position;
			if (transform.position.y <= 2f)
			{
				Vector3 position2 = transform.position;
				position2.y = 2f;
				transform.position = position2;
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
