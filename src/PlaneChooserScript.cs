/*
 * Keeps one of seven plane models, fields p1 to p7, as the current model. It spins that model
 * slowly around its vertical axis and eases this object sideways so the model ends up centred.
 */
using UnityEngine;

public class PlaneChooserScript : MonoBehaviour
{
		public GameObject p1;
		public GameObject p2;
		public GameObject p3;
		public GameObject p4;
		public GameObject p5;
		public GameObject p6;
		public GameObject p7;
		public GameObject cPrefab;

		/// <summary>
		/// Looks the field up by name through reflection, so ind 3 reads p3; only 1 to 7 have
		/// matching fields.
		/// </summary>
		public virtual void selectPrefab (int ind)
		{
			print ("@@"+ind);
			cPrefab = this.GetType().GetField("p"+ind).GetValue(this) as GameObject;

		}
		
		public virtual void Update ()
		{
				// Adds 12 degrees per second to the model's yaw.
				float yVal = cPrefab.transform.rotation.eulerAngles.y + (Time.deltaTime * 12);
				Quaternion quat = cPrefab.transform.rotation;
				Vector3 euler = quat.eulerAngles;
				euler.y = yVal;
				quat.eulerAngles = euler;
				cPrefab.transform.rotation = quat;

			// Each frame moves one seventh of the gap toward the model's negated local x plus 0.5.
			// Example: with the model at x 1 and this object at 0, the target is -0.5 and the step
			// is about -0.071.
			float f = this.transform.localPosition.x  + ((((cPrefab.transform.localPosition.x*-1)+0.5f) - this.transform.position.x)/7);
			Vector3 fill = this.transform.localPosition;
			fill.x = f;
			this.transform.localPosition = fill;
		}
}
