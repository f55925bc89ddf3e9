/*
 * Switches the spray emitter on at WakeUp, after dropping this object to world y 0, and off at
 * Hibernate; there is no per-call update.
 */
using UnityEngine;

[System.Serializable]
public class ParkMover : BaseMover {
  public int dir = 1;
  public ParticleEmitter spray;
  public bool move = false;
  public float phase = 0;

  public override void WakeUp() {
    Vector3 pos = transform.position;
    pos.y = 0;
    transform.position = pos;
    spray.emit = true;
  }

  public override void Hibernate() {
    spray.emit = false;    
  }

  public virtual void BaseMover() {
  }

  public override void Main() {
  }
}
