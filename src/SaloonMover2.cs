/*
 * On each wake, turns the saloon 180 degrees from its current yaw or resets its yaw to 0, with
 * even odds. It then puts both cacti in random lanes from getCactusPosition.
 */
using UnityEngine;

public class SaloonMover2 : BaseMover {
	
	public int diff = 1;
	
	public GameObject cactus1;
	public GameObject cactus2;
	
	public int dice;

	public override void WakeUp () {
		if (Random.value <= 0.5f)
		{			
			var cy = transform.rotation.eulerAngles.y + 180;
			
			transform.rotation = Quaternion.Euler(0, cy, 0);
		} else {
			var ry = 0 ;
			
			transform.rotation = Quaternion.Euler(0, ry, 0 );
		}
		
			var cx = getCactusPosition();
			cactus1.transform.localPosition = new Vector3(cx, cactus1.transform.localPosition.y, cactus1.transform.localPosition.z);
			
	 
		var ca = getCactusPosition();
		cactus2.transform.localPosition = new Vector3(ca, cactus2.transform.localPosition.y, cactus2.transform.localPosition.z);
		
	}
	
	
	public virtual float getCactusPosition()
	{
		// The floor of Random.value*3 gives 0, 1 or 2, which map to x of 3, -3 or 0, and any other
		// value gives 0. The cacti are drawn separately, so they can share a lane.
		dice = (int)Mathf.Floor(Random.value * 3);
		
		return (dice== 0?3:(dice == 1?-3:( dice == 2?0:0)));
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
