/*
 * On WakeUp, moves w1 to world x 3 or -3 with even odds, keeping its y and z; the other overrides
 * are empty.
 */
using UnityEngine;

[System.Serializable]
public class TennamentMover : BaseMover {
  public float chance;

  public GameObject w1;

  public TennamentMover() {
    chance = 0.5f;
  }

  public override void WakeUp() {
    // The literal 0.5 decides here; chance is not read.
    if (Random.value > 0.5f) {
      Vector3 pos = w1.transform.position;
      pos.x = 3;
      w1.transform.position = pos;
    } else {
      Vector3 pos = w1.transform.position;
      pos.x = -3;
      w1.transform.position = pos;
    }
  }

  public override void Hibernate() {
  }

  public override void UpdateSelf() {    
  }

  public override void Main() {
  }
}
