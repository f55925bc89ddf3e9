/*
 * Randomizes a church layout on WakeUp: the whole object faces yaw 0 or 180, then children c1 and
 * c2 each take one of three local x slots. The other overrides are empty.
 */
using UnityEngine;


[System.Serializable]
public class ChurchMover : BaseMover {
  public float chance;

  public GameObject c1;
  public GameObject c2;

  public ChurchMover() {
    chance = 0.5f;
  }

  public override void WakeUp() {
    // Only yaw changes; the x and z angles read back from the rotation are written back unchanged.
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

    // The else-if draws a fresh value, so the odds are 30% for x 1, 70% × 50% = 35% for x 3, and
    // 35% for x 5; c2 repeats this independently.
    if (Random.value > 0.7f) {
      Vector3 pos = c1.transform.localPosition;
      pos.x = 1;
      c1.transform.localPosition = pos;
    } else if (Random.value > 0.5f) {
      Vector3 pos = c1.transform.localPosition;
      pos.x = 3;
      c1.transform.localPosition = pos;
    } else {
      Vector3 pos = c1.transform.localPosition;
      pos.x = 5;
      c1.transform.localPosition = pos;
    }
    if (Random.value > 0.7f) {
      Vector3 pos = c2.transform.localPosition;
      pos.x = 1;
      c2.transform.localPosition = pos;
    } else if (Random.value > 0.5f) {
      Vector3 pos = c2.transform.localPosition;
      pos.x = 3;
      c2.transform.localPosition = pos;
    } else {
      Vector3 pos = c2.transform.localPosition;
      pos.x = 5;
      c2.transform.localPosition = pos;
    }    
  }

  public override void Hibernate() {
  }

  public override void UpdateSelf() {
  }

  public override void Main() {
  }
}
