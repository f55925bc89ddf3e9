/*
 * Makes three dolphins leap. WakeUp randomizes their phases and shifts the group sideways. Each
 * frame UpdateSelf advances the phases, sets each dolphin's height from its phase and then calls
 * getDolphinRotation to tilt it.
 */
using UnityEngine;

public class DolphinMover : BaseMover {

	public GameObject d1;
	public GameObject d2;
	public GameObject d3;
	
	public float d1p;
	public float d2p;
	public float d3p;
	
	public float phase;
	
	float rt;


	public override void WakeUp() {
		d1p = Random.value * 2;
		d2p = Random.value * 2;
		d3p = Random.value * 2;

		// (Random.value - 0.5)*6 gives an x from -3 to 3.
		var x = (Random.value - 0.5f)*6;
		transform.position = new Vector3(x, transform.position.y, transform.position.z);
	}

	public override void Hibernate() {
	}

	public virtual void BaseMover() {

	}

	public virtual void getDolphinRotation(GameObject d, float dp) {

		// rt is at most 8. Above 1 the dolphin keeps rolling about z at 100 degrees per second.
		// Near the bottom of the arc, where rt is 1 or less, its z angle snaps back to 0.
		rt = Mathf.Abs(Mathf.Cos(dp) * 8);
		if (rt > 1.0f) {
			var r = d.transform.rotation.eulerAngles.z - 100 * Time.deltaTime;

			d.transform.rotation = Quaternion.Euler(d.transform.rotation.eulerAngles.x, d.transform.rotation.eulerAngles.y, r);
		} else {
			var r = 0;

			d.transform.rotation = Quaternion.Euler(d.transform.rotation.eulerAngles.x, d.transform.rotation.eulerAngles.y, r);
		}

	}

	public override void UpdateSelf() {
		d1p += Time.deltaTime;
		d2p += Time.deltaTime;
		d3p += Time.deltaTime;

		// Height is |cos(phase)|*8 - 2, from -2 to 6, so each dolphin dips below 0 when the cosine
		// is small.
		var translation = Mathf.Abs(Mathf.Cos(d1p) * 8) - 2;
		d1.transform.position = new Vector3(d1.transform.position.x, translation, d1.transform.position.z);
		translation = Mathf.Abs(Mathf.Cos(d2p) * 8) - 2;
		d2.transform.position = new Vector3(d2.transform.position.x, translation, d2.transform.position.z);
		translation = Mathf.Abs(Mathf.Cos(d3p) * 8) - 2;
		d3.transform.position = new Vector3(d3.transform.position.x, translation, d3.transform.position.z);
		getDolphinRotation(d1, d1p);
		getDolphinRotation(d2, d2p);
		getDolphinRotation(d3, d3p);
	}

	public override void Main() {
	}
}
