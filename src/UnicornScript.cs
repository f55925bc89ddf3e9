/*
 * Drives a companion object that follows the plane. Awake finds the object named PaperPlane and
 * its PlaneScript. UpdateSelf rebuilds the object's position from the plane every call and, while
 * stayUpTimer is above 5, spawns stars or objects through the plane's terrainScript. @out acts as
 * an approach value: it climbs toward 10, drops while stayUpTimer is below 2, and sets both the
 * forward offset and the height above zeroHeight. shuttle and secondaryMode choose between
 * movement and spawning styles.
 */
using System;
using UnityEngine;

[Serializable]
public class UnicornScript : MonoBehaviour
{
	public bool holding = true;
	
	public PlaneScript ps;
	
	public float phs;
	
	public float @out;
	
	public GameObject star;
	
	private float starTimer = 4f;
	
	public GameObject pfMeteor;
	
	public float meteorTimer;
	
	public bool shuttle;
	
	public float fartDist = 1f;
	
	public GameObject trail;
	
	private Vector3 pv;
	
	private ObjectScript spawnedObject;
	
	private BonusScript spawnedStar;
	
	private float m = 1f;
	
	public float stopTimer;
	
	public bool stop;
	
	public int secondaryMode;
	
	public MeshRenderer rend;
	
	public float legPhase;
	
	public GameObject legBackRight;
	
	public GameObject kneeBackRight;
	
	public GameObject legFrontRight;
	
	public GameObject kneeFrontRight;
	
	/// <summary>
	/// Only the renderer is hidden, so a secondary instance still follows the plane and spawns
	/// objects.
	/// </summary>
	public virtual void setSecondary()
	{
		rend.enabled = false;
	}
	
	public virtual void Awake()
	{
		GameObject plane = GameObject.Find("PaperPlane");
		// ps is null when no object named PaperPlane exists, and UpdateSelf reads ps whenever @out
		// is not negative.
		ps = plane == null ? null : plane.GetComponent("PlaneScript") as PlaneScript;
		// Secondary instances stay hidden and silent. Other non-shuttle instances play the Unicorn
		// sound once.
		if (secondaryMode == 1)
		{
			setSecondary();
		}
		else if (!shuttle)
		{
			SoundManager.self.playSound("Unicorn", 0f);
		}
	}
	
	public virtual void UpdateSelf()
	{
		if (pfMeteor != null)
		{
			// meteorTimer starts at 0, so the first call already expires it. After that, pv is set
			// every 1.5 seconds to a point 5 to 15 units ahead in z, 25 units up, and at a random
			// x in ±5.
			meteorTimer -= Time.deltaTime;
			if (meteorTimer < 0)
			{
				meteorTimer = 1.5f;
				pv = transform.position;
				pv.z += 5 + UnityEngine.Random.value * 10;
				pv.y += 25f;
				pv.x = UnityEngine.Random.value * 10 - 5f;
			}
		}
		// @out rises by 3 per second. A negative @out, caused by the drop below, ends the call
		// early, so starTimer also pauses until @out climbs back to zero.
		@out += Time.deltaTime * 3;
		if (@out < 0)
		{
			return;
		}
		starTimer -= Time.deltaTime;
		// At the cap of 10, the (10 - @out) height term is zero, which leaves only the sway above
		// zeroHeight.
		if (@out > 10)
		{
			@out = 10;
		}
		// Spawns every 0.5 seconds while stayUpTimer is above 5, and the first spawn waits out the
		// initial 4-second starTimer. When stayUpTimer is below 2, @out falls by 10 per second, a
		// net 7 after the rise.
		if (starTimer < 0 && ps.stayUpTimer > 5f)
		{
			starTimer = 0.5f;
			if (secondaryMode == 1)
			{
				// Secondary mode asks terrainScript.AddObject for an object instead of a star and
				// places it at this object's position.
				spawnedObject = ps.terrainScript.AddObject(4, 1, 1);
				spawnedObject.transform.position = transform.position;
			}
			else
			{
				spawnedStar = ps.terrainScript.AddBonus("star");
				SoundManager.self.playSound("UnicornStar", 0f);
				spawnedStar.transform.position = transform.position;
			}
			// Each spawn by a non-shuttle instance resets fartDist to 1, which starts the sideways
			// jitter at the end of the method.
			if (!shuttle)
			{
				fartDist = 1f;
			}
		}
		else if (ps.stayUpTimer < 2f)
		{
			@out -= Time.deltaTime * 10f;
		}
		// The position is rebuilt from the plane's position, and x and y are then overwritten
		// outright, so no offset carries over between calls. For example, @out 10 puts a secondary
		// instance 30 units ahead and other instances 10 units ahead.
		transform.position = ps.transform.position;
		if (secondaryMode == 1)
		{
			Vector3 position = transform.position;
			position.z = transform.position.z + @out * 3f;
			transform.position = position;
		}
		else
		{
			Vector3 position = transform.position;
			position.z = transform.position.z + @out;
			transform.position = position;
		}
		// For a shuttle in secondaryMode 0, the pause and the motion alternate. The pause lasts
		// 0.5 to 1.5 seconds with phs frozen, and the motion lasts 1 to 3 seconds. Non-shuttle
		// instances never set stop. Other modes only reset the timer and leave stop unchanged.
		if (stopTimer < 0)
		{
			if (secondaryMode == 0)
			{
				if (stop)
				{
					stopTimer = UnityEngine.Random.value * 2 + 1f;
					stop = false;
				}
				else
				{
					stopTimer = UnityEngine.Random.value + 0.5f;
					if (shuttle)
					{
						stop = true;
					}
				}
			}
			else
			{
				stopTimer = 0f;
			}
		}
		else
		{
			stopTimer -= Time.deltaTime;
		}
		if (!shuttle)
		{
			// Roll and pitch are zeroed so that only yaw remains.
			Quaternion rotation = transform.rotation;
			Vector3 angles = rotation.eulerAngles;
			angles.z = 0f;
			rotation.eulerAngles = angles;
			transform.rotation = rotation;
			rotation = transform.rotation;
			angles = rotation.eulerAngles;
			angles.x = 0f;
			rotation.eulerAngles = angles;
			transform.rotation = rotation;
			if (!stop)
			{
				phs += Time.deltaTime / 2f;
			}
			// Only legBackRight is null-checked, so the other three joints must be assigned
			// whenever it is. The knees swing at twice the leg frequency.
			if (legBackRight != null)
			{
				legPhase += Time.deltaTime * 5f;
				Quaternion localRotation = legBackRight.transform.localRotation;
				Vector3 localAngles = localRotation.eulerAngles;
				localAngles.z = 110 + Mathf.Cos(legPhase) * 30f;
				localRotation.eulerAngles = localAngles;
				legBackRight.transform.localRotation = localRotation;
				localRotation = kneeBackRight.transform.localRotation;
				localAngles = localRotation.eulerAngles;
				localAngles.z = 30 + Mathf.Cos(legPhase * 2) * 20f;
				localRotation.eulerAngles = localAngles;
				kneeBackRight.transform.localRotation = localRotation;
				localRotation = legFrontRight.transform.localRotation;
				localAngles = localRotation.eulerAngles;
				localAngles.z = 60 + Mathf.Cos(legPhase) * 30f;
				localRotation.eulerAngles = localAngles;
				legFrontRight.transform.localRotation = localRotation;
				localRotation = kneeFrontRight.transform.localRotation;
				localAngles = localRotation.eulerAngles;
				localAngles.z = 0 + Mathf.Cos(legPhase * 2) * 20f;
				localRotation.eulerAngles = localAngles;
				kneeFrontRight.transform.localRotation = localRotation;
			}
			Vector3 position = transform.position;
			// With m at 1, x swings ±2 around world x = 0, not around the plane's x. y equals
			// zeroHeight + sin(3 * phs) + 2 * (10 - @out), which is 20 units above zeroHeight at
			// @out 0.
			position.x = Mathf.Cos(phs) * 2 * m;
			transform.position = position;
			position = transform.position;
			position.y = ps.zeroHeight + Mathf.Sin(phs * 3f) + (10 - @out) * 2 * m;
			transform.position = position;
		}
		else
		{
			// Shuttle mode sets m to 2, and it stays 2 even if shuttle is later cleared. The roll
			// banks 10 degrees per unit of x, with a fixed pitch of -20 degrees.
			m = 2f;
			Quaternion rotation = transform.rotation;
			Vector3 angles = rotation.eulerAngles;
			angles.z = transform.position.x * 10f;
			rotation.eulerAngles = angles;
			transform.rotation = rotation;
			rotation = transform.rotation;
			angles = rotation.eulerAngles;
			angles.x = -20f;
			rotation.eulerAngles = angles;
			transform.rotation = rotation;
			if (!stop)
			{
				phs += Time.deltaTime;
			}
			Vector3 position = transform.position;
			// x swings ±5 (2.5 * 2), and the height term becomes 4 * (10 - @out), which is 40
			// units above zeroHeight at @out 0.
			position.x = Mathf.Cos(phs) * 2.5f * m;
			transform.position = position;
			position = transform.position;
			position.y = ps.zeroHeight + Mathf.Sin(phs * 2f) * 1.4f + (10 - @out) * 2 * m;
			transform.position = position;
		}
		// fartDist falls by 2 per second, so after a reset to 1 the jitter of at most 0.5 units
		// applies only during the first quarter second, while fartDist is above 0.5.
		if (fartDist > 0)
		{
			fartDist -= Time.deltaTime * 2f;
			if (fartDist > 0.5f)
			{
				Vector3 position = transform.position;
				position.x = transform.position.x + fartDist * UnityEngine.Random.value * 0.5f;
				transform.position = position;
			}
		}
	}
	
	public virtual void Main()
	{
	}
}
