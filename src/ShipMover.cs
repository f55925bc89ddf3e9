/*
 * Sets up the ship's start position and facing; each update can drift it sideways, and it always
 * rocks.
 */
using UnityEngine;

[System.Serializable]
///<summary>
/// Used to move the ship sideways and rock it.
///</summary>
public class ShipMover : BaseMover {

 public int dir=1;
 public bool move;
 public float phase;

 public override void WakeUp() {
	Vector3 pos;
	Vector3 rot;
	// Moving ships start centred. Stationary ones take their x from getVL(0,0) divided by 3.
	if (move) {
	 pos=transform.position; pos.x=0; transform.position=pos;
	} else {
	 rot=transform.rotation.eulerAngles; rot.y=Random.value*30-15; transform.rotation=Quaternion.Euler(rot);
	 pos=transform.position; pos.x=getVL(0,0)/3; transform.position=pos;
	}
	// dir is matched to the yaw: -1 faces 180 and 1 faces 0. UpdateSelf reads dir to choose the
	// drift direction.
	if (Random.value<=0.5) {
	 dir=-1;rot=transform.rotation.eulerAngles; rot.y=180; transform.rotation=Quaternion.Euler(rot);
	} else 
	{
	 dir=1;rot=transform.rotation.eulerAngles; rot.y=0; transform.rotation=Quaternion.Euler(rot);
	}
 }
 
 public override void Hibernate() {}
 
 public virtual void BaseMover() {	
 }

 public override void UpdateSelf () {
  Vector3 pos;
  Vector3 rot;
  // The else belongs to the inner if, so a ship with move false never drifts.
  if (move) if (dir==1) {
	// Drift is a sixth of the plane's speed per second. For example, speed 12 moves the ship 2
	// units each second.
	pos=transform.position; pos.x=transform.position.x+Time.deltaTime*(PlaneScript.self.speed/6); transform.position=pos;
  } else {
	pos=transform.position; pos.x=transform.position.x-Time.deltaTime*(PlaneScript.self.speed/6); transform.position=pos;
  }
  phase+=2*Time.deltaTime;
  // Euler angles are in degrees, so cos(phase) rocks the ship by only ±1 degree, at 2 radians of
  // phase per second.
  rot=transform.localRotation.eulerAngles; rot.z=Mathf.Cos(phase); transform.localRotation=Quaternion.Euler(rot);
 }
 
 public override void Main() {
 }
 
}
