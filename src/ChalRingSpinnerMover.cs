/*
 * Spins r1 and r2 around this object's x and z at radius 3, always diametrically opposite. With
 * bounce set, it also moves the object up and down between y 0 and 1.7 at 1.5 units per second.
 */
using System;
using UnityEngine;

[Serializable]
public class ChalRingSpinnerMover : BaseMover
{
	private float phs;

	public GameObject r1;

	public GameObject r2;

	public bool bounce;

	private float ydif;

	private float waitTimer;

	private float rs;

	public ChalRingSpinnerMover()
	{
		phs = 3f;
		ydif = 1f;
	}

	public override void WakeUp()
	{
		Vector3 position = transform.position;
		position.x = UnityEngine.Random.value * 6f - 3f;
		transform.position = position;
		// rs is in radians per second: difficulty 4 gives (1 + 1)/2 = 1, so one orbit takes about
		// 6.3 seconds.
		rs = (1f + PlaneScript.self.difficulty / 4f) / 2f;
	}

	public override void UpdateSelf()
	{
		// While waitTimer is positive, the whole update is skipped, both orbit and bounce.
		if (waitTimer > 0f)
		{
			waitTimer -= Time.deltaTime;
			return;
		}
		phs += Time.deltaTime * rs;
		Vector3 position = r1.transform.position;
		position.x = transform.position.x + Mathf.Cos(phs) * 3f;
		r1.transform.position = position;
		position = r1.transform.position;
		position.z = transform.position.z + Mathf.Sin(phs) * 3f;
		r1.transform.position = position;
		position = r2.transform.position;
		position.x = transform.position.x - Mathf.Cos(phs) * 3f;
		r2.transform.position = position;
		position = r2.transform.position;
		position.z = transform.position.z - Mathf.Sin(phs) * 3f;
		r2.transform.position = position;
		if (bounce)
		{
			position = transform.position;
			position.y = transform.position.y + ydif * Time.deltaTime * 1.5f;
			transform.position = position;
			if (transform.position.y > 1.7f && ydif > 0f)
			{
				ydif *= -1;
				waitTimer = 0f;
			}
			if (transform.position.y < 0f && ydif < 0f)
			{
				ydif *= -1;
				waitTimer = 0f;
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
