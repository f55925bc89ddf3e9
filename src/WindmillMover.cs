/*
 * Places the windmill and its optional w1 and w2 models sideways at random, and spins rot, plus
 * rot2 if present, on each update.
 */
using UnityEngine;

[System.Serializable]
///<summary>
/// Used to randomly place and animate the windmill.
///</summary>
public class WindmillMover : BaseMover {

 public int diff=1;

 public GameObject rot;

 public GameObject rot2;

 public GameObject w1;

 public GameObject w2;

 public override void WakeUp() {
	Vector3 pos;
	// The windmill goes to x=2 or x=-2 at even odds.
	if (Random.value>0.5) { 
   	 pos=transform.position; pos.x=2; transform.position=pos;
	} else {
   	 pos=transform.position; pos.x=-2; transform.position=pos;
	}
	// w1 and w2 are optional. Each one draws its own side, so they may land on different sides.
	if (w1!=null) if (Random.value>0.5) {  
   	 pos=w1.transform.localPosition; pos.x=2; w1.transform.localPosition=pos;
	} else {
   	 pos=w1.transform.localPosition; pos.x=-2; w1.transform.localPosition=pos;
	}
	if (w2!=null) if (Random.value>0.5) {
   	 pos=w2.transform.localPosition; pos.x=2; w2.transform.localPosition=pos;
	} else {
   	 pos=w2.transform.localPosition; pos.x=-2; w2.transform.localPosition=pos;
	}
 }

 public override void UpdateSelf () {
  Vector3 angles;
  // rot2 is optional, but rot is not null-checked and must be assigned.
  if (rot2 != null) { 
   angles=rot2.transform.rotation.eulerAngles; angles.z=rot2.transform.rotation.eulerAngles.z+Time.deltaTime*100; rot2.transform.rotation=Quaternion.Euler(angles);
  }
  // The blades spin 100 degrees per second about z; eulerAngles comes back in the 0 to 360 range,
  // so the angle does not keep growing.
  angles=rot.transform.rotation.eulerAngles; angles.z=rot.transform.rotation.eulerAngles.z+Time.deltaTime*100; rot.transform.rotation=Quaternion.Euler(angles);
 }

 public override void Hibernate() {}
 
 public virtual void BaseMover() {	
 }
 
 public override void Main() {
 }
 
}
