/*
 * Stores the bonus prefabs on one scene component and exposes it through the static self field,
 * which Awake sets so that other scripts can reach the prefabs.
 */
using UnityEngine;
	
[System.Serializable]
public class BonusHolder : MonoBehaviour {

		public static BonusHolder self;
		
		public GameObject pfStarPlacer;
		public GameObject pfStar;
		public GameObject pfStrato;
		public GameObject pfSpace;
		public GameObject pfBoost;
		public GameObject pfStatic;
		public GameObject pfMegastar;
	
		public virtual void Awake(){ self = this; }
	
}
