/*
 * On each wake, faces the huts at yaw -180 or 0 with even odds. It then puts them in lane 3 or -3,
 * or in the centre lane about 30 percent of the time.
 */
using UnityEngine;

public class HutsMover1 : BaseMover {
	
	public override void WakeUp () {
		if (Random.value > 0.5f)
		{
			var ca = -180;
			
			// Only the yaw is replaced; the x and z angles are carried over.
			transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, ca, transform.rotation.eulerAngles.z);
		} else {
			var ca = 0;
			
			transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, ca, transform.rotation.eulerAngles.z);
		}
		
		if (Random.value < 0.7f)
		{
			if (Random.value > 0.5f)
			{
				transform.position = new Vector3(3, transform.position.y, transform.position.z);
			} else {
				transform.position = new Vector3(-3, transform.position.y, transform.position.z);
			}
		} else {
			transform.position = new Vector3(0, transform.position.y, transform.position.z);
		}
	}
	
	
	public override void Hibernate()
	{
	}


	public virtual void BaseMover()
	{
	}

	public override void Main () {	
	}
}
