/*
 * On Awake, mirrors p1 and p2 across world x = 0. Each is mirrored on its own with even odds,
 * which gives four possible layouts.
 */
using System;
using UnityEngine;

[Serializable]
public class RockPassShuffle : MonoBehaviour
{
	public GameObject p1;
	
	public GameObject p2;
	
	public GameObject p3;
	
	public virtual void Awake()
	{
		if (UnityEngine.Random.value > 0.5f)
		{
			Vector3 position = p1.transform.position;
			// Negating the world x mirrors about the world origin, not about the parent. For
			// example, 4 becomes -4.
			position.x = p1.transform.position.x * -1f;
			p1.transform.position = position;
		}
		if (UnityEngine.Random.value > 0.5f)
		{
			Vector3 position2 = p2.transform.position;
			position2.x = p2.transform.position.x * -1f;
			p2.transform.position = position2;
		}
	}
	
	public virtual void Main()
	{
	}
}
