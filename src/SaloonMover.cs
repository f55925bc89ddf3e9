/*
 * On WakeUp, picks one of two facings, moves both cacti to a local x that shrinks as difficulty
 * rises, and then shifts the whole object sideways.
 */
using System;
using UnityEngine;

[Serializable]
public class SaloonMover : BaseMover
{
	public int diff = 1;
	
	public GameObject cactus1;
	
	public GameObject cactus2;
	
	public override void WakeUp()
	{
		if (UnityEngine.Random.value > 0.5f)
		{
			Quaternion rotation = transform.rotation;
			Vector3 angles = rotation.eulerAngles;
			// This branch adds 180 to the current yaw, while the other branch sets yaw to 0. The
			// flipped facing therefore depends on any earlier yaw, but the other facing is fixed.
			angles.y = transform.rotation.eulerAngles.y + 180f;
			rotation.eulerAngles = angles;
			transform.rotation = rotation;
		}
		else
		{
			Quaternion rotation = transform.rotation;
			Vector3 angles = rotation.eulerAngles;
			angles.y = 0f;
			rotation.eulerAngles = angles;
			transform.rotation = rotation;
		}
		Vector3 localPosition = cactus1.transform.localPosition;
		// Both cacti get the same x. For example, difficulty 2.6 gives 7 - 2.6 / 1.3 = 5.
		localPosition.x = 7f - getDifficulty() / 1.3f;
		cactus1.transform.localPosition = localPosition;
		Vector3 localPosition2 = cactus2.transform.localPosition;
		localPosition2.x = 7f - getDifficulty() / 1.3f;
		cactus2.transform.localPosition = localPosition2;
		Vector3 position = transform.position;
		// The sideways position is set last and absolutely, uniform in ±getDifficulty(). It does
		// not depend on the facing chosen above.
		position.x = (UnityEngine.Random.value - 0.5f) * getDifficulty() * 2;
		transform.position = position;
	}
	
	public override void Hibernate()
	{
	}
	
	public virtual void BaseMover()
	{
	}
	
	public override void Main()
	{
	}
}
