/*
 * Places the camera from the planet script's offsets and selected height, plus a pull-back. The
 * pull-back is held at full strength on the title screen and eases away afterwards. Both branches
 * use the same formulas; only the timer differs.
 */
using UnityEngine;

public class PlanetCamScript : MonoBehaviour
{
		public PlanetScript ps;
		/// <summary>
		/// Held at 1.5 on the title screen; after that it falls at 3 per second, so the transition
		/// lasts half a second.
		/// </summary>
		public float fromTitleTimer = 0;
		public virtual void Update ()
		{
				
	

				if (ps.mode == "title") {
						fromTitleTimer = 1.5f;
						// The timer is subtracted from z, and a third of it is added to y. At 1.5
						// the camera sits 1.5 units further back and 0.5 higher than its resting
						// spot.
						float z = -4.755734f + ((1.5f)*ps.camOffsetZ) - fromTitleTimer;
						Vector3 pos = this.transform.position;
						pos.z = z;
						this.transform.position = pos;
						
						float x = 0+(0.5f*ps.camOffsetX);
						pos = this.transform.position;
						pos.x = x;
						this.transform.position = pos;
				
						float y = 0+(0.5f*(ps.selectedHeight-0.1f)*ps.camOffsetY)+(fromTitleTimer/3);
						pos = this.transform.position;
						pos.y = y;
						this.transform.position = pos;
						
				} else {
						if (fromTitleTimer > 0)
								fromTitleTimer -= Time.deltaTime*3;
						// The clamp makes the camera settle exactly at its resting position.
						if (fromTitleTimer < 0) fromTitleTimer = 0;
						float z = -4.755734f + ((1.5f)*ps.camOffsetZ) - fromTitleTimer;
						Vector3 pos = this.transform.position;
						pos.z = z;
						this.transform.position = pos;
						
						float x = 0+(0.5f*ps.camOffsetX);
						pos = this.transform.position;
						pos.x = x;
						this.transform.position = pos;
				
						float y = 0+(0.5f*(ps.selectedHeight-0.1f)*ps.camOffsetY)+(fromTitleTimer/3);
						pos = this.transform.position;
						pos.y = y;
						this.transform.position = pos;
				}
				
		}
}
