/*
 * Spins the object about its up axis while rendered, and resets it to 250 degrees while hidden.
 */
using UnityEngine;

[System.Serializable]
public class GamePlanet : MonoBehaviour {
	public GamePlanet()
	{
		rot = 250;
	}
		
	void Update () {
		if(renderer.enabled){
			rot += Time.deltaTime * 2;
			if(rot > 360)
				rot = rot%360;
			transform.localRotation = Quaternion.AngleAxis(rot, Vector3.up); 
		}else{
			rot = 250;	
		}
		
	}
	
	float rot;
	
}
