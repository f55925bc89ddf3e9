/*
 * Gives the object a random yaw from -25 to 25 degrees once, in Awake.
 */
using UnityEngine;

public class ResortRotation : MonoBehaviour {

	 public void Awake () {
		
		var cy = -25f + Random.value*50f;
		
		transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, cy, transform.rotation.eulerAngles.z);

		
	}
}
