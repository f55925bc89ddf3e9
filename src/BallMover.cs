/*
 * Turns the object up to 30 degrees either way from its current yaw on each wake, and each frame
 * bounces the b1 child between heights 0 and 1.
 */
using UnityEngine;

public class BallMover : BaseMover {
	
	public GameObject b1;
	
	float phase = 0;
	
	public override void WakeUp () {
		var ca = transform.rotation.eulerAngles.y + (Random.value*60 - 30);

		transform.rotation = Quaternion.Euler(0, ca, 0);
		
		transform.position = new Vector3(getVL(0,0)/2, transform.position.y, transform.position.z);
		
	}
	
	
	public override void Hibernate()
	{
		
	}
	
	public virtual void BaseMover()
	{
		
	}
	
	public override void UpdateSelf()
	{
		phase = phase + Time.deltaTime*2;
		
		// The absolute cosine keeps the height in 0 to 1, and with phase growing by 2 per second
		// one bounce takes about 1.57 seconds.
		var y = Mathf.Abs(Mathf.Cos(phase) * 1f); 
		b1.transform.position = new Vector3(b1.transform.position.x, y, b1.transform.position.z);
	}
	
	public override void Main () {	
	}
}
