/*
 * Places the temple on a random side and restores its parts to their cached starting poses. On
 * about half of wake-ups it lets them spread, tilt and sink as the plane approaches. Awake has to
 * cache the poses before WakeUp can reset them. f3 is optional, and it also decides whether the
 * temple gets yawed.
 */
using UnityEngine;

[System.Serializable]
///<summary>
/// Used to randomly position the temple and let its parts fall apart when the plane comes near.
///</summary>
public class TempleMover : BaseMover {

 public GameObject tower;

 public float angle=0;

 public float pdist=0;

 public GameObject f1;

 public GameObject f2;

 public GameObject f3;

 public Vector3 f1s;

 public Vector3 f2s;

 public Quaternion f1r;

 public Quaternion f3r;

 public Quaternion f2r;

 public bool willfall;

 /// <summary>
 /// Random offset between -2.5 and 2.5 that shifts both trigger distances in UpdateSelf.
 /// </summary>
 public float doffs=0;

 /// <summary>
 /// Stores the parts' starting local poses so that every WakeUp can undo the previous collapse.
 /// </summary>
 public virtual void Awake() {
	f1s=f1.transform.localPosition;
	f2s=f2.transform.localPosition;
	f1r=f1.transform.localRotation;
	f2r=f2.transform.localRotation;
	if (f3!=null) f3r=f3.transform.localRotation;
 }

 public override void WakeUp() {
	Vector3 pos;
	Vector3 rot;
	doffs=(Random.value-0.5f)*5;
	if (Random.value>0.5) {
	 pos=transform.localPosition; pos.x=3; transform.localPosition=pos;
	} else {
	 pos=transform.localPosition; pos.x=-3; transform.localPosition=pos;
	}
	// Only temples that have an f3 are turned, by 25 degrees either way.
	if (f3!=null) if (Random.value>0.5) {
	 rot=this.transform.rotation.eulerAngles; rot.y=25; this.transform.rotation=Quaternion.Euler(rot);
	} else {
	 rot=this.transform.rotation.eulerAngles; rot.y=-25; this.transform.rotation=Quaternion.Euler(rot);
	}
	if (Random.value>0.5) willfall=true; else willfall=false;
	// Restores the cached poses and resets angle; without this, a reused temple would start out
	// already collapsed.
	f1.transform.localPosition=f1s;
	f2.transform.localPosition=f2s;
	f1.transform.localRotation=f1r;
	f2.transform.localRotation=f2r;
	if (f3!=null) f3.transform.localRotation=f3r;
	angle=0;
 }

 public override void Hibernate() {}
 
 public virtual void BaseMover() {	
 }

 public override void UpdateSelf () {
  Vector3 pos;
  Vector3 rot;
  pdist=transform.position.z-PlaneScript.self.transform.position.z;
  // Collapse starts once the plane is closer than 17+doffs. For example, with doffs 1 the parts
  // spread from 18 down to 13, and after that they only tilt and sink.
  if (pdist<17+doffs) if (willfall) { 
   if (pdist>12+doffs) {
    // f1 and f2 slide apart along z at half the plane's speed per second.
    pos=f1.transform.position; pos.z=f1.transform.position.z-Time.deltaTime/2*PlaneScript.self.speed; f1.transform.position=pos;
    pos=f2.transform.position; pos.z=f2.transform.position.z+Time.deltaTime/2*PlaneScript.self.speed; f2.transform.position=pos;
   }
   // angle falls by 10 times the speed each second. f1 takes angle and f2 the mirrored value.
   angle-=(Time.deltaTime*10*PlaneScript.self.speed);
   rot=f1.transform.rotation.eulerAngles; rot.z=angle; f1.transform.rotation=Quaternion.Euler(rot);
   // f3 turns by half the angle until angle passes -100, so it stops near -50 degrees.
   if (f3!=null) if (angle>-100) {
    rot=f3.transform.rotation.eulerAngles; rot.z=angle/2; f3.transform.rotation=Quaternion.Euler(rot);
   }
   rot=f2.transform.rotation.eulerAngles; rot.z=angle*-1; f2.transform.rotation=Quaternion.Euler(rot);
   // Both parts sink at half the plane's speed per second.
   pos=f1.transform.position; pos.y=f1.transform.position.y-Time.deltaTime/2*PlaneScript.self.speed; f1.transform.position=pos;
   pos=f2.transform.position; pos.y=f2.transform.position.y-Time.deltaTime/2*PlaneScript.self.speed; f2.transform.position=pos;
  }
 }
 
 public override void Main() {
 }
 
}
