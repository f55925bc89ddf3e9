using System;
using UnityEngine;

/// <summary>
/// A snake of segments bent into a random left or right curve each time it wakes.
/// </summary>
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
		// The angle's magnitude lies in [10, 20) degrees with a random sign, so the bend is never
		// nearly straight.
		ang = UnityEngine.Random.value * (float)10;
		if (!(UnityEngine.Random.value <= 0.5f))
		{
			ang = (float)10 + ang;
		}
		else
		{
			ang = (float)(-10) - ang;
		}
		// s2 and s3 turn one way and s4 and s5 the other, which gives an S-shaped body.
		float num = ang * -1;
		Quaternion localRotation = s2.transform.localRotation;
		Vector3 eulerAngles = localRotation.eulerAngles;
		ref float y = ref eulerAngles.y;
		float num2 = (y = num);
		Vector3 vector = (localRotation.eulerAngles = eulerAngles);
		s2.transform.localRotation = localRotation;
		num = ang * -1;
		localRotation = s3.transform.localRotation;
		eulerAngles = localRotation.eulerAngles;
		ref float y2 = ref eulerAngles.y;
		float num3 = (y2 = num);
		Vector3 vector2 = (localRotation.eulerAngles = eulerAngles);
		s3.transform.localRotation = localRotation;
		num = ang;
		localRotation = s4.transform.localRotation;
		eulerAngles = localRotation.eulerAngles;
		ref float y3 = ref eulerAngles.y;
		float num4 = (y3 = num);
		Vector3 vector3 = (localRotation.eulerAngles = eulerAngles);
		s4.transform.localRotation = localRotation;
		num = ang;
		localRotation = s5.transform.localRotation;
		eulerAngles = localRotation.eulerAngles;
		ref float y4 = ref eulerAngles.y;
		float num5 = (y4 = num);
		Vector3 vector4 = (localRotation.eulerAngles = eulerAngles);
		s5.transform.localRotation = localRotation;
		// The snake is shifted toward the side of the bend; for example, 17 degrees gives x = 2.
		float num6 = ang / 8.5f;
		Vector3 position = transform.position;
		ref float x = ref position.x;
		float num7 = (x = num6);
		Vector3 vector5 = (transform.position = position);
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
