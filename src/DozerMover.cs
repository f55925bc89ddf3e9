/*
 * Animates a dozer whose body yaws and whose two arms tilt, each easing from a from-angle to a
 * to-angle. WakeUp seeds random angles. UpdateSelf runs down turnTimer and, once it reaches zero,
 * may start a new turn that begins where the last one ended.
 */
using UnityEngine;

[System.Serializable]
public class DozerMover : BaseMover {
  public float chance;
  public GameObject dozer;
  public float dozerToAngle;
  public float dozerFromAngle;
  public GameObject arm1;
  public float arm1ToAngle;
  public float arm1FromAngle;
  public GameObject arm2;
  public float arm2ToAngle;
  public float arm2FromAngle;  
  public int mode;
  public float turnTimer;

  private float pdist;

  public DozerMover() {
    chance = 0.5f;
    turnTimer = 1;
  }

  public override void WakeUp() {
    dozerToAngle = Random.value * 360;
    dozerFromAngle = Random.value * 360;
    arm1ToAngle = Random.value * 20;
    arm1FromAngle = Random.value * 20;
    arm2ToAngle = Random.value * 20;
    arm2FromAngle = Random.value * 20;
  }

  public override void Hibernate() {
  }

  public override void UpdateSelf() {
    // Halving deltaTime makes turnTimer fall from 1 to 0 over two seconds; the clamp keeps the
    // blend 1 - turnTimer at or below 1.
    turnTimer -= Time.deltaTime / 2.0f;
    if (turnTimer < 0) turnTimer = 0;

    // Once idle, each call starts a turn with probability about 1 - chance. The body restarts from
    // its current world yaw and the arms from their last targets, now drawn up to 30 degrees.
    if (turnTimer <= 0 && Random.value > chance) {
      turnTimer = 1;

      dozerFromAngle = dozer.transform.rotation.eulerAngles.y;
      dozerToAngle = Random.value * 360;
      arm1FromAngle = arm1ToAngle;
      arm1ToAngle = Random.value * 30;
      arm2FromAngle = arm2ToAngle;
      arm2ToAngle = Random.value * 30;
    }

    // Only mode 0 drives the transforms. For example, after one second turnTimer is 0.5, so each
    // part sits halfway between its angles.
    if (mode == 0) {
      dozer.transform.rotation = Quaternion.Slerp(Quaternion.AngleAxis(dozerFromAngle, Vector3.up), Quaternion.AngleAxis(dozerToAngle, Vector3.up), 1 - turnTimer);
      arm1.transform.localRotation = Quaternion.Slerp(Quaternion.AngleAxis(arm1FromAngle, Vector3.forward), Quaternion.AngleAxis(arm1ToAngle, Vector3.forward), 1 - turnTimer);
      arm2.transform.localRotation = Quaternion.Slerp(Quaternion.AngleAxis(arm2FromAngle, Vector3.forward), Quaternion.AngleAxis(arm2ToAngle, Vector3.forward), 1 - turnTimer);
    }
  }

  public override void Main() {
  }
}
