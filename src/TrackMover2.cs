/*
 * Slides sp along world x between -4 and 4, keeping y and z; WakeUp randomizes the phase, which
 * then advances 3 radians per second.
 */
using UnityEngine;

[System.Serializable]
public class TrackMover2 : BaseMover {
  public float phase;
  public GameObject sp;

  public override void WakeUp() {
    phase = Random.value * 10;    
  }

  public override void Hibernate() {
  }

  public virtual void BaseMover() {
  }

  public override void UpdateSelf() {
    phase += Time.deltaTime * 3;
    Vector3 pos = sp.transform.position;
    pos.x = (Mathf.Cos(phase) * 4);
    sp.transform.position = pos;
  }

  public override void Main() {
  }
}
