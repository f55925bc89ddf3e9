/*
 * Starts a train after a delay. WakeUp turns the parent to yaw 0 or 180, pulls the train back
 * along local x, starts the smoke and places two cacti. UpdateSelf counts gotime down and then
 * runs the train forward.
 */
using UnityEngine;

public class TrainMover : BaseMover {
	
	public GameObject cactus1;
	public GameObject cactus2;
	
	public ParticleEmitter smoke;
	
	public float gotime =1;

	public override void WakeUp () {
		float cy = Mathf.Floor(Random.value * 2) * 180;
		

		transform.parent.transform.rotation = Quaternion.Euler(0, cy, 0);
		
		  
		// This pulls the train back by 4 to 7 units from where it already stands.
		transform.localPosition = new Vector3(transform.localPosition.x - ((3 * Random.value) + 4), transform.localPosition.y, transform.localPosition.z);
		smoke.emit = true;
		
		var ca = getVL(-4, 1);
		cactus1.transform.position = new Vector3(ca, cactus1.transform.position.y, cactus1.transform.position.z);
		
		var ca1 = getVL(4, -1);
		cactus2.transform.position = new Vector3(ca1, cactus2.transform.position.y, cactus2.transform.position.z);
		
	}
	
	
	public override void Hibernate()
	{
		smoke.emit = false;
	}
	
	
	public virtual void BaseMover()
	{
 
	}
	
	public override void UpdateSelf()
	{
		// Once gotime reaches 0 the train moves at a sixth of PlaneScript.self.speed, and only
		// while its local x is below -154.
		if (gotime <= 0)
		{
			if (transform.localPosition.x < -154)
			{
				 var translation = transform.localPosition.x;
								translation = translation +  Time.deltaTime* (PlaneScript.self.speed/6);
				transform.localPosition = new Vector3(translation, transform.localPosition.y, transform.localPosition.z);
			}
		} else {
			gotime = gotime - Time.deltaTime;	
		}
	}

	public override void Main () {	
	 
	}
}
