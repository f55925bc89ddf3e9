/*
 * Starts the fire emitter and puts the parent in a lane on each wake, and stops the emitter on
 * Hibernate.
 */
using UnityEngine;

public class FireMover2 : BaseMover {
 
	
	public GameObject star;
	
	float xOffset;
	
	float pathWidth = 3;
	
	public ParticleEmitter fireEmmiter;
	
	public override void WakeUp () {
		fireEmmiter.emit = true;
		
		
		// Here 70 percent of wakes pick a side lane, 3 or -3 with even odds, and 30 percent pick
		// the centre.
		if (Random.value < 0.7f)
		{
			if (Random.value > 0.5f)
			{
				transform.parent.position = new Vector3(3, transform.parent.position.y, transform.parent.position.z);
			} else {
				transform.parent.position = new Vector3(-3, transform.parent.position.y, transform.parent.position.z);
			}
		} else {
			
			transform.parent.position = new Vector3(0, transform.parent.position.y, transform.parent.position.z);
			
		}
		
		
		
	}
	
	
	public override void Hibernate()
	{
		fireEmmiter.emit = false;
	}

	
	public virtual void BaseMover()
	{
	}
	public override void UpdateSelf () {
	}

	
	
	public override void Main () {
	}
}
