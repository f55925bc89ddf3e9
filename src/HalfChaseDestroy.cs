/*
 * On Awake, destroys its own object about 35% of the time, whenever a random value exceeds 0.65.
 */
using System;
using UnityEngine;

[Serializable]
public class HalfChaseDestroy : MonoBehaviour
{
	public virtual void Awake()
	{
		if (UnityEngine.Random.value > 0.65f)
		{
			Destroy(gameObject);
		}
	}
	
	public virtual void Main()
	{
	}
}
