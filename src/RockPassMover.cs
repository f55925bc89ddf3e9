/*
 * Faces the rock pass one of two ways, places it sideways, sinks it by a random depth and lifts
 * rp1 within it.
 */
using UnityEngine;

[System.Serializable]
///<summary>
/// Randomly turns and places the rock pass and lifts its first model.
///</summary>
public class RockPassMover : BaseMover {

 public GameObject rp1;
 public GameObject rp2;

 public override void WakeUp() {
	Vector3 rot;
	Vector3 pos;
	rot=this.transform.rotation.eulerAngles;
	if (Random.value>0.5) rot.y=-180; else rot.y=0;
	this.transform.rotation=Quaternion.Euler(rot);
	pos=transform.position;
	// 70% of draws go to x=3 or x=-3 (35% each); the other 30% stay centred.
	if (Random.value<0.7) { 
	 if (Random.value>0.5) pos.x=3; else pos.x=-3;
	} else pos.x=0;
	transform.position=pos;
	pos=transform.position;
	// The whole pass sinks to a y between 0 and -4.
	pos.y=Random.value*(-4f);
	transform.position=pos;
	pos=rp1.transform.localPosition;
	// rp1's local y is set to 4 on each wake-up, so it sits above the sunken parent.
	pos.y=4;
	rp1.transform.localPosition=pos;
 }

 public override void Hibernate() {
 }

 public virtual void BaseMover() {
 }
 
 public override void Main() {
 }
 
}
