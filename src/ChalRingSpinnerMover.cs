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
		float num = UnityEngine.Random.value * (float)6 - 3f;
		Vector3 position = transform.position;
		ref float x = ref position.x;
		float num2 = (x = num);
		Vector3 vector = (transform.position = position);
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
		float num = transform.position.x + Mathf.Cos(phs) * (float)3;
		Vector3 position = r1.transform.position;
		ref float x = ref position.x;
		float num2 = (x = num);
		Vector3 vector = (r1.transform.position = position);
		float num3 = transform.position.z + Mathf.Sin(phs) * (float)3;
		position = r1.transform.position;
		ref float z = ref position.z;
		float num4 = (z = num3);
		Vector3 vector2 = (r1.transform.position = position);
		float num5 = transform.position.x - Mathf.Cos(phs) * (float)3;
		Vector3 position2 = r2.transform.position;
		ref float x2 = ref position2.x;
		float num6 = (x2 = num5);
		Vector3 vector3 = (r2.transform.position = position2);
		float num7 = transform.position.z - Mathf.Sin(phs) * (float)3;
		position2 = r2.transform.position;
		ref float z2 = ref position2.z;
		float num8 = (z2 = num7);
		Vector3 vector4 = (r2.transform.position = position2);
		if (bounce)
		{
			float num9 = transform.position.y + ydif * Time.deltaTime * 1.5f;
			position = transform.position;
			ref float y = ref position.y;
			float num10 = (y = num9);
			Vector3 vector5 = (transform.position = position);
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
