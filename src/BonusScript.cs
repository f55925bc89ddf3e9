/*
 * A reusable bonus pickup. Awake hides it, WakeUp shows it and resets its pull, Hibernate hides
 * and detaches it, and boom hands it back to the terrain scroller. UpdateSelf is not a Unity
 * message, so other code drives it each frame. It spins the bonus, removes it once the plane has
 * passed, and pulls it toward the plane while staticAttract is set.
 */
using UnityEngine;

[System.Serializable]
public class BonusScript : MonoBehaviour {

		public int bonusType;
		public PlaneScript ps;
		
		public float pickupDistance = 1;
		
		float staticDistance = 1;
		public bool staticAttract = false;
	
		Vector3 startPos;
		
		//ANIM
		public MeshRenderer rend;
		public TerrainScroll ts;
		public string cacheName;
		//cache  transform for slight perf increase
		public Transform psTransform;
		public Transform myTransform;
		public Transform rootTransform;
		private float speedSlow = 2;
		//calc vector only once
		public Vector3 diffVec;
		
		public virtual void Awake () {
			
			rootTransform = transform.root;
			startPos = transform.position;
			
			rend.enabled = false;
			
			myTransform = transform;
			
		
		}
		
		public virtual void WakeUp () {
			speedSlow = Random.value * 2;
			staticDistance = 1;
			rend.enabled = true;
		}
		
		public virtual void Hibernate () {
			rend.enabled = false;
			transform.parent = null;
			staticAttract = false;
		}
		
		public virtual void UpdateSelf () {
			
			Vector3 euler = myTransform.rotation.eulerAngles;
			euler.y += Time.deltaTime*300;
			myTransform.rotation = Quaternion.Euler(euler);
		
			// The bonus is removed half a unit after the plane passes it. If it was never pulled
			// in and its root lies below x = 50, it also reports a missed bonus.
			if (psTransform.position.z - 0.5f > myTransform.position.z){
				
				//HAVENT ATTRACTED SO NO BONUS COUNT
				if (staticAttract == false)
					if (rootTransform.position.x < 50)
						ps.reportBonusOut();
						
				boom();
			}
			
			
			// In static mode, any bonus less than 15 units ahead of the plane starts being pulled
			// in.
			if (ps.bonusMode == "static")
				if (psTransform.position.z > myTransform.position.z - 15)
					staticAttract = true;
		
			if (staticAttract){
					
					// staticDistance is reset at each WakeUp, so a reused bonus is pulled in again.
					staticDistance -= Time.deltaTime / (4-speedSlow);
					if (staticDistance < 0) staticAttract = false;
					
					diffVec = myTransform.position - psTransform.position;
					
					// The current offset is multiplied each frame, so the shrinking compounds. The
					// factor drops from 1 to 0 over 4 - speedSlow seconds; since WakeUp draws
					// speedSlow below 2, that is between 2 and 4 seconds.
					diffVec *= staticDistance;
					
					myTransform.position = psTransform.position + diffVec;
				}
			
		}
		
		public virtual void boom(){
			
			ts.RemoveBonus(this);
			
		}
	
}
