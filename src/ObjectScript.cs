/*
 * Owns a level object's proxy parts and switches them on and off as the plane approaches. Proxies
 * report in from their Awake and are kept or destroyed by difficulty. UpdateSelf, which is called
 * from outside, restores their colliders once the object is within 20 units ahead on z, and asks
 * ts to remove the object once it is 12 units behind the plane. WakeUp shows the parts and
 * Hibernate hides them and strips their collider meshes again.
 */
using UnityEngine;
using System;
using System.Collections;

//<summary>
// Object script
//</summary>

[Serializable]
public class ObjectScript : MonoBehaviour {
    // Public declarations
    public PlaneScript ps;
    public Transform psTransform;
    public TerrainScroll ts;
    private ArrayList renderers;
    public StarPlaceChooseer starChoose;
    public string cacheName;
    public BaseMover baseMover;
    public bool blownUp;
    
    // Private declarations
    public Transform myTransform;
    
    // For loops
    private int i;
    
    // Others
    private MeshCollider col;
    
    // Renderer
    private ObjectRendererProxy rend;
    
    // Physics
    private bool physicsAwake;
    
    // Awake
    public virtual void Awake()
    {
        myTransform = transform;
    }
    
    // Add a renderer
    public virtual void addRenderer(ObjectRendererProxy op)
    {
        renderers.Add(op);
        op.renderer.enabled = false;
        
        print("ADD RENDER");
    }
    
    // Report a renderer
    public virtual void reportRenderer(MeshRenderer rnd, ObjectRendererProxy op)
    {
        // Create renderers
        if (renderers == null) { renderers = new ArrayList(); }
        
        print("CURRENT DIFF" +PlanetScript.currentDifficulty);
        
        // Check what difficulty it's showing at
        if (op.minDiff < PlanetScript.currentDifficulty) {
            // Add it
            addRenderer(op);
        }
        else if (op.minDiff < (PlanetScript.currentDifficulty + 1)) {
            // For whole-number difficulties, a part whose minDiff equals the difficulty is kept
            // half the time, so at difficulty 2 minDiff 1 is always kept, 2 is a coin flip and 3
            // is destroyed.
            if (UnityEngine.Random.value <= 0.5f) {
                // Add it
                addRenderer(op);
            }
            else { Destroy(rnd.gameObject); }
        }
        else { Destroy(rnd.gameObject); }
    }
    
    // Wake up physics
    public virtual void WakeUpPhysics()
    {
        physicsAwake = true;
        
        for (i=0; i<renderers.Count; i++) {
            // Cast renderer
            rend = renderers[i] as ObjectRendererProxy;
            
            // Reset mesh collider
            rend.col.mesh = rend.mesh;
            
            // Toggle isTrigger to wake up the physics engine
            rend.col.isTrigger = false;
            // The collider ends each call as a trigger, so contacts raise trigger events rather
            // than collisions.
            rend.col.isTrigger = true;
        }
    }
    
    // Wake up object
    public virtual void WakeUp()
    {
        blownUp = false;
        
        for (i=0; i<renderers.Count; i++) {
            rend = renderers[i] as ObjectRendererProxy;
            rend.renderer.enabled = true;
        }
        
        if (baseMover != null) { baseMover.WakeUp(); }
        
        if (starChoose != null) { starChoose.CreateBonuses(); }
    }
    
    // Hibernate
    public virtual void Hibernate()
    {
        physicsAwake = false;
        
        for (i=0; i<renderers.Count; i++) {
            rend = renderers[i] as ObjectRendererProxy;
            rend.renderer.enabled = false;
            
            // Clearing the mesh undoes WakeUpPhysics, and with physicsAwake false UpdateSelf
            // restores it on the next approach.
            rend.col.mesh = null;
        }
        
        if (baseMover != null) { baseMover.Hibernate(); }
    }
    
    // Update self
    public virtual void UpdateSelf()
    {
        // A blown-up object skips even the removal check until WakeUp clears the flag.
        if (blownUp) { return; }
        
        if (!physicsAwake) {
            // Distance ahead on z, so below 20 units the colliders get their meshes back, once per
            // wake-up.
            if (myTransform.position.z-psTransform.position.z < 20) {
                WakeUpPhysics();
            }
        }
        
        if (baseMover != null) { baseMover.UpdateSelf();  }
        
        // Once the object is more than 12 units behind the plane on z, ts is asked to remove it.
        if (myTransform.position.z < psTransform.position.z-12) {
            ts.removeObject(this);
        }
    }
}
