/*
 * Spins the object about its local z axis by -100 degrees per second, updated every frame.
 */
using UnityEngine;

[System.Serializable]
public class FanBlade : MonoBehaviour {

		public virtual void Update () {
			Vector3 euler = transform.localRotation.eulerAngles;
			euler.z += Time.deltaTime * -100;
			transform.localRotation = Quaternion.Euler(euler);
		}
	
}
