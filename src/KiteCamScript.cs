/*
 * Makes a camera trail the plane each frame at 2.5 units behind on z, with x and the height above
 * zeroHeight both divided by 1.8, and a roll that grows with sideways offset. lockYCam or
 * cameraSlerpTimer can override the height, and the timer blends from the last locked height back
 * to the softened follow height.
 */
using UnityEngine;
using System;

//<summary>
// Kite Cam Script
//</summary>

[Serializable]
public class KiteCamScript : MonoBehaviour {
    
    // Public declarations
    public PlaneScript ps;
    
    private float lastLockedY;
    
    // Initializer
    public KiteCamScript()
    {
    }
    
    // Update 
    public virtual void Update()
    {
        // Follow object
        Vector3 position = transform.position;
        position.z = ps.transform.position.z - 2.5f;
        transform.position = position;
        position = transform.position;
        position.x = ps.transform.position.x/1.8f;
        transform.position = position;
        
        position = transform.position;
        // A plane 9 units above zeroHeight puts the camera 5 units above it.
        position.y = ps.zeroHeight+(ps.transform.position.y-ps.zeroHeight)/1.8f;
        transform.position = position;
        
        // Bounce
        Quaternion rotation = transform.rotation;
        rotation.z = ps.transform.position.x/-50f;
        transform.rotation = rotation;
        
        // Set FOV
        camera.fieldOfView = 45f;
        
        if (ps.lockYCam) {
            position = transform.position;
            position.y = ps.transform.position.y-ps.camDiff;
            transform.position = position;
            lastLockedY = transform.position.y;
        }
        
        if (ps.cameraSlerpTimer > 0 && ps.cameraSlerpTimer <= 1f) {
            float from = lastLockedY;
            float to = ps.zeroHeight+(ps.transform.position.y-ps.zeroHeight)/1.7f;
            float dif = from - to;
            
            position = transform.position;
            // A timer of 1 gives the last locked height, and smaller values move toward the
            // target, so lastLockedY 10, target 4 and timer 0.5 give 7.
            position.y = to + (dif*ps.cameraSlerpTimer);
            transform.position = position;
        }
        else if (ps.cameraSlerpTimer > 1f) {
            position = transform.position;
            position.y = ps.transform.position.y-ps.camDiff;
            transform.position = position;
            lastLockedY = transform.position.y;
        }
    }
}
