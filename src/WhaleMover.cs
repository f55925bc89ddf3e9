/*
 * Surfaces a whale. WakeUp puts it at height 0, starts the spray and sets its x from getVL. Each
 * frame it then rises by a fifth of PlaneScript.self.speed per second until y reaches 8.
 */
using UnityEngine;

public class WhaleMover : BaseMover {
	
	public int dir = 1;
	
	public ParticleEmitter spray;
	
	public bool move = false;
	public float phase = 0;
	
	public override void WakeUp () {
		var y = 0;
		transform.position = new Vector3(transform.position.x, y, transform.position.z);
		spray.emit = true;
		

		var t= getVL(0,0) / 2;

		transform.position = new Vector3(t, transform.position.y, transform.position.z);

	}
	
	
	public override void Hibernate()
	{
		spray.emit = false;
	}
	
	public virtual void BaseMover()
	{
 	}
	
	public override void UpdateSelf () {
			
		// Rising stops at 8, but the last step can carry y a little past it.
		if (transform.position.y < 8)
		{
			var translation = transform.position.y;
							translation = translation +  Time.deltaTime* (PlaneScript.self.speed/5);
			transform.position = new Vector3(transform.position.x, translation, transform.position.z);
		} 
		
	}


	public override void Main () {	
	}
	

}
