// Stand-in for the engine's immediate-mode GUI: Box and Button record what is drawn in the frame;
// Button returns true in the frame where a tap is released inside its rect.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	[Serializable]
	public class GUIStyle
	{
		public string name = string.Empty;

		public GUIStyle()
		{
		}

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

		/// <summary>What was drawn since the player last cleared it.</summary>
		public static List<Item> drawn = new List<Item>();

		public static void Box(Rect rect, string text, GUIStyle style)
		{
			Record(rect, text, style, false);
		}

		public static bool Button(Rect rect, string text, GUIStyle style)
		{
			Record(rect, text, style, true);
			Vector3 m = Input.mousePosition;
			return Input.GetMouseButtonUp(0) && rect.Contains(new Vector2(m.x, Screen.height - m.y));
		}

		static void Record(Rect rect, string text, GUIStyle style, bool button)
		{
			drawn.Add(new Item { rect = rect, text = text, style = style == null ? string.Empty : style.name, alpha = color.a, button = button });
		}
	}
}
