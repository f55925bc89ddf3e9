/*
 * On each WakeUp, moves the car object to world x -4 or 4 with even odds, keeping its y and z.
 */
using UnityEngine;


[System.Serializable]
public class BankMover2 : BaseMover {
  public float chance;
  public GameObject car;

  public BankMover2() {
    chance = 0.5f;
  }

  public override void WakeUp() {
    // The odds come from the literal 0.5 here, so changing chance does not affect this draw.
    if (Random.value > 0.5f) {
      Vector3 pos = car.transform.position;
      pos.x = -4;
      car.transform.position = pos;
    } else {
      Vector3 pos = car.transform.position;
      pos.x = 4;
      car.transform.position = pos;
    }
  }

  public override void Hibernate() {
  }

  public override void UpdateSelf() {
  }

  public override void Main() {
  }
}
