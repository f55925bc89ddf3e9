/*
 * A plain serializable widget rather than a component, so its owner drives it by calling Update,
 * which fills in the rectangle that OnGUI draws. Update turns a design-space position and size
 * into an on-screen rectangle centred on that point. It scales by whichever of PlanetScript.self
 * or PlaneScript.self exists, with optional pulsing, tracking of a LevelScript's screen position
 * and a slide-in animation. OnGUI draws the rectangle as a box, or as a button that invokes
 * callback, with blink, fade-in and outline effects.
 */
using System;
using UnityEngine;

[Serializable]
public class ClickDisplay
{
	public GUIStyle guiStyle;

	public float vscale;

	public float hscale;

	public float xPos;

	public float yPos;

	private float xPosFinal;

	private float yPosFinal;

	public float width;

	public float height;

	public CompilerGenerated.Callback callback;

	public string str;

	public bool blink;

	public float blinkPhase;

	public bool outline;

	public float outlineWidth;

	private float lastA;

	public bool animate;

	public float animateFromX;

	public float animateFromY;

	/// <summary>
	/// Stays -1 until the first Update past the delay copies animateDuration in, then counts down
	/// to 0 while animating.
	/// </summary>
	private float animateDurationCurrent;

	public float animateDuration;

	public int animateType;

	public float delay;

	public bool easeIn;

	public LevelScript levelScript;

	public bool render;

	public float followYOffset;

	public bool pulse;

	public float finalWidth;

	public float finalHeight;

	private float pulsePhase;

	private float pulseStartWidth;

	private float pulseStartHeight;

	public bool pulseOnSelected;

	public Color color;

	private Vector2 moveDiff;

	public bool zeroScale;

	public float ca;

	public ClickDisplay()
	{
		width = 128f;
		height = 128f;
		str = string.Empty;
		outlineWidth = 2f;
		animateFromX = 1f;
		animateFromY = 1f;
		animateDurationCurrent = -1f;
		animateDuration = 1f;
		render = true;
		pulseStartWidth = -1f;
		pulseStartHeight = -1f;
		ca = 1f;
		color = Color.white;
		outlineWidth = 1f;
	}

	public virtual void Update()
	{
		// Nothing updates until the delay runs out, and OnGUI also draws nothing meanwhile.
		if (delay > 0f)
		{
			delay -= Time.deltaTime;
			return;
		}
		if (PlanetScript.self != null || PlaneScript.self != null)
		{
			finalWidth = width;
			finalHeight = height;
			if (pulse)
			{
				// Pulse grows both sides by 10 to 50 units as the cosine swings, before scaling.
				finalWidth += (1.5f + Mathf.Cos(pulsePhase)) * 20f;
				finalHeight += (1.5f + Mathf.Cos(pulsePhase)) * 20f;
				pulsePhase += Time.deltaTime * 4f;
			}
			if (PlanetScript.self != null)
			{
				vscale = PlanetScript.self.vscale;
				hscale = PlanetScript.self.hscale;
			}
			else
			{
				vscale = PlaneScript.self.vscale;
				hscale = PlaneScript.self.hscale;
			}
			if (zeroScale)
			{
				vscale = 1f;
				hscale = 1f;
			}
			if (animateDurationCurrent == -1f)
			{
				animateDurationCurrent = animateDuration;
			}
			if (levelScript != null)
			{
				if (pulseOnSelected)
				{
					if (levelScript.currentlySelected)
					{
						pulse = true;
					}
					else
					{
						pulse = false;
					}
				}
				// Dividing by the scales lets the later multiplication restore screen pixels; for
				// example, screenPos.y 300, followYOffset 10 and vscale 2 give yPos 160, which
				// becomes 320 before centring.
				xPos = levelScript.screenPos.x / hscale;
				yPos = (levelScript.screenPos.y + followYOffset * vscale) / vscale;
			}
			// Width and height both use vscale, so the box keeps its aspect ratio; subtracting
			// half the size centres it on the point.
			xPosFinal = xPos * hscale - finalWidth * vscale / 2f;
			yPosFinal = yPos * vscale - finalHeight * vscale / 2f;
			if (animate)
			{
				animateDurationCurrent -= Time.deltaTime;
				if (animateDurationCurrent < 0f)
				{
					animateDurationCurrent = 0f;
					animate = false;
				}
				// moveDiff is the offset back toward the start point. Type 0 shrinks it linearly
				// to 0, and type 1 scales it by 1 − cos(remaining/duration·π), which goes from 2
				// to 0; other types leave it unscaled.
				moveDiff = new Vector2(animateFromX - xPos, animateFromY - yPos);
				if (animateType == 0)
				{
					moveDiff *= animateDurationCurrent / animateDuration;
				}
				else if (animateType == 1)
				{
					moveDiff *= 1f - Mathf.Cos(animateDurationCurrent / animateDuration * Mathf.PI);
				}
				xPosFinal += moveDiff.x * hscale;
				yPosFinal += moveDiff.y * vscale;
			}
			finalWidth *= vscale;
			finalHeight *= vscale;
		}
		else
		{
			finalWidth = 0f;
			finalHeight = 0f;
		}
	}

	public virtual void OnGUI()
	{
		if (levelScript != null && (levelScript.obscured || levelScript.locked))
		{
			return;
		}
		if (delay > 0f)
		{
			return;
		}
		if (PlanetScript.self != null || PlaneScript.self != null)
		{
			GUI.color = color;
			if (blink)
			{
				blinkPhase += Time.deltaTime * 2f;
				Color blinkColor = GUI.color;
				// Alpha follows |cos(blinkPhase)|, fading out and back every π/2 seconds.
				blinkColor.a = Mathf.Abs(Mathf.Cos(blinkPhase));
				GUI.color = blinkColor;
			}
			// While ca is below 1, it rises by deltaTime and replaces any blink alpha, fading in
			// over about one second.
			if (ca < 1f)
			{
				ca += Time.deltaTime;
				Color fadeColor = GUI.color;
				fadeColor.a = ca;
				GUI.color = fadeColor;
			}
			if (outline)
			{
				// Four black copies offset diagonally by outlineWidth and drawn beneath the main
				// text form the outline; the main color is then restored with the same alpha.
				lastA = GUI.color.a;
				GUI.color = Color.black;
				Color outlineColor = GUI.color;
				outlineColor.a = lastA;
				GUI.color = outlineColor;
				GUI.Box(new Rect(xPosFinal - outlineWidth, yPosFinal - outlineWidth, finalWidth, finalHeight), str, guiStyle);
				GUI.Box(new Rect(xPosFinal + outlineWidth, yPosFinal + outlineWidth, finalWidth, finalHeight), str, guiStyle);
				GUI.Box(new Rect(xPosFinal + outlineWidth, yPosFinal - outlineWidth, finalWidth, finalHeight), str, guiStyle);
				GUI.Box(new Rect(xPosFinal - outlineWidth, yPosFinal + outlineWidth, finalWidth, finalHeight), str, guiStyle);
				GUI.color = color;
				Color mainColor = GUI.color;
				mainColor.a = lastA;
				GUI.color = mainColor;
			}
			if (callback != null)
			{
				if (GUI.Button(new Rect(xPosFinal, yPosFinal, finalWidth, finalHeight), str, guiStyle))
				{
					callback();
				}
			}
			else
			{
				GUI.Box(new Rect(xPosFinal, yPosFinal, finalWidth, finalHeight), str, guiStyle);
			}
		}
		// GUI.color is global, so it is reset for later GUI code.
		GUI.color = Color.white;
	}

	public virtual void Main()
	{
	}
}
