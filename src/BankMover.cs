using UnityEngine;


/// <summary>
/// Turns the whole piece to face one way or the other when it appears.
/// </summary>
[System.Serializable]
public class BankMover : BaseMover {
  public float chance;

  public BankMover() {
    chance = 0.5f;
  }

  public override void WakeUp() {
    // Yaw 180 with the given chance, else yaw 0; the x and z tilt read back from the current
    // rotation is kept.
    if (Random.value > chance) {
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
