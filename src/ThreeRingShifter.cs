/*
 * Exposes three public GameObject fields for ring objects. Awake and Main have empty bodies.
 */
using System;
using UnityEngine;

[Serializable]
public class ThreeRingShifter : MonoBehaviour
{
	public GameObject ring1;
	
	public GameObject ring2;
	
	public GameObject ring3;
	
	public virtual void Awake()
	{
	}
	
	public virtual void Main()
	{
	}
}
