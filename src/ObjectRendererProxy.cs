/*
 * On Awake, stores its mesh collider's mesh and clears it, registers its renderer with os and
 * hides it, so the part neither collides nor draws until ObjectScript restores it.
 */
using UnityEngine;
using System;

//<summary>
// Object Renderer Proxy
//</summary>

[Serializable]
public class ObjectRendererProxy : MonoBehaviour {
    // Public declarations
    public ObjectScript os;
    public int minDiff;
    public Mesh mesh;
    public MeshCollider col;
    
    // Awake component
    public virtual void Awake()
    {
        col = gameObject.GetComponent("MeshCollider") as MeshCollider;
        mesh = col.mesh;
        col.mesh = null;
        
        print ("PARENT "+transform.root.name);
        
        os.reportRenderer(renderer as MeshRenderer, this);
        
        renderer.enabled = false;
    }
}
