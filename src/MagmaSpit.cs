/*
 * Bobs two spit objects up and down in world y. WakeUp picks each one's x in -4..4, a start phase,
 * and an offset pd of 0–8 radians for sp2.
 */
using UnityEngine;


[System.Serializable]
public class MagmaSpit : BaseMover {
  public float phase;
  public GameObject sp;
  public GameObject sp2;
  public float pd;

  public override void WakeUp() {
    pd = Random.value * 8;

    Vector3 pos = sp.transform.position;
    pos.x = (Random.value - 0.5f) * 8;
    sp.transform.position = pos;
    Vector3 pos2 = sp2.transform.position;
    pos2.x = (Random.value - 0.5f) * 8;
    sp2.transform.position = pos2;
    phase = Random.value * 20;
  }

  public override void Hibernate() {
  }

  public virtual void BaseMover() {
  }

  public override void UpdateSelf() {
    // At 1.5 radians per second, one bob lasts about 4.2 seconds; sp swings ±4 in y and sp2 swings
    // ±6, shifted by pd.
    phase += Time.deltaTime * 1.5f;
    Vector3 pos = sp.transform.position;
    pos.y = Mathf.Cos(phase) * 4;
    sp.transform.position = pos;
    Vector3 pos2 = sp2.transform.position;
    pos2.y = Mathf.Cos(phase + pd) * 6;
    sp2.transform.position = pos2;
  }

  public override void Main() {
  }
}
