/*
 * Orders LevelScript objects for non-generic sorts by casting both arguments and deferring to
 * LevelScript.CompareTo.
 */
using UnityEngine;
using System.Collections;


internal class ItemComparer : System.Collections.IComparer
{		
		
		public virtual int Compare(object a, object b)
		{
				
				LevelScript c = a as LevelScript;
				LevelScript d = b as LevelScript;
				
		return c.CompareTo(d);
				
		}
}
