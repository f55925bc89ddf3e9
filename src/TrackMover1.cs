/*
 * Rocks sp about world z between -20 and 20 degrees; WakeUp randomizes the start phase, which then
 * advances 3 radians per second.
 */
using UnityEngine;

[System.Serializable]
public class TrackMover1 : BaseMover {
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
    sp.transform.rotation = Quaternion.AngleAxis((Mathf.Cos(phase) * 20), Vector3.forward);    
  }

  public override void Main() {
  }
}
