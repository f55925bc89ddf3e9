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
		// Sets only the x scale from the planet's vscale; a vscale of 2.6 gives 1.
		// PlanetScript.self must already exist at Awake.
		float num = PlanetScript.self.vscale / 2.6f;
		Vector3 localScale = transform.localScale;
		ref float x = ref localScale.x;
		float num2 = (x = num);
		Vector3 vector = (transform.localScale = localScale);
	}

	public virtual void Main()
	{
	}
}
