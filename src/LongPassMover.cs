/*
 * Lays out one section of a winding path. The static xCenter, xDir, sinPhase, pathWidth and mode
 * are shared by all instances, so each WakeUp continues the path from where the previous section
 * left it. mode picks how the centre advances. Side pieces k1 and k3 are then placed
 * pathWidth·wmult either side, and the middle piece k2 is dropped or kept depending on the width.
 * Outside cityMode, the pieces also get random sizes and turns.
 */
using System;
using UnityEngine;

[Serializable]
public class LongPassMover : BaseMover
{
	public GameObject k1;

	public GameObject k2;

	public GameObject k3;

	public float dxm;

	public int lxDir;

	public static float xCenter;

	public static float sinPhase;

	/// <summary>
	/// Shared step direction, flipped when the centre hits a bound, so the path bounces back.
	/// </summary>
	public static int xDir = 1;

	public static float pathWidth = 2f;

	public float wmult;

	public float smult;

	public float tmult;

	public float size;

	public GameObject pl1;

	public GameObject pl2;

	public static int mode;

	public static float timeToNextMode = 3f;

	public bool cityMode;

	public static int difficulty = 1;

	public float addPlus;

	public static float middlePathDrop = 2.5f;

	public LongPassMover()
	{
		dxm = 1f;
		lxDir = 1;
		wmult = 2f;
		smult = 1f;
		tmult = 1f;
		size = 1f;
	}

	public override void WakeUp()
	{
		// Each piece gets a scale from 0.7 to 1.4 and a random turn about y.
		size = 0.7f + UnityEngine.Random.value * 0.7f;
		if (!cityMode)
		{
			k1.transform.localScale = new Vector3(size, size, size);
			size = 0.7f + UnityEngine.Random.value * 0.7f;
			k2.transform.localScale = new Vector3(size, size, size);
			size = 0.7f + UnityEngine.Random.value * 0.7f;
			k3.transform.localScale = new Vector3(size, size, size);
			k1.transform.rotation = Quaternion.AngleAxis(UnityEngine.Random.value * 360f, Vector3.up);
			k2.transform.rotation = Quaternion.AngleAxis(UnityEngine.Random.value * 360f, Vector3.up);
			k3.transform.rotation = Quaternion.AngleAxis(UnityEngine.Random.value * 360f, Vector3.up);
		}
		Vector3 position;
		Vector3 localPosition;
		if (mode == 0)
		{
			// Mode 0 always ends with pathWidth 1.5. xCenter is stepped after the ±3 check, so it
			// can reach ±4 before being pulled back: 3 steps to 4, and the next call clamps to 3,
			// flips xDir and steps to 2.
			pathWidth = 2f;
			if (pathWidth < 2f)
			{
				pathWidth = 2f;
			}
			else
			{
				pathWidth -= 0.5f;
			}
			if (xCenter > 3f || xCenter < -3f)
			{
				if (xCenter > 0f)
				{
					xCenter = 3f;
				}
				else
				{
					xCenter = -3f;
				}
				xDir *= -1;
			}
			xCenter += xDir;
			position = transform.position;
			position.x = xCenter * tmult;
			transform.position = position;
			print(xCenter + "@@@@");
		}
		if (mode == 2)
		{
			pathWidth = 3f;
			// Mode 2 steps first and then clamps, keeping xCenter within ±2 with pathWidth 3.
			xCenter += xDir;
			if (xCenter > 2f || xCenter < -2f)
			{
				if (xCenter > 0f)
				{
					xCenter = 2f;
				}
				else
				{
					xCenter = -2f;
				}
				xDir *= -1;
			}
			position = transform.position;
			position.x = xCenter * tmult;
			transform.position = position;
		}
		if (mode == 1)
		{
			pathWidth = 1.5f;
			if (xCenter > 0f)
			{
				xCenter -= 1f;
			}
			if (xCenter < 0f)
			{
				xCenter += 1f;
			}
			sinPhase += 0.6f * smult;
			// Mode 1 sets xCenter from a cosine, swinging between ±4·tmult as sinPhase grows by
			// 0.6·smult per section; tmult is already included in xCenter here, unlike in the
			// other modes.
			xCenter = Mathf.Cos(sinPhase) * 4f * tmult;
			position = transform.position;
			position.x = xCenter;
			transform.position = position;
		}
		localPosition = k1.transform.localPosition;
		localPosition.x = pathWidth * wmult;
		k1.transform.localPosition = localPosition;
		localPosition = k3.transform.localPosition;
		localPosition.x = pathWidth * -1f * wmult;
		k3.transform.localPosition = localPosition;
		// With middlePathDrop at 2.5, modes 0 and 1 drop k2 to y -20 and centre pl1 and pl2. Mode
		// 2 keeps k2 and, with wmult 2, puts k1 at x 6, k3 at -6, pl1 at 3 and pl2 at -3.
		if (pathWidth <= middlePathDrop)
		{
			localPosition = k2.transform.localPosition;
			localPosition.y = -20;
			k2.transform.localPosition = localPosition;
			localPosition = pl1.transform.localPosition;
			localPosition.x = 0;
			pl1.transform.localPosition = localPosition;
			localPosition = pl2.transform.localPosition;
			localPosition.x = 0;
			pl2.transform.localPosition = localPosition;
		}
		else
		{
			localPosition = pl1.transform.localPosition;
			localPosition.x = k1.transform.localPosition.x / 2f;
			pl1.transform.localPosition = localPosition;
			localPosition = pl2.transform.localPosition;
			localPosition.x = k3.transform.localPosition.x / 2f;
			pl2.transform.localPosition = localPosition;
			localPosition = k2.transform.localPosition;
			localPosition.y = 0;
			k2.transform.localPosition = localPosition;
		}
	}

	public override void Hibernate()
	{
	}

	public override void Main()
	{
	}
}
