/*
 * Animates a glow burst that spirals in toward psTransform. Awake records the start position and
 * hides the glow, so irenderer must be assigned by then. WakeUp resets the burst with a random
 * direction, angle and distance. UpdateSelf is then called each frame to shrink the distance and
 * turn the angle, and it asks ps to remove the burst once the distance falls below zero. Hibernate
 * only hides the glow.
 */
using System;
using UnityEngine;

[Serializable]
public class StarBurst : MonoBehaviour
{
    public float dist = 2.0f;
    
    public PlaneScript ps;

    public float ang;

    public float dir = 1f;

    public bool rotate = true; //used to cause the spiral effect
    
    //ref to the materials' renderer
    public MeshRenderer irenderer;

    public Vector3 startPosition;
    public Vector3 startScale;
    public Transform myTransform;
    public Transform psTransform;
    
    public float md; //incoming dist

    private bool hibirnate = true;

    public StarBurst() { }

    public virtual void Awake() {
        startPosition = transform.position;
        startScale = transform.localScale;
            
        irenderer.enabled = false; //turn glow off
        
        myTransform = transform;
    }
    
    public virtual void WakeUp() {
        myTransform.position = startPosition;
        dist = 2.0f;
        dir = 1f;
        rotate = true;
        if (UnityEngine.Random.value > 0.5f)
        {
            dir = -1f;
        }
        // ang goes straight into Cos and Sin, which take radians, so this start lies between 0 and
        // 360 radians.
        ang = UnityEngine.Random.value * 360f;
        // dist starts between 2.0 and 2.5, and md keeps that start for the scale ramp in
        // UpdateSelf.
        dist += (UnityEngine.Random.value * 0.5f);
        md = dist;
            
        //---scale the starburst mesh
        myTransform.localScale = new Vector3(1f, 1f, 1f) * (1.5f - dist) * 0.2f * 2f; //how large is the starburst?
        irenderer.enabled = true; //turn glow on
    }

    public virtual void Hibernate() => irenderer.enabled = false;
    
    //------UpdateSelf() is used to animate the glow over time.
    public virtual void UpdateSelf() {
        // At 5 units per second, a start of 2.0 reaches zero after 0.4 seconds.
        dist -= Time.deltaTime * 5f;
      
        if (dist < 0) {
            
            // The method still positions the burst this frame, with dist clamped to zero just
            // below.
            ps.removeBurst(this);
        }
      
        if (rotate) ang += Time.deltaTime * 5f * dir;
        else ang += Time.deltaTime * 2f * dir;
      
        if (dist < 0f) dist = 0;
      
        Vector3 position = myTransform.position;
        // The radius is half of dist, so the burst circles psTransform in x and y while its z
        // offset closes in toward 0.1.
        position.x = psTransform.position.x + Mathf.Cos(ang) * dist * 0.5f;
        myTransform.position = position;
        position = myTransform.position;
        position.y = psTransform.position.y + Mathf.Sin(ang) * dist * 0.5f;
        myTransform.position = position;
        position = myTransform.position;
        position.z = psTransform.position.z + dist * 0.5f + 0.1f;
        myTransform.position = position;
        // Scale grows with md minus dist while dist is above 1, then shrinks with dist; with md
        // 2.2, dist 1.5 gives 0.21 per axis and dist 0.5 gives 0.15.
        if (dist > 1)
        {            
            transform.localScale = new Vector3(2, 2, 2) * (md - dist) * 0.15f;
        } else {
            transform.localScale = new Vector3(2, 2, 2) * dist * 0.15f;
        }
    }
    
    public virtual void Main() {}
}
