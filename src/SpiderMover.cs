/*
 * Places a spider at a random world x on WakeUp and, when sp is set, swings sp ±20 degrees about
 * world z in UpdateSelf.
 */
using UnityEngine;

[System.Serializable]
public class SpiderMover : BaseMover {
  public float phase;
  public GameObject sp;

  public override void WakeUp() {
    // Without sp the x range is -3..3; with it, -2..2.
    if (sp == null) {
      Vector3 pos = transform.position;
      pos.x = (Random.value - 0.5f) * 6;
      transform.position = pos;
    } else {
      Vector3 pos = transform.position;
      pos.x = (Random.value - 0.5f) * 4;
      transform.position = pos;
    }
    phase = Random.value * 10;
  }

  public override void Hibernate() {
  }

  public virtual void BaseMover() {
  }

  public override void UpdateSelf() {
    if (sp == null) return;

    phase += Time.deltaTime * 3;
    sp.transform.rotation = Quaternion.AngleAxis((Mathf.Cos(phase) * 20), Vector3.forward);
  }

  public override void Main() {
  }
}
