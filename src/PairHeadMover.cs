using UnityEngine;

[System.Serializable]
///<summary>
/// Randomly turns the model and places it off center or, turned sideways, in the center.
///</summary>
public class PairHeadMover : BaseMover {

 public override void WakeUp() {
	Vector3 rot;
	Vector3 pos;
	rot=this.transform.rotation.eulerAngles;
	if (Random.value>0.5) rot.y=-180; else rot.y=0;
	this.transform.rotation=Quaternion.Euler(rot);
	// Seventy percent of spawns sit at x = 2 or -2, facing 0 or -180; the rest are centred and
	// turned to 90 degrees, replacing the first turn.
	if (Random.value<0.7) { 
	 if (Random.value>0.5) {
  	  pos=transform.position; pos.x=2; transform.position=pos;
	 } else {
   	  pos=transform.position; pos.x=-2; transform.position=pos;
	 }
	} else {
	 rot=this.transform.rotation.eulerAngles; rot.y=90; this.transform.rotation=Quaternion.Euler(rot);
	 pos=transform.position; pos.x=0; transform.position=pos;
	}
 }
 
 public override void Hibernate() {}
 
 public virtual void BaseMover() {	
 }

 public override void Main() {
 }
 
}
