/*
 * Moves a falling object for four seconds and then destroys it. Each frame it drops at 6 times
 * speed units per second and drifts on x and z at twice its randomized factors.
 */
using UnityEngine;
using System;


//<summary>
// Meteor script
//</summary>

[Serializable]
public class MeteorScript : MonoBehaviour {
    
    // Public declarations
    public PlaneScript ps;
    
    public float speed;
    public float xspeed;
    public float zspeed;
    public float timer;
    
    // Initialize floats
    public MeteorScript()
    {
        speed = 1;
        xspeed = 1;
        zspeed = 1;
        timer = 4f;
    }
    
    // Awake component
    public virtual void Awake()
    {
        // Random.value lies between 0 and 1, so speed ends in 1 to 2, xspeed in -1 to 1 and zspeed
        // in 0 to 2, and a negative xspeed moves it toward positive x.
        speed += UnityEngine.Random.value;
        xspeed -= UnityEngine.Random.value*2;
        zspeed = UnityEngine.Random.value*2;
    }
    
    // Process Updates
    public virtual void Update()
    {
        // Kill
        timer = timer - Time.deltaTime;
        if (timer < 0f) { Destroy(gameObject); }
        
        // Spin
        transform.rotation = Quaternion.AngleAxis(0f, Vector3.left);
        
        // Move forward
        Vector3 position = transform.position;
        position.y = transform.position.y - Time.deltaTime*6f*speed;
        transform.position = position;
        position = transform.position;
        position.x = transform.position.x - Time.deltaTime*2f*xspeed;
        transform.position = position;
        position = transform.position;
        position.z = transform.position.z - Time.deltaTime*2f*zspeed;
        transform.position = position;
    }
    
    // Process OnCollisionEnter
    public virtual void OnCollisionEnter(Collision col)
    {
        // Destroy(this) removes this script component, not the game object.
        if (col.collider.tag == "shuttle") {
            Destroy(this);
        }
    }
}
