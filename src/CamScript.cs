/*
 * Moves the camera that follows the plane, choosing its behaviour from the plane's flags. While
 * startPause is set, it gives a close, swaying intro. While the game runs, it chases the plane.
 * After game over, it drifts up and back for as long as zoomOutTimer lasts. UpdateSelf is not a
 * Unity message, so other code must call it, and ps must be assigned before Awake. shakeTimer,
 * which BombScript sets, adds jitter on top of any phase.
 */
using UnityEngine;

[System.Serializable]
public class CamScript : MonoBehaviour {

		public PlaneScript ps;
		
		private float lastLockedY;
		
		public Vector3 difVec;
		public float px  = 0;
		public float py  =0;
		public Vector2 toPos;
		public Vector2 difPos;
		
		public float shakeTimer;
		
		//cache  transform for slight perf increase
		public Transform myTransform;
		public Transform psTransform;
	
		//DONT START SHOWING GROUND UNTIL NOT START ZOOMED
		private float zoomOutTimer = 3;
		
		public float rz;
		
		public float sinPhase = 1.5f;
		
		public virtual void Awake () {
			psTransform = ps.transform;
			toPos = new Vector2(3,3);
			
			myTransform = transform;
		}
		
		public virtual void UpdateSelf(){
			
			Vector3 pos;
			Vector3 euler;
			Quaternion rot;
			
			//ZOOMING IN
			if (ps.startPause == true){
			
				sinPhase += Time.deltaTime *0.1f;
				// Both active phases hold zoomOutTimer at 10, so the drift after game over lasts
				// 10 seconds rather than the initial 3.
				zoomOutTimer = 10;
				
				toPos.x = ps.planePos.x + Mathf.Sin(sinPhase)*0.5f;
				toPos.y = psTransform.position.y + 0.35f;
			
				// The camera closes a tenth of the remaining x/y gap per call. For example, a
				// 1-unit gap becomes 0.9, then 0.81.
				difPos = toPos - (Vector2)myTransform.position;
									
				myTransform.position += (Vector3)(difPos/10);
				
				pos = myTransform.position;
				pos.z = psTransform.position.z - 0.25f;
				myTransform.position = pos;
				
				myTransform.localRotation = Quaternion.AngleAxis(-20, Vector3.left);
				
				rot = myTransform.rotation;
				euler = rot.eulerAngles;
				// Yaw follows the camera's x position: at x = 0.2 it turns -10 degrees.
				euler.y = myTransform.position.x * -50;
				rot.eulerAngles = euler;
				myTransform.rotation = rot;
				

			}
			
			//PLAYING
			else if (ps.gameOver != true){
			
				zoomOutTimer = 10;
			
				toPos.x = ps.planePos.x/1.15f;
				// The target follows the plane with damped offsets, dividing its x by 1.15 and its
				// y by 1.25 above zeroHeight.
				toPos.y = ps.zeroHeight + 0.22f + ps.planePos.y/1.25f;
			
				difPos = toPos - (Vector2)transform.position;
									
				myTransform.position += (Vector3)(difPos/10);
				
				pos = myTransform.position;
				pos.z = psTransform.position.z - 0.45f;
				myTransform.position = pos;
				
				myTransform.localRotation = Quaternion.AngleAxis(-10, Vector3.left);
				
				rot = myTransform.rotation;
				// This writes the quaternion's z component directly rather than an angle. For
				// example, x = 4 gives z = -0.1.
				rot.z = myTransform.position.x/ -40;
				myTransform.rotation = rot;
				
				rz = myTransform.rotation.z;
				
			//	ZOOM OUT
			}
			else if (zoomOutTimer > 0){				
				
				if (myTransform == null) {
					print("FUCKING TRNASFORM");
					return;
				}
				zoomOutTimer -= Time.deltaTime;
				
				pos = myTransform.position;
				pos.y += Time.deltaTime * 0.2f;
				myTransform.position = pos;
				pos = myTransform.position;
				pos.z -= Time.deltaTime * 0.5f * 0.2f;
				myTransform.position = pos;
			}
	
			if (shakeTimer > 0){
				
				shakeTimer -= Time.deltaTime;
				
				pos = myTransform.position;
				// Jitter scales with the time left. With shakeTimer at 2, each axis moves by up to
				// ±0.1, and the shake fades as the timer runs down.
				pos.x += (Random.value - 0.5f) * shakeTimer/10;
				myTransform.position = pos;
				pos = myTransform.position;
				pos.y += (Random.value - 0.5f) * shakeTimer/10;
				myTransform.position = pos;
				
			}
				
		}
	
}
