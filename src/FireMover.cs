/*
 * Lays out a fire obstacle on each wake. It starts the particle emitter and picks a lane for the
 * parent. It then narrows the gap between the cactus pairs by difficulty, tilts itself by a
 * difficulty-scaled random yaw and recentres the star. Hibernate stops the emitter.
 */
using UnityEngine;

public class FireMover : BaseMover {

	public GameObject cactus1;
	public GameObject cactus2;
	public GameObject cactus3;
	public GameObject cactus4;
	
	public GameObject star;
	
	float xOffset;
	
	float pathWidth = 4;
	
	public ParticleEmitter fireEmmiter;
	
	public override void WakeUp () {
		fireEmmiter.emit = true;
		 
		// About 30 percent of wakes put the parent at x = 3 or -3 with even odds; the rest put it
		// at 0.
		if (Random.value >= 0.7f)
		{
			if (Random.value <= 0.5f)
			{
				transform.parent.position = new Vector3(3, transform.parent.position.y, transform.parent.position.z);
			} else {
				transform.parent.position = new Vector3(-3, transform.parent.position.y, transform.parent.position.z);
			}
		} else {
			transform.parent.position = new Vector3(0, transform.parent.position.y, transform.parent.position.z);
		}
		
		// Each wake starts from a width of 4, less a quarter of the difficulty, plus up to 1.
		pathWidth = 4;
		// For example, a difficulty of 8 and a random 0.5 gives 4 - (2 - 0.5) = 2.5.
		pathWidth -= getDifficulty()/4 - Random.value;
		
		// cactus1 goes to -pathWidth plus up to 1, and cactus2 to pathWidth less up to 1.
		cactus1.transform.localPosition = new Vector3(pathWidth* -1, cactus1.transform.localPosition.y, cactus1.transform.localPosition.z);
		cactus1.transform.localPosition += new Vector3(Random.value, 0, 0);
		
		cactus2.transform.localPosition = new Vector3(pathWidth, cactus2.transform.localPosition.y, cactus2.transform.localPosition.z);
		cactus2.transform.localPosition -= new Vector3(Random.value, 0, 0);
		
		// The second pair is placed only when pathWidth is not negative; otherwise cactus3 and
		// cactus4 keep their last positions.
		if (pathWidth >= 0)
		{
			cactus3.transform.localPosition = new Vector3(pathWidth* -1, cactus3.transform.localPosition.y, cactus3.transform.localPosition.z);
			cactus3.transform.localPosition += new Vector3(Random.value, 0, 0);
			
			cactus4.transform.localPosition = new Vector3(pathWidth, cactus4.transform.localPosition.y, cactus4.transform.localPosition.z);
			cactus4.transform.localPosition -= new Vector3(Random.value, 0, 0);
		}
			// Yaw is a random -4.5 to 4.5 degrees times the difficulty, so a difficulty of 0 gives
			// no tilt.
			transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, (Random.value*9 - 4.5f) * getDifficulty(), transform.rotation.eulerAngles.z);
		
		star.transform.localPosition = new Vector3(0, star.transform.localPosition.y, 0);
		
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
