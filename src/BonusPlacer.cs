/*
 * Replaces itself with one randomly chosen bonus prefab on its first Update. The prefab is taken
 * from BonusHolder.self, placed at the placer's position and rotation, and given the placer's
 * parent. The placer then destroys itself.
 */
using UnityEngine;

[System.Serializable]
public class BonusPlacer : MonoBehaviour {

		public bool show;
		public BonusHolder bh;
		public ObjectScript os;
		
		public virtual void Update () {
			
			GameObject created = null;
			int type;
			
			// Odds: star 0.72 + 0.04 = 76%, megastar 8%, and boost, strato, static and space 4%
			// each. The Min call keeps a Random.value of exactly 1 at type 4.
			if (Random.value < 0.8f) {
				if (Random.value < 0.9f) type = 0;
				else type = 9;
			}
			else type = (int)Mathf.Min (Mathf.Floor (Random.value*5), 4);
			
			
			bh = BonusHolder.self;
			if (type == 0) created = Instantiate(bh.pfStar, transform.position, transform.rotation) as GameObject;
			if (type == 1) created = Instantiate(bh.pfBoost, transform.position, transform.rotation) as GameObject;
			if (type == 2) created = Instantiate(bh.pfStrato, transform.position, transform.rotation) as GameObject;
			if (type == 3) created = Instantiate(bh.pfStatic, transform.position, transform.rotation) as GameObject;
			if (type == 4) created = Instantiate(bh.pfSpace, transform.position, transform.rotation) as GameObject;
			if (type == 9) created = Instantiate(bh.pfMegastar, transform.position, transform.rotation) as GameObject;
			
			// The new bonus takes over the placer's parent, so it moves with whatever carried the
			// placer.
			created.transform.parent = transform.parent;

			transform.parent = null;
			Destroy(gameObject);
		}
	
}
