/*
 * Runs a three-cup shuffle. After a one-second wait, two random cups swap x places over one second
 * by turning half a circle around their midpoint. The wait is counted only while the plane is more
 * than 13 units away, and it restarts when the swap ends. WakeUp puts the cups back in a row at
 * local x -6, 0 and 6. waitTimer and rotTimer alternate, so a new swap never starts during a swap.
 */
using System;
using UnityEngine;

[Serializable]
public class ChalCupsMover : BaseMover
{
	public GameObject cup1;

	public GameObject cup2;

	public GameObject cup3;

	public GameObject mcup1;

	public GameObject mcup2;

	public float waitTimer;

	public float rotTimer;

	public Vector3 centerPoint;

	public int dice;

	private float ang;

	private float halfrad;

	private Vector3 dvec;

	private Vector3 planeDistVec;

	public ChalCupsMover()
	{
		waitTimer = 1f;
	}

	public override void WakeUp()
	{
		waitTimer = 1f;
		rotTimer = 0f;
		cup1.transform.localPosition = new Vector3(-6f, 3.2f, 0f);
		cup2.transform.localPosition = new Vector3(0f, 3.2f, 0f);
		cup3.transform.localPosition = new Vector3(6f, 3.2f, 0f);
	}

	public override void UpdateSelf()
	{
		planeDistVec = PlaneScript.self.transform.position - transform.position;
		// The countdown pauses while the plane is within 13 units, so no swap begins near it, but
		// a swap already running still finishes.
		if (waitTimer > 0f && planeDistVec.magnitude > 13f)
		{
			waitTimer -= Time.deltaTime;
			if (waitTimer <= 0f)
			{
				rotTimer = 1f;
				// A dice of 0, 1 or 2 picks the pair cup1-cup2, cup2-cup3 or cup3-cup1, and each
				// branch orders the pair so mcup1 has the smaller x.
				dice = (int)Mathf.Floor(UnityEngine.Random.value * 3f);
				if (dice == 0)
				{
					if (cup1.transform.position.x > cup2.transform.position.x)
					{
						mcup1 = cup2;
						mcup2 = cup1;
					}
					else
					{
						mcup1 = cup1;
						mcup2 = cup2;
					}
				}
				if (dice == 1)
				{
					if (cup2.transform.position.x > cup3.transform.position.x)
					{
						mcup1 = cup3;
						mcup2 = cup2;
					}
					else
					{
						mcup1 = cup2;
						mcup2 = cup3;
					}
				}
				if (dice == 2)
				{
					if (cup3.transform.position.x > cup1.transform.position.x)
					{
						mcup1 = cup1;
						mcup2 = cup3;
					}
					else
					{
						mcup1 = cup3;
						mcup2 = cup1;
					}
				}
				// Example: cups at x -6 and 0 give centerPoint x -3 and halfrad 3.
				centerPoint = mcup1.transform.position + mcup2.transform.position;
				dvec = mcup2.transform.position - mcup1.transform.position;
				halfrad = Mathf.Abs(dvec.magnitude / 2f);
				centerPoint /= 2f;
			}
		}
		if (rotTimer > 0f)
		{
			rotTimer -= Time.deltaTime;
			if (rotTimer < 0f)
			{
				rotTimer = 0f;
			}
			// ang falls from π to 0 over one second, so mcup1 moves from centre minus halfrad to
			// centre plus halfrad and mcup2 the opposite way (-6 to 0 and 0 to -6 in the example).
			// The sine terms push them to opposite z sides, so they pass without meeting.
			ang = rotTimer * Mathf.PI;
			Vector3 position = mcup1.transform.position;
			position.x = centerPoint.x + Mathf.Cos(ang) * halfrad;
			mcup1.transform.position = position;
			position = mcup1.transform.position;
			position.z = centerPoint.z + Mathf.Sin(ang) * halfrad;
			mcup1.transform.position = position;
			position = mcup2.transform.position;
			position.x = centerPoint.x - Mathf.Cos(ang) * halfrad;
			mcup2.transform.position = position;
			position = mcup2.transform.position;
			position.z = centerPoint.z - Mathf.Sin(ang) * halfrad;
			mcup2.transform.position = position;
			if (rotTimer <= 0f)
			{
				waitTimer = 1f;
			}
		}
	}

	public virtual void BaseMover()
	{
	}

	public override void Hibernate()
	{
	}

	public override void Main()
	{
	}
}
