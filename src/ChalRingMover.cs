/*
 * Slides the ring along x at 3 units per second between -3 and 3. When vert is set, it also moves
 * along y between 0 and 2 and pauses half a second at each vertical turn; the pause stops both
 * axes.
 */
using System;
using UnityEngine;

[Serializable]
public class ChalRingMover : BaseMover
{
	private float xdif;

	private float ydif;

	public bool vert;

	private float waitTimer;

	public ChalRingMover()
	{
		xdif = 3f;
		ydif = 3f;
	}

	public override void WakeUp()
	{
		Vector3 position = transform.position;
		position.x = UnityEngine.Random.value * 14f - 7f;
		transform.position = position;
	}

	public virtual void BaseMover()
	{
	}

	public override void UpdateSelf()
	{
		if (waitTimer > 0f)
		{
			waitTimer -= Time.deltaTime;
			return;
		}
		Vector3 position = transform.position;
		position.x = transform.position.x + xdif * Time.deltaTime;
		transform.position = position;
		// Direction flips only when moving outward past a bound, so a WakeUp start beyond ±3 heads
		// back in instead of flipping every frame.
		if (transform.position.x > 3f && xdif > 0f)
		{
			xdif *= -1;
		}
		if (transform.position.x < -3f && xdif < 0f)
		{
			xdif *= -1;
		}
		if (vert)
		{
			position = transform.position;
			position.y = transform.position.y + ydif * Time.deltaTime;
			transform.position = position;
			if (transform.position.y > 2f && ydif > 0f)
			{
				ydif *= -1;
				waitTimer = 0.5f;
			}
			if (transform.position.y < 0f && ydif < 0f)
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
