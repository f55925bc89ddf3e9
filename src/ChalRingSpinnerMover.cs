using System;
using UnityEngine;

/// <summary>
/// Two rings circling the mover's centre at radius 3 on opposite sides, with an optional vertical
/// bounce.
/// </summary>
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
		phs = (float)3;
		ydif = (float)1;
	}

	public override void WakeUp()
	{
		Vector3 position = transform.position;
		position.x = UnityEngine.Random.value * (float)6 - 3f;
		transform.position = position;
		// The orbit speed in rad/s grows with difficulty; difficulty 4 gives (1 + 1) / 2 = 1.
		rs = ((float)1 + (float)PlaneScript.self.difficulty / 4f) / 2f;
	}

	public override void UpdateSelf()
	{
		if (!(waitTimer <= (float)0))
		{
			waitTimer -= Time.deltaTime;
			return;
		}
		phs += Time.deltaTime * rs;
		// r2 uses the negated offsets, so the two rings are always diametrically opposite.
		Vector3 position = r1.transform.position;
		position.x = transform.position.x + Mathf.Cos(phs) * (float)3;
		r1.transform.position = position;
		position = r1.transform.position;
		position.z = transform.position.z + Mathf.Sin(phs) * (float)3;
		r1.transform.position = position;
		Vector3 position2 = r2.transform.position;
		position2.x = transform.position.x - Mathf.Cos(phs) * (float)3;
		r2.transform.position = position2;
		position2 = r2.transform.position;
		position2.z = transform.position.z - Mathf.Sin(phs) * (float)3;
		r2.transform.position = position2;
		if (bounce)
		{
			position = transform.position;
			position.y = transform.position.y + ydif * Time.deltaTime * 1.5f;
			transform.position = position;
			// Both bounce edges set waitTimer to 0, so there is no pause at the turns; the bob
			// runs between y = 0 and 1.7 at 1.5 units per second.
			if (!(transform.position.y <= 1.7f) && !(ydif <= (float)0))
			{
				ydif *= -1;
				waitTimer = (float)0;
			}
			if (!(transform.position.y >= (float)0) && !(ydif >= (float)0))
			{
				ydif *= -1;
				waitTimer = (float)0;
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
