/*
 * On Awake, shifts the object up to 2 units either way in local x when doshifty is set. Then, with
 * even odds, it raises star by starYRandom in world y.
 */
using System;
using UnityEngine;

[Serializable]
public class ThreePhaseRotation : MonoBehaviour
{
	public GameObject star;
	
	public float starYRandom = 3f;
	
	public bool doshifty = true;
	
	public virtual void Awake()
	{
		if (doshifty)
		{
			Vector3 localPosition = transform.localPosition;
			localPosition.x = transform.localPosition.x + (UnityEngine.Random.value * 4f - 2f);
			transform.localPosition = localPosition;
		}
		// The null check lets the component run without a star. Because && short-circuits, the
		// random draw happens only when star is set.
		if (star != null && UnityEngine.Random.value > 0.5f)
		{
			Vector3 position = star.transform.position;
			position.y = star.transform.position.y + starYRandom;
			star.transform.position = position;
		}
	}
	
	public virtual void Main()
	{
	}
}
