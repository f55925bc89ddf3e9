/*
 * On Awake, swaps the world positions of ring1 and ring2 with even odds. Both positions are read
 * before either is written, so neither is lost.
 */
using System;
using UnityEngine;

[Serializable]
public class ThreeRingStarTreeSwap : MonoBehaviour
{
	public GameObject ring1;
	
	public GameObject ring2;
	
	public virtual void Awake()
	{
		if (UnityEngine.Random.value > 0.5f)
		{
			Vector3 position = ring1.transform.position;
			Vector3 position2 = ring2.transform.position;
			ring2.transform.position = position;
			ring1.transform.position = position2;
		}
	}
	
	public virtual void Main()
	{
	}
}
