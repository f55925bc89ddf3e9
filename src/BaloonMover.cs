/*
 * Drifts three balloon objects on their own phases: each frame every balloon turns slowly about y,
 * sways in x between -4 and 4 and bobs in y between 6 and 8.
 */
using UnityEngine;

public class BaloonMover : BaseMover {

	public GameObject b1;
	public GameObject b2;
	public GameObject b3;
	
		
	float phs1;
	float phs2 = 1;
	float phs3 = 2;
	
	public override void WakeUp () {
		// Random starting phases in 0 to 5 keep the three balloons out of step.
		phs1 = Random.value*5;
		phs2 = Random.value*5;
		phs3 = Random.value*5;
	}
	
	
	public override void Hibernate()
	{
	}
	
	
	public virtual void BaseMover()
	{
	}
	
	public override void UpdateSelf () {
		phs1 += Time.deltaTime;
		phs2 += Time.deltaTime;
		phs3 += Time.deltaTime;
		
		UpdateBaloon(b1, phs1);
		UpdateBaloon(b2, phs2);
		UpdateBaloon(b3, phs3);
	}
	
	public virtual void UpdateBaloon(GameObject b, float p)
	{
		 b.transform.rotation = Quaternion.Euler(b.transform.rotation.eulerAngles.x, b.transform.rotation.eulerAngles.y + Time.deltaTime*5, b.transform.rotation.eulerAngles.z);
		
		var x = Mathf.Cos(p) * 4;
		b.transform.position = new Vector3(x, b.transform.position.y, b.transform.position.z);
		
		// Sine of three times the phase makes the bob three times as fast as the sway; at p = 0
		// the height is exactly 7.
		var y = 7 + Mathf.Sin(p*3);
 		b.transform.position = new Vector3(b.transform.position.x, y, b.transform.position.z);
	}


	public override void Main () {
	}
}
