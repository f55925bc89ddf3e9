/*
 * Places two children on opposite sides on WakeUp and spins the rot child as the plane approaches.
 * Each UpdateSelf sets rot's world yaw to ten degrees per unit of z gap to PlaneScript.self,
 * clamped at 0 once the plane passes.
 */
using UnityEngine;

[System.Serializable]
public class ShopMover2 : BaseMover {
  public GameObject rot;
  public GameObject w1;
  public GameObject w2;  

  private float pdist;

  public override void WakeUp() {
    // One coin flip picks the layout, either w1 at local x 4 and w2 at -4 or the reverse, so they
    // always mirror each other.
    if (Random.value > 0.5f) {
      Vector3 pos1 = w1.transform.localPosition;
      pos1.x = 4;
      w1.transform.localPosition = pos1;
      Vector3 pos2 = w2.transform.localPosition;
      pos2.x = -4;
      w2.transform.localPosition = pos2;
    } else {
      Vector3 pos1 = w1.transform.localPosition;
      pos1.x = -4;
      w1.transform.localPosition = pos1;
      Vector3 pos2 = w2.transform.localPosition;
      pos2.x = 4;
      w2.transform.localPosition = pos2;
    }
  }

  public override void Hibernate() {
  }

  public override void UpdateSelf() {    
    pdist = transform.position.z - PlaneScript.self.transform.position.z;
    if (pdist < 0) pdist = 0;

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
