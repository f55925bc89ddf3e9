using System;
using UnityEngine;

[Serializable]
public class ShuttleIntroScript : MonoBehaviour
{
    public float rot;

    public ShuttleIntroScript() { }
    
    public virtual void Update()
    {
        // Grows without bound at four degrees per second, so one full turn takes ninety seconds;
        // AngleAxis wraps it.
        rot = rot + (UnityEngine.Time.deltaTime * 4f);
        base.transform.rotation = UnityEngine.Quaternion.AngleAxis(this.rot, UnityEngine.Vector3.up);
    }
    
    public virtual void Main() {}
}
