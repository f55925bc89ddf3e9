using UnityEngine;

[System.Serializable]
///<summary>
/// Randomly places the model off center or in the center.
///</summary>
public class SkullMover : BaseMover {

 public bool rotate;

 public override void WakeUp() {
	Vector3 pos;
	// Seventy percent of spawns sit at x = 3 or -3, split evenly; the rest stay centred.
	if (Random.value<0.7) { 
	 if (Random.value>0.5) {
  	  pos=transform.position; pos.x=3; transform.position=pos;
	 } else {
   	  pos=transform.position; pos.x=-3; transform.position=pos;
	 }
	} else {
	 pos=transform.position; pos.x=0; transform.position=pos;
	}
 }
 
 public override void Hibernate() {}
 
 public virtual void BaseMover() {	
 }

 public override void UpdateSelf () {
 }
 
 public override void Main() {
 }
 
}
