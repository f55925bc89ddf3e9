/*
 * Faces the bridge one of two ways and drives its bus along local x once the plane draws near.
 * WakeUp resets the bus to local x -7.5 and draws the trigger offset that UpdateSelf checks
 * against the z gap to PlaneScript.self.
 */
using UnityEngine;


[System.Serializable]
public class BridgeMover : BaseMover {
  public float chance;
  public GameObject bus;
  public float pdistChance;

  private float pdist;

  public BridgeMover() {
    chance = 0.5f;
  }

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

    Vector3 pos = bus.transform.localPosition;
    pos.x = -7.5f;
    bus.transform.localPosition = pos;
    pdistChance = Random.value * 3;
  }

  public override void Hibernate() {
  }

  public override void UpdateSelf() {
    pdist = transform.position.z - PlaneScript.self.transform.position.z;
    if (pdist < 0) pdist = 0;  

    // With pdistChance in 0–3, the bus starts once the gap drops below 12–15 units (13 for a
    // pdistChance of 2). It then gains half the plane's speed in local x per second.
    if (pdist < 15 - pdistChance) {
      Vector3 pos = bus.transform.localPosition;
      pos.x = bus.transform.localPosition.x + Time.deltaTime * PlaneScript.self.speed / 2.0f;
      bus.transform.localPosition = pos;
    }
  }

  public override void Main() {
  }
}
