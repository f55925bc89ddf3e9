/*
 * Faces the tower yaw 0 or 180 with even odds on WakeUp; no other override does anything.
 */
using UnityEngine;

[System.Serializable]
public class TowerMover : BaseMover {
  public float chance;
  public GameObject bus;
  public GameObject bus2;  
  public float pdistChance;

  private float pdist;

  public TowerMover() {
    chance = 0.5f;
  }

  public override void WakeUp() {
    // The x and z angles read back from the rotation are written back unchanged, so only the
    // facing flips.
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
  }

  public override void Main() {
  }
}
