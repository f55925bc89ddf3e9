/*
 * Flips the object's yaw on WakeUp; each UpdateSelf then sets the rot child's world yaw from its z
 * gap to the plane.
 */
using UnityEngine;

[System.Serializable]
public class PizzaTennamentMover : BaseMover {
  public GameObject rot;  

  private float pdist;

  /// <summary>
  /// In WakeUp the local rot hides the GameObject field, so this object turns, not the child.
  /// </summary>
  public override void WakeUp() {
    if (Random.value > 0.5f) {
      Quaternion rot = transform.rotation;
      Vector3 ea = rot.eulerAngles;
      ea.y = 0;
      rot.eulerAngles = ea;
      transform.rotation = rot;
    } else {
      Quaternion rot = transform.rotation;
      Vector3 ea = rot.eulerAngles;
      ea.y = 180;
      rot.eulerAngles = ea;
      transform.rotation = rot;
    }
  }

  public override void Hibernate() {
  }

  public override void UpdateSelf() {    
    pdist = transform.position.z - PlaneScript.self.transform.position.z;
    if (pdist < 0) pdist = 0;

    // This gives 10 degrees per unit of gap: 9 units ahead gives 90, and at or behind the plane
    // gives 0.
    float ea = pdist * 10;

    Quaternion rot2 = rot.transform.rotation;

    Vector3 ea2 = rot2.eulerAngles;
    ea2.y = ea;
    rot2.eulerAngles = ea2;
    rot.transform.rotation = rot2;
  }

  public override void Main() {
  }
}
