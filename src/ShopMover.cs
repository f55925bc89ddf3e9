/*
 * Rearranges two shop children on WakeUp by setting their local x and keeping y and z; all other
 * overrides are empty.
 */
using UnityEngine;

[System.Serializable]
public class ShopMover : BaseMover {
  public GameObject w1;
  public GameObject w2;

  public override void WakeUp() {
    // Only w1 is checked for null; if it is missing, nothing moves.
    if (w1 != null) {
      // A coin picks which child goes to the outer slot ±4 and which to the inner slot ±1, so the
      // two never share the same |x|. Each sign is then its own coin flip.
      if (Random.value > 0.5f) {
        if (Random.value > 0.5f) {
          Vector3 pos = w1.transform.localPosition;
          pos.x = 4;
          w1.transform.localPosition = pos;
        } else {
          Vector3 pos = w1.transform.localPosition;
          pos.x = -4;
          w1.transform.localPosition = pos;
        }
        if (Random.value > 0.5f) {
          Vector3 pos = w2.transform.localPosition;
          pos.x = 1;
          w2.transform.localPosition = pos;
        } else {
          Vector3 pos = w2.transform.localPosition;
          pos.x = -1;
          w2.transform.localPosition = pos;
        }        
      } else {
        // This mirrors the branch above: here w1 takes ±1 and w2 takes ±4.
        if (Random.value > 0.5f) {
          Vector3 pos = w1.transform.localPosition;
          pos.x = 1;
          w1.transform.localPosition = pos;
        } else {
          Vector3 pos = w1.transform.localPosition;
          pos.x = -1;
          w1.transform.localPosition = pos;
        }
        if (Random.value > 0.5f) {
          Vector3 pos = w2.transform.localPosition;
          pos.x = 4;
          w2.transform.localPosition = pos;
        } else {
          Vector3 pos = w2.transform.localPosition;
          pos.x = -4;
          w2.transform.localPosition = pos;
        }        
      }
    }
  }

  public override void UpdateSelf() {
  }

  public override void Hibernate() {
  }

  public virtual void BaseMover() {
  }

  public override void Main() {
  }
}
