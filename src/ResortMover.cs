/*
 * Places a resort on each wake and, when it has a plane, flies that plane past as PlaneScript.self
 * nears along z. WakeUp may turn it by up to 30 degrees, then sets its yaw and lane and the
 * plane's start point. UpdateSelf moves the plane and spins its prop.
 */
using UnityEngine;

public class ResortMover : BaseMover {
	
	public bool rotate = false;
	public GameObject prop;
	public	GameObject plane;
	float pa;
	
	public override void WakeUp () {
		if (rotate == true)
		{
			var cy = transform.rotation.eulerAngles.y + (Random.value*60 - 30);
			
			transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, cy, transform.rotation.eulerAngles.z);
		}
		
		if (Random.value > 0.5f)
		{
			var ca = -180;
			
			transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, ca, transform.rotation.eulerAngles.z);
		} else {
			var ca = 0;
			
			transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, ca, transform.rotation.eulerAngles.z);
		}
		
		// Lanes here sit at 2.5 and -2.5. Seventy percent of wakes take a side with even odds, and
		// the rest stay at 0.
		if (Random.value < 0.7f)
		{
			if (Random.value > 0.5f)
			{
				transform.position = new Vector3(2.5f, transform.position.y, transform.position.z);
			} else {
				transform.position = new Vector3(-2.5f, transform.position.y, transform.position.z);
			}
		} else {
			transform.position = new Vector3(0, transform.position.y, transform.position.z);
		}
		
		if (Random.value > 0.5f)
		{
			var ca = 180;
			
			transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, ca, transform.rotation.eulerAngles.z);
		} else {
			var ca = 0;
			
			transform.rotation = Quaternion.Euler(transform.rotation.eulerAngles.x, ca, transform.rotation.eulerAngles.z);
		}
		
		// The plane restarts at local (-14, 1, 7) on every wake, so each pass starts from the same
		// point.
		if (plane != null)
		{
			plane.transform.localPosition = new Vector3(plane.transform.localPosition.x, 1, plane.transform.localPosition.z);
			plane.transform.localPosition = new Vector3(plane.transform.localPosition.x, plane.transform.localPosition.y, 7);
			plane.transform.localPosition = new Vector3(-14, plane.transform.localPosition.y, plane.transform.localPosition.z);
		}
		
	}
	
	
	public override void Hibernate()
	{
	}


	public virtual void BaseMover()
	{
	}
	
	public override void UpdateSelf () {
		
		if (plane != null)
		{
			// Within 30 units of PlaneScript.self along z the plane moves across, and within 15 it
			// also climbs.
			if (Mathf.Abs(PlaneScript.self.transform.position.z - transform.position.z) < 30)
			{
				if (Mathf.Abs(PlaneScript.self.transform.position.z - transform.position.z) < 15)
				{
					var translation = plane.transform.localPosition.y;
									// The climb is a quarter of PlaneScript.self.speed per second;
									// at speed 20 that is 5 units per second, while x rises and z
									// falls at speed/3, about 6.7.
									translation = translation +  PlaneScript.self.speed * Time.deltaTime / 4;
					plane.transform.localPosition = new Vector3(plane.transform.localPosition.x, translation, plane.transform.localPosition.z);
				}
				
				var translationX = plane.transform.localPosition.x;
						translationX = translationX +  PlaneScript.self.speed*Time.deltaTime / 3;
				plane.transform.localPosition = new Vector3(translationX, plane.transform.localPosition.y, plane.transform.localPosition.z);
					
				var translationZ = plane.transform.localPosition.z;
								translationZ = translationZ -  PlaneScript.self.speed*Time.deltaTime / 3;
				plane.transform.localPosition = new Vector3(plane.transform.localPosition.x, plane.transform.localPosition.y, translationZ);
			}
		// The prop turns at -1000 degrees per second about the left axis, and it spins only while
		// plane is set.
		pa += Time.deltaTime*-1000;
		prop.transform.localRotation = Quaternion.AngleAxis(pa, Vector3.left); 
		}
	}

	public override void Main () {	
	}
}
