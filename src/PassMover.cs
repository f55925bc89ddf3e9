/*
 * Places a pass object at random on WakeUp and tilts it about z by up to 11 degrees either way.
 */
using UnityEngine;


[System.Serializable]
public class PassMover : BaseMover {
  public float chance;
  public bool vert;

  public PassMover() {
    chance = 0.5f;
  }

  public override void WakeUp() {
    // Without vert, the object sits at y 5 with x in -2.5..2.5. With vert, only y moves, to 0..4,
    // and x is kept.
    if (!vert) {
      Vector3 pos = transform.position;
      pos.y = 5;
      transform.position = pos;
      pos = transform.position;
      pos.x = (Random.value - 0.5f) * 5;
      transform.position = pos;
    } else {
      Vector3 pos = transform.position;
      pos.y = Random.value * 4;
      transform.position = pos;
    }
    float ea = (Random.value - 0.5f) * 22;
    Quaternion rot = transform.rotation;
    Vector3 euler = rot.eulerAngles;
    euler.z = ea;
    rot.eulerAngles = euler;
    transform.rotation = rot;
  }

  public override void Hibernate() {
  }

  public override void UpdateSelf() {
  }

  public override void Main() {
  }
}
