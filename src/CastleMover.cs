/*
 * Usually leaves the ruined castle's tower centred and sometimes moves it to one side.
 */
using UnityEngine;

[System.Serializable]
///<summary>
/// Used to randomly position the tower of the ruined castle.
///</summary>
public class CastleMover : BaseMover {

 public GameObject tower;

 public override void WakeUp() {
	Vector3 pos;
	// With a 30% chance the tower goes to x=4 or x=-4 (about 15% each); otherwise it stays at
	// local x=0.
	if (Random.value>0.7) { 
   	 if (Random.value>0.5) {
	  pos=tower.transform.localPosition; pos.x=4; tower.transform.localPosition=pos;
	 } else {
	  pos=tower.transform.localPosition; pos.x=-4; tower.transform.localPosition=pos;
	 }
	} else {
	 pos=tower.transform.localPosition; pos.x=0; tower.transform.localPosition=pos;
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
