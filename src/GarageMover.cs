/*
 * Randomizes a garage on WakeUp: the object faces yaw 0 or 180, and cars c1 and c2 each take world
 * x 0, -3 or 3. The other overrides are empty.
 */
using UnityEngine;

[System.Serializable]
public class GarageMover : BaseMover {
  public float chance;

  public GameObject c1;
  public GameObject c2;

  public GarageMover() {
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

    // The odds are about 30% for 0, then 35% each for -3 and 3, because the else-if draws again.
    // World position is set, so these x values hold whichever way the parent faces.
    if (Random.value > 0.7f) {
      Vector3 pos = c1.transform.position;
      pos.x = 0;
      c1.transform.position = pos;
    } else if (Random.value > 0.5f) {
      Vector3 pos = c1.transform.position;
      pos.x = -3;
      c1.transform.position = pos;
    } else {
      Vector3 pos = c1.transform.position;
      pos.x = 3;
      c1.transform.position = pos;
    }
    if (Random.value > 0.7f) {
      Vector3 pos = c2.transform.position;
      pos.x = 0;
      c2.transform.position = pos;
    } else if (Random.value > 0.5f) {
      Vector3 pos = c2.transform.position;
      pos.x = -3;
      c2.transform.position = pos;
    } else {
      Vector3 pos = c2.transform.position;
      pos.x = 3;
      c2.transform.position = pos;
    }
  }

  public override void Hibernate() {
  }

  public override void UpdateSelf() {
  }

  public override void Main() {
  }
}
