using UnityEngine;

[System.Serializable]
///<summary>
/// Randomly turns the rune and shifts it to one side.
///</summary>
public class RuneMover : BaseMover {

 public override void WakeUp() {
	Vector3 rot;
	Vector3 pos;
	rot=this.transform.rotation.eulerAngles;
	// Turn and side are picked separately: plus or minus 25 degrees, and local x 2 or -2.
	if (Random.value>0.5) {
	 rot.y=25;
	} else rot.y=-25;
	this.transform.rotation=Quaternion.Euler(rot);
	pos=this.transform.localPosition;
	if (Random.value>0.5) {
	 pos.x=2;
	} else pos.x=-2;
	this.transform.localPosition=pos;
 }
 
 public override void Hibernate() {}
 
 public virtual void BaseMover() {	
 }

 public override void UpdateSelf () {
 }
 
 public override void Main() {
 }
 
}
