/*
 * On Awake, sets only the x scale to PlanetScript.self.vscale divided by 2.6; y and z stay.
 */
using System;
using UnityEngine;

[Serializable]
public class CandyWrapScript : MonoBehaviour
{
	public CandyWrapScript()
	{
	}

	public virtual void Awake()
	{
		Vector3 localScale = transform.localScale;
		localScale.x = PlanetScript.self.vscale / 2.6f;
		transform.localScale = localScale;
	}

	public virtual void Main()
	{
	}
}
