// Stand-in for the engine's GameObject, Component, Behaviour and MonoBehaviour: components found by
// type name, Type or generic, Awake on creation while active, messages sent by name to scripts.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject : Object
	{
		/// <summary>Every live object of the running scene, in creation order.</summary>
		public static List<GameObject> all = new List<GameObject>();

		internal List<Component> components = new List<Component>();

		public bool keepOnLoad;

		/// <summary>While a scene is being built, Awake waits until all its objects stand.</summary>
		public static bool loading;

		public string tag = "Untagged";

		bool activeSelf = true;

		public GameObject(string name)
		{
			this.name = name;
			Transform t = new Transform();
			t.gameObject = this;
			components.Add(t);
			all.Add(this);
		}

		public Transform transform => (Transform)components[0];

		/// <summary>Active when it and all its parents are active.</summary>
		public bool active
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.active); }
			set
			{
				bool wasActive = active;
				activeSelf = value;
				if (!wasActive && active)
				{
					AwakeAll();
				}
			}
		}

		public void SetActiveRecursively(bool state)
		{
			activeSelf = state;
			foreach (Transform child in transform.children.ToArray())
			{
				child.gameObject.SetActiveRecursively(state);
			}
			if (state)
			{
				AwakeAll();
			}
		}

		public Component[] Components => components.ToArray();

		public Component AddComponent(Type type)
		{
			Component c = (Component)Activator.CreateInstance(type);
			c.gameObject = this;
			components.Add(c);
			if (active && !loading)
			{
				c.Awake();
			}
			return c;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in components)
			{
				if (type.IsInstanceOfType(c))
				{
					return c;
				}
			}
			return null;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(string typeName)
		{
			foreach (Component c in components)
			{
				if (c.GetType().Name == typeName)
				{
					return c;
				}
			}
			return null;
		}

		public Renderer renderer => GetComponent<Renderer>();

		public Camera camera => GetComponent<Camera>();

		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		public ConstantForce constantForce => GetComponent<ConstantForce>();

		/// <summary>Takes this hierarchy out of the scene, as an asset that Instantiate copies.</summary>
		public GameObject MakePrefab()
		{
			all.Remove(this);
			foreach (Transform child in transform.children)
			{
				child.gameObject.MakePrefab();
			}
			return this;
		}

		/// <summary>The first active object with this name.</summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in all)
			{
				if (go.name == name && go.active)
				{
					return go;
				}
			}
			return null;
		}

		/// <summary>Awake for every component in this hierarchy that is active and not yet awake.</summary>
		public void AwakeAll()
		{
			if (!active)
			{
				return;
			}
			foreach (Component c in components.ToArray())
			{
				c.Awake();
			}
			foreach (Transform child in transform.children.ToArray())
			{
				child.gameObject.AwakeAll();
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		internal bool awoken;

		internal bool started;

		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

		public Transform transform => gameObject.transform;

		public override string name
		{
			get { return gameObject == null ? base.name : gameObject.name; }
			set { if (gameObject == null) base.name = value; else gameObject.name = value; }
		}

		public string tag => gameObject.tag;

		public Renderer renderer => gameObject.renderer;

		public Camera camera => gameObject.camera;

		public Rigidbody rigidbody => gameObject.rigidbody;

		public ConstantForce constantForce => gameObject.constantForce;

		public Component GetComponent(string typeName) => gameObject.GetComponent(typeName);

		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		/// <summary>Whether it gets messages: its object is active and, for a Behaviour, enabled.</summary>
		public bool Live => !destroyed && gameObject.active && (!(this is Behaviour b) || b.enabled);

		internal void Awake()
		{
			if (!awoken)
			{
				awoken = true;
				SendMessage("Awake");
			}
		}

		/// <summary>Calls the script's method of that name, if it has one; true when it had.</summary>
		public bool SendMessage(string method, params object[] args)
		{
			Type type = GetType();
			if (!methods.TryGetValue((type, method), out MethodInfo m))
			{
				m = type.GetMethod(method, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
					Array.ConvertAll(args, a => a.GetType()), null);
				if (m == null && args.Length == 1)
				{
					m = Array.Find(type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance),
						x => x.Name == method && x.GetParameters().Length == 1);
				}
				methods[(type, method)] = m;
			}
			if (m == null)
			{
				return false;
			}
			try
			{
				m.Invoke(this, args);
			}
			catch (TargetInvocationException e)
			{
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
			}
			return true;
		}

		/// <summary>Start once, before the first Update.</summary>
		public void StartOnce()
		{
			if (!started)
			{
				started = true;
				SendMessage("Start");
			}
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public static void print(object message)
		{
			Debug.Log(message);
		}
	}
}
