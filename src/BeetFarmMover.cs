/*
 * Places the farm in one of three lanes and moves both cactus children sideways by one shared
 * random amount.
 */
using UnityEngine;

[System.Serializable]
///<summary>
/// Used to move houses and cactuses. 
///</summary>
public class BeetFarmMover : BaseMover {

 public int diff=1;

 public GameObject star;

 public GameObject cactus1;

 public GameObject cactus2;

 private float xoffset=0;

 public override void WakeUp() {
	Vector3 pos;
	// About a quarter of draws centre the farm; the rest split evenly between x=3 and x=-3, about
	// 37.5% each.
	if (Random.value>0.75) { 
   	 	 pos=transform.position; pos.x=0; transform.position=pos;
	} else {
	 if (Random.value>0.5) {
  	  pos=transform.position; pos.x=3; transform.position=pos;
	 } else {
   	  pos=transform.position; pos.x=-3; transform.position=pos;
	 }
	}
	// Gives a value between -2 and 2. For example, a draw of 0.75 gives (0.25)*4 = 1.
	xoffset=(Random.value-0.5f)*4;
	pos=cactus1.transform.localPosition; pos.x=xoffset; cactus1.transform.localPosition=pos;
	pos=cactus2.transform.localPosition; pos.x=xoffset; cactus2.transform.localPosition=pos;
 }
 public override void Hibernate() {}
 
 public virtual void BaseMover() {	
 }
 
 public override void Main() {
 }
 
}
