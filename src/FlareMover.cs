/*
 * Lowers the object in local y while the plane's zeroHeight is above 70, stopping near -0.2.
 * Otherwise it raises the object back toward the local y it had in Awake. Either way it moves 0.01
 * units per second.
 */
using UnityEngine;

[System.Serializable]
public class FlareMover : MonoBehaviour {

		public PlaneScript ps;
		public float startY;
		
		public virtual void Awake () {
			startY = transform.localPosition.y;
		}
		 
		public virtual void Update () {
			
			Vector3 pos;
			
			if (ps.zeroHeight > 70){
				if (transform.localPosition.y > -0.2f) {
					pos = transform.localPosition;
				 	pos.y -= Time.deltaTime/100;
					transform.localPosition = pos;
				}
			}
			else {
				if (transform.localPosition.y < startY) {
					pos = transform.localPosition;
					pos.y += Time.deltaTime /100;
					transform.localPosition = pos;
				}
			}
		
		}
	
}
