using UnityEngine;

[System.Serializable]
public class FontHolder : MonoBehaviour {

		public static FontHolder self;
		
		public GUIStyle smallLeft;
		public GUIStyle smallCenter;
		public GUIStyle smallRight;
		public GUIStyle mediumLeft;
		public GUIStyle mediumCenter;
		public GUIStyle mediumRight;
		public GUIStyle largeLeft;
		public GUIStyle largeCenter;
		public GUIStyle largeRight;
	
		/// <summary>
		/// Single instance; the last FontHolder to wake wins.
		/// </summary>
		public virtual void Awake(){ self = this; }
	
		/// <summary>
		/// align is "l", "c" or "r" for left, centre or right alignment.
		/// </summary>
		public virtual GUIStyle GetSmallFont(string align) { return pick(align, smallLeft, smallCenter, smallRight); }
		public virtual GUIStyle GetMediumFont(string align) { return pick(align, mediumLeft, mediumCenter, mediumRight); }
		public virtual GUIStyle GetLargeFont(string align) { return pick(align, largeLeft, largeCenter, largeRight); }
	
		GUIStyle pick(string align, GUIStyle l, GUIStyle c, GUIStyle r) {
			if (align == "l") return l;
			if (align == "r") return r;
			return c;
		}
}
