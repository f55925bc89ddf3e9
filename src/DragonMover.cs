/*
 * Places the dragon, turns its smoke on while it is awake, and each update flaps its mirrored
 * wings and sets its height from its z distance to the plane.
 */
using UnityEngine;

[System.Serializable]
///<summary>
/// Dragon motion management and smoke activation/deactivation.
///</summary>
public class DragonMover : BaseMover {

 public float phs=1;

 public GameObject wing1;

 public GameObject wing2;

 public ParticleEmitter smoke;

 public bool nomove=false;

 public float pdist=0;
 
 private float ang=0;

 public override void WakeUp() {
  Vector3 pos;
  Vector3 rot;
  // Only the centred case, about 20% of draws, resets the yaw to 0; side placements at x=±4 keep
  // their rotation.
  if (Random.value>0.8) {
   pos=transform.position; pos.x=0; transform.position=pos;
   rot=transform.rotation.eulerAngles; rot.y=0; transform.rotation=Quaternion.Euler(rot);
  } else { 
   if (Random.value>0.5) {
  	pos=transform.position; pos.x=4; transform.position=pos;
   } else {
   	pos=transform.position; pos.x=-4; transform.position=pos;
   }
  }
  smoke.emit=true;
 }

 public override void Hibernate() {smoke.emit=false;}

 public virtual void BaseMover() {	
 }
 
 public override void UpdateSelf () {
  Vector3 rot;
  Vector3 pos;
  pdist=transform.position.z-PlaneScript.self.transform.position.z;
  // With nomove the distance is inverted, so the dragon rises as the plane comes closer. For
  // example, 10 units ahead gives 15-10 = 5.
  if (nomove) pdist=15-pdist;
  if (pdist<0) pdist=0;
  // ang swings between -10 and 10, so each wing turns up to 40 degrees, one opposite the other.
  ang=Mathf.Cos(phs)*10;
  phs+=Time.deltaTime*7;
  rot=wing1.transform.localRotation.eulerAngles; rot.z=ang*4; wing1.transform.localRotation=Quaternion.Euler(rot);
  rot=wing2.transform.localRotation.eulerAngles; rot.z=ang*-4; wing2.transform.localRotation=Quaternion.Euler(rot);
  // Height is 1, plus a bob of ±0.25, plus a third of the clamped distance. For example, pdist 9
  // lifts it about 3.
  pos=transform.position; pos.y=1+Mathf.Cos(phs)/4+pdist/3; transform.position=pos;
 }

 public override void Main() {
 }
 
}
