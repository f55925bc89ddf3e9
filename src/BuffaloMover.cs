/*
 * Randomly lays out an obstacle group each time WakeUp runs. It shifts the group sideways and sets
 * its yaw, both by amounts that grow with getDifficulty(). It then places two cacti on each side
 * of a path whose half-width comes from multi and difficulty, and recentres the star in x and z.
 * The other overrides have empty bodies, so all placement happens in WakeUp.
 */
using System;
using UnityEngine;

[Serializable]
public class BuffaloMover : BaseMover
{
	public GameObject cactus1;
	
	public GameObject cactus2;
	
	public GameObject cactus3;
	
	public GameObject cactus4;
	
	public GameObject star;
	
	private float xOffset;
	
	private float pathWidth = 3f;
	
	public float multi;
	
	public override void WakeUp()
	{
		Vector3 position = transform.position;
		// The sideways offset replaces the old x and is uniform in ±getDifficulty(). For example,
		// difficulty 2 and a random 0.75 give 0.25 * 2 * 2 = 1.
		position.x = (UnityEngine.Random.value - 0.5f) * getDifficulty() * 2;
		transform.position = position;
		pathWidth = 3f + multi;
		// The half-width shrinks by a quarter of the difficulty and grows back by up to 1. With
		// multi 0, difficulty 2 and a random 0.5, the width is 3 - (0.5 - 0.5) = 3.
		pathWidth -= getDifficulty() / 4f - UnityEngine.Random.value;
		// Cacti 1 and 3 go to -pathWidth plus up to 1. Cacti 2 and 4 go to +pathWidth minus up to
		// 1. Each cactus draws its own random value, so the gap in each pair is at most 2 *
		// pathWidth.
		Vector3 localPosition = cactus1.transform.localPosition;
		localPosition.x = pathWidth * -1f;
		cactus1.transform.localPosition = localPosition;
		localPosition = cactus1.transform.localPosition;
		localPosition.x = cactus1.transform.localPosition.x + UnityEngine.Random.value;
		cactus1.transform.localPosition = localPosition;
		localPosition = cactus2.transform.localPosition;
		localPosition.x = pathWidth;
		cactus2.transform.localPosition = localPosition;
		localPosition = cactus2.transform.localPosition;
		localPosition.x = cactus2.transform.localPosition.x - UnityEngine.Random.value;
		cactus2.transform.localPosition = localPosition;
		localPosition = cactus3.transform.localPosition;
		localPosition.x = pathWidth * -1f;
		cactus3.transform.localPosition = localPosition;
		localPosition = cactus3.transform.localPosition;
		localPosition.x = cactus3.transform.localPosition.x + UnityEngine.Random.value;
		cactus3.transform.localPosition = localPosition;
		localPosition = cactus4.transform.localPosition;
		localPosition.x = pathWidth;
		cactus4.transform.localPosition = localPosition;
		localPosition = cactus4.transform.localPosition;
		localPosition.x = cactus4.transform.localPosition.x - UnityEngine.Random.value;
		cactus4.transform.localPosition = localPosition;
		Quaternion rotation = transform.rotation;
		Vector3 angles = rotation.eulerAngles;
		// Yaw is set, not added, to a value in ±3 * getDifficulty() degrees, which replaces any
		// earlier y rotation.
		angles.y = (UnityEngine.Random.value * 6f - 3f) * getDifficulty();
		rotation.eulerAngles = angles;
		transform.rotation = rotation;
		// Local x and z of the star are zeroed so it sits on the group's centre line. Its y is
		// kept.
		Vector3 starPosition = star.transform.localPosition;
		starPosition.x = 0f;
		star.transform.localPosition = starPosition;
		starPosition = star.transform.localPosition;
		starPosition.z = 0f;
		star.transform.localPosition = starPosition;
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
