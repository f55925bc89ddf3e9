/*
 * Holds a bomb on the object named PaperPlane until the mouse is pressed, then moves it by itself
 * until it explodes. Awake finds the plane and parents the bomb to it at zero local offset.
 * FixedUpdate releases the bomb and moves it each physics step. In "bomb" mode it falls until it
 * reaches the ground, and in "rocket" mode it flies ahead until it is too far in front.
 * OnTriggerEnter handles a hit: it adds score, shake and bursts, spawns stars through the hit
 * object's scroller and moves that object aside. boom spawns the explosion prefab and destroys the
 * bomb.
 */
using UnityEngine;

[System.Serializable]
public class BombScript : MonoBehaviour {

		public bool holding = true;
		public PlaneScript ps;
		private string aMode = "bomb";
		public GameObject pfExplosion;
		public float yspeed = -1;
		public ObjectScript objectScript;
		
		// Use this for initialization
		public virtual void Awake () {
	
			// This overrides the inspector default. Since the drop step subtracts deltaTime times
			// yspeed, the bomb first rises at 5 units per second. Each step then adds 0.08, so
			// after about 63 steps yspeed turns positive and the bomb falls.
			yspeed = -5;
		
			//FIND PLANE
			GameObject plane = GameObject.Find("PaperPlane");
		
			ps = (plane.GetComponent("PlaneScript") as PlaneScript);
		
			//HOOK TO PLANE
			transform.parent = plane.transform;
			transform.localPosition = new Vector3(0,0,0);
		
		}
		
		public virtual void boom(){
		
			Instantiate(pfExplosion,transform.position,transform.rotation);
			
			//BYE!
			Destroy(gameObject);
		}
		
		public virtual void FixedUpdate () {
			
			// Any mouse press releases the bomb and clears the plane's reference to it. Detaching
			// it keeps its world position, so it stops following the plane.
			if (Input.GetMouseButtonDown(0)){
				holding = false;
				ps.bombInstance = null;
				transform.parent = null;
			}
			
			
			if (!holding){
				
				//in real sense, we want to add acceleration.
				yspeed += 0.08f;
				
					print("SPEED" + ps.speed);
				if (aMode == "bomb"){

					Vector3 pos = transform.position;
					pos.z += ps.speed *1.5f*Time.deltaTime;
					pos.y -= Time.deltaTime * yspeed;
					transform.position = pos;
				
					// The ground is taken to be y = 0.
					if (transform.position.y < 0) boom();
				}
				
		
				if (aMode == "rocket"){
					
					Vector3 pos = transform.position;
					pos.z += ps.speed *2.2f*Time.deltaTime;
					transform.position = pos;
					
					// A rocket explodes once it is more than 20 units ahead of the plane in z, and
					// this plays the miss sound.
					if (transform.position.z - ps.transform.position.z > 20){
						boom();
						SoundManager.self.playSound("BombMiss", 0);
					}
				}
			}
		}
		
		public virtual void OnTriggerEnter(Collider col){
	
			
			//IGNORE BONUSES
			BonusScript bs = col.gameObject.GetComponent("BonusScript") as BonusScript;
			if (bs != null) return;
			
			// A bomb still held by the plane ignores contacts, so only released bombs score.
			if (holding) return;
			
			//HIT
			ps.cam.shakeTimer = 2.0f;
			ps.score += 500;
			ps.addBurst();
			ps.addBurst();
			ps.addBurst();
			// The ObjectScript is read from the root of whatever was hit. Its scroller supplies
			// the stars and its transform is moved below.
			objectScript = col.gameObject.transform.root.GetComponent("ObjectScript") as ObjectScript;
			SoundManager.self.playSound("BombHit", 0);
			PlaneScript.self.ach_bombhits ++;
			
			for(var i = 0; i < 5; i++){
				BonusScript s = objectScript.ts.AddBonus("star");
				s.transform.position = transform.position;
				Vector3 starPos = s.transform.position;
				starPos.y += (Random.value-0.5f)*5;
				// Each star lands 4 to 9 units ahead of the bomb, within ±2.5 units vertically,
				// and is set to be pulled toward the plane.
				starPos.z += 4 + Random.value * 5;
				s.transform.position = starPos;
				s.staticAttract = true;
				
			}
			
			Vector3 objPos = objectScript.transform.position;
			// The hit object is shifted to x = 200 and flagged blownUp instead of being destroyed.
			objPos.x = 200;
			objectScript.transform.position = objPos;
			objectScript.blownUp = true;
			
			boom();
		}
	
}
