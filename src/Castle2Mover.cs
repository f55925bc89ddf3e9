/*
 * Puts the tower on a random side and faces the whole castle one of two ways, with each choice at
 * even odds.
 */
using UnityEngine;

[System.Serializable]
///<summary>
/// Used to randomly place the castle tower and turn the castle.
///</summary>
public class Castle2Mover : BaseMover {

 public GameObject tower;

 public override void WakeUp() {
	Vector3 pos;
	Vector3 rot;
	// The tower's local x becomes 4 or -4, relative to the castle.
	if (Random.value>0.5) {
  	 pos=tower.transform.localPosition; pos.x=4; tower.transform.localPosition=pos;
	} else {
	 pos=tower.transform.localPosition; pos.x=-4; tower.transform.localPosition=pos;
	}
	if (Random.value>0.5) {
	 // Only the yaw is replaced, so the castle's x and z angles stay as they were.
	 rot=this.transform.rotation.eulerAngles; rot.y=180; this.transform.rotation=Quaternion.Euler(rot);
	} else {
     rot=this.transform.rotation.eulerAngles; rot.y=0; this.transform.rotation=Quaternion.Euler(rot);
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
