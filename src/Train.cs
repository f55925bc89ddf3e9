/*
 * Pushes the object up to 10 units further toward negative local x on Awake. After gotime seconds
 * it moves toward +x at 2 units per second until x reaches -154.
 */
using System;
using UnityEngine;

[Serializable]
public class Train : MonoBehaviour
{
	public float gotime = 1f;
	
	public virtual void Awake()
	{
		Vector3 localPosition = transform.localPosition;
		localPosition.x = transform.localPosition.x - 10f * UnityEngine.Random.value;
		transform.localPosition = localPosition;
	}
	
	public virtual void Update()
	{
		if (gotime <= 0)
		{
			// Movement stops once x reaches -154. An object that is already at or past -154 never
			// moves.
			if (transform.localPosition.x < -154)
			{
				Vector3 localPosition = transform.localPosition;
				localPosition.x = transform.localPosition.x + Time.deltaTime * 2f;
				transform.localPosition = localPosition;
			}
		}
		else
		{
			gotime -= Time.deltaTime;
		}
	}
	
	public virtual void Main()
	{
	}
}
