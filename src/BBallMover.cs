/*
 * Randomly places two child objects when WakeUp runs; no other override does anything. Each
 * child's local x is drawn on its own, and the y and z of its local position are kept.
 */
using UnityEngine;

[System.Serializable]
public class BBallMover : BaseMover {
  public GameObject rot;
  public GameObject w1;
  public GameObject w2;

  private float pdist;

  public override void WakeUp() {
    // About 30% of draws put w1 at local x 0; every other outcome, through either later branch,
    // leaves it at -4. w2 below follows the same odds independently.
    if (Random.value > 0.7f) {
      Vector3 pos = w1.transform.localPosition;
      pos.x = 0;
      w1.transform.localPosition = pos;
    } else if (Random.value > 0.5f) {
      Vector3 pos = w1.transform.localPosition;
      pos.x = -4;
      w1.transform.localPosition = pos;
    } else {
      Vector3 pos = w1.transform.localPosition;
      pos.x = -4;
      w1.transform.localPosition = pos;
    }

    if (Random.value > 0.7f) {
      Vector3 pos = w2.transform.localPosition;
      pos.x = 0;
      w2.transform.localPosition = pos;
    } else if (Random.value > 0.5f) {
      Vector3 pos = w2.transform.localPosition;
      pos.x = -4;
      w2.transform.localPosition = pos;
    } else {
      Vector3 pos = w2.transform.localPosition;
      pos.x = -4;
      w2.transform.localPosition = pos;
    }
  }

  public override void Hibernate() {
  }

  public override void UpdateSelf() {
  }

  public override void Main() {
  }
}
