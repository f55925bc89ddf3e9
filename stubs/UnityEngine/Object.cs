// Stand-in for the engine's UnityEngine.Object: names, destroyed-object null semantics,
// Instantiate (deep copy of a GameObject hierarchy), deferred Destroy and DontDestroyOnLoad.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName = string.Empty;

		public virtual string name
		{
			get { return objectName; }
			set { objectName = value; }
		}

		internal bool destroyed;

		public static List<Object> pendingDestroy = new List<Object>();

		public static bool operator ==(Object a, Object b)
		{
			bool aNull = ReferenceEquals(a, null) || a.destroyed;
			bool bNull = ReferenceEquals(b, null) || b.destroyed;
			if (aNull || bNull)
			{
				return aNull && bNull;
			}
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b)
		{
			return !(a == b);
		}

		public static implicit operator bool(Object o)
		{
			return o != null;
		}

		public override bool Equals(object o)
		{
			return o is Object other ? this == other : (o == null && destroyed);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public static void Destroy(Object o)
		{
			if (!ReferenceEquals(o, null) && !pendingDestroy.Contains(o))
			{
				pendingDestroy.Add(o);
			}
		}

		/// <summary>Called by the player at the end of a frame: Destroy takes effect here.</summary>
		public static void ApplyPendingDestroys()
		{
			List<Object> list = new List<Object>(pendingDestroy);
			pendingDestroy.Clear();
			foreach (Object o in list)
			{
				DestroyNow(o);
			}
		}

		public static void DestroyNow(Object o)
		{
			if (o is GameObject go)
			{
				foreach (Transform child in new List<Transform>(go.transform.children))
				{
					DestroyNow(child.gameObject);
				}
				foreach (Component c in go.components)
				{
					c.destroyed = true;
				}
				go.destroyed = true;
				if (go.transform.parent != null)
				{
					go.transform.parent.children.Remove(go.transform);
				}
				GameObject.all.Remove(go);
			}
			else if (o is Component comp)
			{
				comp.destroyed = true;
				comp.gameObject.components.Remove(comp);
			}
			else if (!ReferenceEquals(o, null))
			{
				o.destroyed = true;
			}
		}

		public static void DontDestroyOnLoad(Object o)
		{
			GameObject go = o is Component c ? c.gameObject : o as GameObject;
			if (go != null)
			{
				go.transform.root.gameObject.keepOnLoad = true;
			}
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = original is Component c ? c.gameObject : (GameObject)original;
			Dictionary<Object, Object> map = new Dictionary<Object, Object>();
			GameObject copy = CopyHierarchy(source, null, map);
			foreach (KeyValuePair<Object, Object> pair in map)
			{
				if (pair.Key is Component from && !(from is Transform))
				{
					CopyFields(from, (Component)pair.Value, map);
				}
			}
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.AwakeAll();
			return original is Component ? map[original] : copy;
		}

		static GameObject CopyHierarchy(GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			// Every copy, the top one included, keeps its source's name, unlike Unity, which adds
			// "(Clone)" to the top object's name.
			GameObject copy = new GameObject(source.name);
			copy.active = source.active;
			copy.tag = source.tag;
			map[source] = copy;
			map[source.transform] = copy.transform;
			copy.transform.SetParent(parent);
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component from in source.components)
			{
				if (from is Transform)
				{
					continue;
				}
				Component to = (Component)Activator.CreateInstance(from.GetType());
				to.gameObject = copy;
				copy.components.Add(to);
				map[from] = to;
			}
			foreach (Transform child in source.transform.children)
			{
				CopyHierarchy(child.gameObject, copy.transform, map);
			}
			return copy;
		}

		/// <summary>Copies the fields the engine serializes: public ones, references into the
		/// copied hierarchy pointed at the copies.</summary>
		static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
		{
			for (Type t = from.GetType(); t != null && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
			{
				// Only public fields are copied, unlike Unity, which also copies private fields
				// marked SerializeField and List<T> fields. Here List<T> counts as an ICollection
				// in Serialized, so such fields keep the new component's defaults.
				foreach (FieldInfo f in t.GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
				{
					if (f.IsInitOnly || !Serialized(f.FieldType))
					{
						continue;
					}
					f.SetValue(to, Remap(f.GetValue(from), map));
				}
			}
		}

		static bool Serialized(Type t)
		{
			return !(typeof(Delegate).IsAssignableFrom(t) || t.IsInterface || t == typeof(object)
				|| typeof(ICollection).IsAssignableFrom(t) && !t.IsArray);
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o && map.TryGetValue(o, out Object mapped))
			{
				return mapped;
			}
			if (value is Array array && !array.GetType().GetElementType().IsValueType)
			{
				Array copy = (Array)array.Clone();
				for (int i = 0; i < copy.Length; i++)
				{
					copy.SetValue(Remap(copy.GetValue(i), map), i);
				}
				return copy;
			}
			// A plain class instance is shared between original and copy, unlike Unity, which
			// gives the copy its own instance of a serializable class.
			return value;
		}
	}
}
