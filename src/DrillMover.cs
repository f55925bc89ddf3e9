/*
 * Spins d1, and d2 when it is set, about their local up axes at 500 degrees per second; the angles
 * build up in da1 and da2.
 */
using UnityEngine;

[System.Serializable]
public class DrillMover : BaseMover {
  public int dir = 1;
  public GameObject d1;
  public float da1;
  public GameObject d2;
  public float da2;
  public bool move = false;
  public bool movedown = false;
  public float phase = 0;

  public override void WakeUp() {
  }

  public override void Hibernate() {

  }

  public virtual void BaseMover() {
  }

  public override void UpdateSelf() {
    da1 += Time.deltaTime * 500;
    d1.transform.localRotation = Quaternion.AngleAxis(da1, Vector3.up);
    // d2 is optional: when it is null it is skipped and only d1 turns.
    if (d2 != null) {
      da2 += Time.deltaTime * 500;
      d2.transform.localRotation = Quaternion.AngleAxis(da2, Vector3.up);
    }
  }

  public override void Main() {
  }
}
