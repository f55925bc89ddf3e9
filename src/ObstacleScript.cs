/*
 * On Awake, caches the PlaneScript from TerrainScroll.self. When scale is set, it multiplies the
 * object's current scale by a random factor between lowerScale and upperScale.
 */
using System;
using UnityEngine;

[Serializable]
public class ObstacleScript : MonoBehaviour
{
	public PlaneScript ps;
	
	public bool scale;
	
	public float upperScale = 1f;
	
	public float lowerScale = 0.5f;
	
	private float ls = 1f;
	
	public virtual void Awake()
	{
		ps = TerrainScroll.self.ps;
		if (scale)
		{
			// With the defaults 0.5 and 1, a random 0.4 gives 0.4 * 0.5 + 0.5 = 0.7.
			ls = UnityEngine.Random.value * (upperScale - lowerScale);
			ls += lowerScale;
			transform.localScale = transform.localScale * ls;
		}
	}
	
	public virtual void Main()
	{
	}
}
