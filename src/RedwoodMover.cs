/*
 * Tilts the redwood 15 degrees one way or the other about y, at even odds, and keeps its other
 * angles.
 */
using UnityEngine;

[System.Serializable]
///<summary>
/// Used to randomly turn redwood trees. 
///</summary>
public class RedwoodMover : BaseMover {

 public override void WakeUp() {
	Vector3 rot=this.transform.rotation.eulerAngles;
	if (Random.value>0.5) {
	 rot.y=15;
	} else rot.y=-15;
	this.transform.rotation=Quaternion.Euler(rot);
 }
 
 public override void Hibernate() {}
 
 public virtual void BaseMover() {	
 }

 public override void UpdateSelf () {
 }
 
 public override void Main() {
 }
 
}
