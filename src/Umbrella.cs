/*
 * Places the object at a random x from -2.5 to 2.5 once, in Awake.
 */
using UnityEngine;

public class Umbrella : MonoBehaviour {

   public void Awake () {
		var x = Random.value*5 - 2.5f;
		transform.position = new Vector3(x, transform.position.y, transform.position.z);
		

	}
}
