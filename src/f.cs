/*
 * Every method here has an empty body, so this component does nothing.
 */
using System;
using UnityEngine;

[Serializable]
public class f : MonoBehaviour
{
	public f()
	{
	}

	public virtual void UpdateNOT()
	{
	}

	public virtual void Main()
	{
	}
}
