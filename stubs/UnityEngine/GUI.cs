// Stand-in for the engine's immediate-mode GUI: Box and Button record what is drawn in the frame;
// Button returns true in the frame where a tap is released inside its rect, for the topmost button
// the tap was pressed on, in the pass that handles the input event (the repaint pass follows).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	[Serializable]
	public class GUIStyle
	{
		public string name = string.Empty;

		public GUIStyle(string name)
		{
			this.name = name;
		}
	}

	public static class GUI
	{
		public struct Item
		{
			public Rect rect;

			public string text;

			public string style;

			public float alpha;

			public bool button;
		}

		public static Color color = Color.white;

		public static int depth;

		/// <summary>Set by the player while OnGUI handles a frame's mouse event.</summary>
		public static bool eventPass;

		/// <summary>What was drawn since the player last cleared it.</summary>
		public static List<Item> drawn = new List<Item>();

		public static void Box(Rect rect, string text, GUIStyle style)
		{
			Record(rect, text, style, false);
		}

		/// <summary>The button the pointer was pressed on: the last drawn one under it.</summary>
		static Item? pressed;

		static Vector2 Pointer => new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);

		public static bool Button(Rect rect, string text, GUIStyle style)
		{
			Record(rect, text, style, true);
			Item item = drawn[drawn.Count - 1];
			return eventPass && Input.GetMouseButtonUp(0) && pressed is Item p && p.text == item.text && p.style == item.style && rect.Contains(Pointer);
		}

		/// <summary>Called by the player after OnGUI's event pass: a press takes the last drawn
		/// button under the pointer.</summary>
		public static void EndFrame()
		{
			if (Input.GetMouseButtonDown(0))
			{
				int i = drawn.FindLastIndex(item => item.button && item.rect.Contains(Pointer));
				pressed = i < 0 ? (Item?)null : drawn[i];
			}
		}

		static void Record(Rect rect, string text, GUIStyle style, bool button)
		{
			drawn.Add(new Item { rect = rect, text = text, style = style == null ? string.Empty : style.name, alpha = color.a, button = button });
		}
	}
}
