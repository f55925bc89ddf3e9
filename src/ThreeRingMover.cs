/*
 * Drives a group of three rings. WakeUp picks a random x from -2 to 2, a spin direction and a
 * speed, and for non-rotating groups shifts ring1 and ring3 symmetrically. UpdateSelf then spins
 * all three about z when rotate is set and swings them along local x when horisontalMove is set.
 */
using System;
using UnityEngine;

[Serializable]
public class ThreeRingMover : BaseMover
{
	public bool horisontalMove;

	public GameObject ring1;

	public GameObject ring2;

	public GameObject ring3;

	public bool rotate;

	public int dir;

	public float speed;

	public float hoff;

	public float phase;

	public ThreeRingMover()
	{
		dir = 1;
	}

	public override void WakeUp()
	{
		hoff = (UnityEngine.Random.value - 0.5f) * 4f;
		Vector3 position = transform.position;
		position.x = -2f + 4f * UnityEngine.Random.value;
		transform.position = position;
		if (!rotate)
		{
			// shift, in -1 to 1, is scaled by 2/distMult and applied in opposite directions to
			// ring1 and ring3, widening or narrowing their gap while ring2 stays put; it adds to
			// their current positions.
			float shift = -1f + 2f * UnityEngine.Random.value;
			shift *= 2f / TerrainScroll.self.distMult;
			position = ring1.transform.position;
			position.x = ring1.transform.position.x + shift;
			ring1.transform.position = position;
			position = ring3.transform.position;
			position.x = ring3.transform.position.x - shift;
			ring3.transform.position = position;
		}
		if (UnityEngine.Random.value > 0.5f)
		{
			dir = 1;
		}
		else
		{
			dir = -1;
		}
		// Speed is in degrees per second: difficulty 4 gives 20·2 = 40, negated when dir is -1.
		speed = 20f * dir * (1f + PlaneScript.self.difficulty / 4f);
	}

	public override void Hibernate()
	{
	}

	public override void UpdateSelf()
	{
		if (rotate)
		{
			Quaternion rotation = ring1.transform.rotation;
			Vector3 eulerAngles = rotation.eulerAngles;
			eulerAngles.z = ring1.transform.rotation.eulerAngles.z + Time.deltaTime * speed;
			rotation.eulerAngles = eulerAngles;
			ring1.transform.rotation = rotation;
			rotation = ring2.transform.rotation;
			eulerAngles = rotation.eulerAngles;
			eulerAngles.z = ring2.transform.rotation.eulerAngles.z + Time.deltaTime * speed;
			rotation.eulerAngles = eulerAngles;
			ring2.transform.rotation = rotation;
			rotation = ring3.transform.rotation;
			eulerAngles = rotation.eulerAngles;
			eulerAngles.z = ring3.transform.rotation.eulerAngles.z + Time.deltaTime * speed;
			rotation.eulerAngles = eulerAngles;
			ring3.transform.rotation = rotation;
		}
		if (horisontalMove)
		{
			phase += Time.deltaTime * 1.2f;
			Vector3 localPosition = ring1.transform.localPosition;
			// Each ring swings ±3 on local x at 1.2 rad/s, about 5.2 seconds per cycle; ring2 and
			// ring3 are offset by 0.7 and 1.4 rad, so the rings move as a wave.
			localPosition.x = Mathf.Cos(phase) * 3f;
			ring1.transform.localPosition = localPosition;
			localPosition = ring2.transform.localPosition;
			localPosition.x = Mathf.Cos(phase + 0.7f) * 3f;
			ring2.transform.localPosition = localPosition;
			localPosition = ring3.transform.localPosition;
			localPosition.x = Mathf.Cos(phase + 1.4f) * 3f;
			ring3.transform.localPosition = localPosition;
		}
	}

	public override void Main()
	{
	}
}
