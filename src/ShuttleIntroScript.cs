/*
 * Spins the object about the world up axis, its angle growing four degrees per second.
 */
using System;
using UnityEngine;

[Serializable]
public class ShuttleIntroScript : MonoBehaviour
{
    public float rot;

    public ShuttleIntroScript() { }
    
    public virtual void Update()
    {
        rot = rot + (Time.deltaTime * 4f);
        transform.rotation = Quaternion.AngleAxis(this.rot, Vector3.up);
    }
    
    public virtual void Main() {}
}
