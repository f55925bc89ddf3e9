/*
 * Bends the snake into a fixed shape once per WakeUp: s2 and s3 turn by -ang about local y, s4 and
 * s5 by +ang, and the object shifts along x with the bend. UpdateSelf does nothing, so the shape
 * holds until the next WakeUp.
 */
using System;
using UnityEngine;

[Serializable]
public class ChalSnakeMover : BaseMover
{
	public GameObject s1;

	public GameObject s2;

	public GameObject s3;

	public GameObject s4;

	public GameObject s5;

	private float ang;

	public ChalSnakeMover()
	{
	}

	public override void WakeUp()
	{
		// ang has a magnitude of 10 to 20 degrees with a random sign; for example, 15 gives x =
		// 15/8.5 ≈ 1.76, and -15 mirrors it to -1.76.
		ang = UnityEngine.Random.value * 10f;
		if (UnityEngine.Random.value > 0.5f)
		{
			ang = 10f + ang;
		}
		else
		{
			ang = -10f - ang;
		}
		Quaternion localRotation = s2.transform.localRotation;
		Vector3 eulerAngles = localRotation.eulerAngles;
		eulerAngles.y = ang * -1;
		localRotation.eulerAngles = eulerAngles;
		s2.transform.localRotation = localRotation;
		localRotation = s3.transform.localRotation;
		eulerAngles = localRotation.eulerAngles;
		eulerAngles.y = ang * -1;
		localRotation.eulerAngles = eulerAngles;
		s3.transform.localRotation = localRotation;
		localRotation = s4.transform.localRotation;
		eulerAngles = localRotation.eulerAngles;
		eulerAngles.y = ang;
		localRotation.eulerAngles = eulerAngles;
		s4.transform.localRotation = localRotation;
		localRotation = s5.transform.localRotation;
		eulerAngles = localRotation.eulerAngles;
		eulerAngles.y = ang;
		localRotation.eulerAngles = eulerAngles;
		s5.transform.localRotation = localRotation;
		Vector3 position = transform.position;
		position.x = ang / 8.5f;
		transform.position = position;
	}

	public virtual void BaseMover()
	{
	}

	public override void UpdateSelf()
	{
	}

	public override void Hibernate()
	{
	}

	public override void Main()
	{
	}
}
