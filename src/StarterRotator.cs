/*
 * Spins the object about its local z at 20 degrees per second. The rotation is rebuilt from the
 * accumulated angle a each frame rather than added to the current rotation.
 */
using System;
using UnityEngine;

[Serializable]
public class StarterRotator : MonoBehaviour
{
	public float a;
	
	public virtual void Update()
	{
		a += Time.deltaTime * 20f;
		transform.localRotation = Quaternion.AngleAxis(a, Vector3.forward);
	}
	
	public virtual void Main()
	{
	}
}
