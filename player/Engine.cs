// The player's engine part: the frame loop, the trigger pass, scene switching and the typed
// commands (wait, tap, drag, tilt, screen, prefs, seed).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;

public static class Engine
{
	public const float FrameTime = 1f / 30f;

	static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

	static List<GUI.Item> lastScreen = new List<GUI.Item>();

	/// <summary>The camera's view of a frame that ended in a scene switch.</summary>
	static List<(string name, Vector3 screen)> lastView;

	static Vector3 pointer;

	static bool held;

	/// <summary>Starts the game on the first scene.</summary>
	public static void Boot()
	{
		Load("loader", true);
	}

	/// <summary>Destroys all but the kept objects, builds the named scene and wakes it.</summary>
	public static void Load(string scene, bool everything = false)
	{
		Console.WriteLine("SCENE " + scene);
		foreach (GameObject go in GameObject.all.ToArray())
		{
			if (go.transform.parent == null && (everything || !go.keepOnLoad))
			{
				Object.DestroyNow(go);
			}
		}
		Object.pendingDestroy.Clear();
		touching.Clear();
		Application.loadedLevelName = scene;
		GameObject.loading = true;
		try
		{
			Scenes.Build(scene);
		}
		finally
		{
			GameObject.loading = false;
		}
		foreach (GameObject go in GameObject.all.ToArray())
		{
			if (go.transform.parent == null)
			{
				Guard(go.name + ".Awake", go.AwakeAll);
			}
		}
	}

	static void Guard(string what, Action action)
	{
		try
		{
			action();
		}
		catch (Exception e)
		{
			Console.WriteLine("EXCEPTION in " + what + ": " + e.GetType().Name + ": " + e.Message);
		}
	}

	/// <summary>The scripts on an object that get messages now.</summary>
	static IEnumerable<Component> ScriptsOn(GameObject go) => go.Components.Where(c => c is MonoBehaviour && c.Live);

	static List<Component> Scripts() => GameObject.all.ToArray().SelectMany(ScriptsOn).ToList();

	static void Send(string message)
	{
		foreach (Component c in Scripts())
		{
			if (c.Live)
			{
				Guard(c.GetType().Name + "." + message, () => c.SendMessage(message));
			}
		}
	}

	/// <summary>One frame: Start, FixedUpdate and triggers, Update, OnGUI (an event pass when the
	/// pointer went down or up, then the repaint), Destroys, LoadLevel.</summary>
	public static void Frame()
	{
		Time.Advance(FrameTime);
		Input.SetMouse(pointer, held);
		foreach (Component c in Scripts())
		{
			Guard(c.GetType().Name + ".Start", c.StartOnce);
		}
		if (Time.timeScale > 0f)
		{
			Send("FixedUpdate");
			Guard("physics", Triggers);
		}
		Send("Update");
		if (Input.GetMouseButtonDown(0) || Input.GetMouseButtonUp(0))
		{
			GUI.drawn.Clear();
			GUI.eventPass = true;
			Send("OnGUI");
			GUI.eventPass = false;
			GUI.EndFrame();
		}
		GUI.drawn.Clear();
		Send("OnGUI");
		lastScreen = new List<GUI.Item>(GUI.drawn);
		lastView = Application.pendingLevel != null ? View() : null;
		Object.ApplyPendingDestroys();
		if (Application.pendingLevel != null)
		{
			string scene = Application.pendingLevel;
			Application.pendingLevel = null;
			Load(scene);
		}
	}

	static Rigidbody Body(Collider c)
	{
		for (Transform t = c.transform; t != null; t = t.parent)
		{
			Rigidbody r = t.gameObject.rigidbody;
			if (r != null)
			{
				return r;
			}
		}
		return null;
	}

	/// <summary>Trigger and collision messages for colliders that meet a body's collider.</summary>
	static void Triggers()
	{
		Dictionary<Collider, Rigidbody> bodies = GameObject.all.ToArray().SelectMany(go => go.Components)
			.OfType<Collider>().Where(c => c.Solid).ToDictionary(c => c, Body);
		HashSet<(Collider, Collider)> now = new HashSet<(Collider, Collider)>();
		foreach (Collider a in bodies.Keys.Where(x => bodies[x] != null))
		{
			foreach (Collider b in bodies.Keys)
			{
				if (a == b || bodies[b] == bodies[a] || now.Contains((b, a)) || !a.Overlaps(b))
				{
					continue;
				}
				now.Add((a, b));
				if (!touching.Contains((a, b)) && !touching.Contains((b, a)))
				{
					if (a.isTrigger || b.isTrigger)
					{
						Tell(a, "OnTriggerEnter", b);
						Tell(b, "OnTriggerEnter", a);
					}
					else
					{
						Tell(a, "OnCollisionEnter", new Collision { collider = b });
						Tell(b, "OnCollisionEnter", new Collision { collider = a });
					}
				}
			}
		}
		foreach ((Collider a, Collider b) in touching)
		{
			if (!now.Contains((a, b)) && !now.Contains((b, a)) && (a.isTrigger || b.isTrigger))
			{
				Tell(a, "OnTriggerExit", b);
				Tell(b, "OnTriggerExit", a);
			}
		}
		touching = now;
	}

	/// <summary>Sends the message to the scripts on the collider's object and on its body's.</summary>
	static void Tell(Collider self, string message, object other)
	{
		List<GameObject> targets = new List<GameObject> { self.gameObject };
		Rigidbody body = Body(self);
		if (body != null && body.gameObject != self.gameObject)
		{
			targets.Add(body.gameObject);
		}
		foreach (Component c in targets.SelectMany(ScriptsOn))
		{
			Guard(c.GetType().Name + "." + message, () => c.SendMessage(message, other));
		}
	}

	public static void Wait(float seconds)
	{
		for (int i = 0, n = Math.Max(1, (int)Math.Round(seconds / FrameTime)); i < n; i++)
		{
			Frame();
		}
	}

	static Vector3 At(float x, float y) => new Vector3(x, Screen.height - y, 0f);

	/// <summary>Press at a point for one frame and release there on the next.</summary>
	public static void Tap(float x, float y)
	{
		pointer = At(x, y);
		held = true;
		Frame();
		held = false;
		Frame();
	}

	/// <summary>Press, move in steps over a few frames, release.</summary>
	public static void Drag(float x1, float y1, float x2, float y2)
	{
		const int steps = 6;
		pointer = At(x1, y1);
		held = true;
		Frame();
		for (int i = 1; i <= steps; i++)
		{
			pointer = At(x1 + (x2 - x1) * i / steps, y1 + (y2 - y1) * i / steps);
			Frame();
		}
		held = false;
		Frame();
	}

	/// <summary>What the camera sees, then the GUI items of the last frame (an outline's copies
	/// print once).</summary>
	public static void PrintScreen(TextWriter o)
	{
		o.WriteLine("SCREEN");
		foreach ((string name, Vector3 p) in lastView ?? View())
		{
			o.WriteLine($"  VIEW {name} {p.x:0},{p.y:0} distance {p.z:0.0}");
		}
		for (int i = 0; i < lastScreen.Count; i++)
		{
			GUI.Item item = lastScreen[i];
			if (i + 1 < lastScreen.Count && SameText(item, lastScreen[i + 1]))
			{
				continue;
			}
			Rect r = item.rect;
			string text = item.text.Replace("\n", " / ");
			o.WriteLine($"  {(item.button ? "BUTTON" : "BOX")} {r.x + r.width / 2:0},{r.y + r.height / 2:0} ({r.width:0}x{r.height:0}) {item.style}{(text.Length > 0 ? " \"" + text + "\"" : string.Empty)}{(item.alpha < 0.99f ? $" alpha {item.alpha:0.00}" : string.Empty)}");
		}
	}

	/// <summary>What the main camera sees: the nearest objects with an enabled renderer in front of
	/// it, by root name, at their screen position (from the top-left).</summary>
	public static List<(string name, Vector3 screen)> View()
	{
		List<(string, Vector3)> seen = new List<(string, Vector3)>();
		GameObject camObj = GameObject.Find("Main Camera");
		Camera cam = camObj == null ? null : camObj.camera;
		if (cam == null)
		{
			return seen;
		}
		HashSet<string> roots = new HashSet<string>();
		foreach ((Renderer r, Vector3 p) in GameObject.all.Where(g => g.active && g.renderer != null && g.renderer.enabled)
			.Select(g => (g.renderer, cam.WorldToScreenPoint(g.transform.position)))
			.Where(x => x.Item2.z > 0f && x.Item2.z < cam.farClipPlane && x.Item2.x >= 0f && x.Item2.x <= UnityEngine.Screen.width && x.Item2.y >= 0f && x.Item2.y <= UnityEngine.Screen.height)
			.OrderBy(x => x.Item2.z))
		{
			if (roots.Add(r.transform.root.name) && roots.Count <= 12)
			{
				seen.Add((r.transform.root.name, new Vector3(p.x, UnityEngine.Screen.height - p.y, p.z)));
			}
		}
		return seen;
	}

	static bool SameText(GUI.Item a, GUI.Item b)
	{
		return a.text == b.text && a.style == b.style && Math.Abs(a.rect.x - b.rect.x) <= 4f && Math.Abs(a.rect.y - b.rect.y) <= 4f;
	}

	/// <summary>Runs one typed command.</summary>
	public static void Command(string line)
	{
		string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		if (w.Length == 0)
		{
			return;
		}
		float F(int i) => float.Parse(w[i], CultureInfo.InvariantCulture);
		switch (w[0])
		{
			case "wait":
				Wait(F(1));
				return;
			case "tap":
				Tap(F(1), F(2));
				return;
			case "drag":
				Drag(F(1), F(2), F(3), F(4));
				return;
			case "tilt":
				Input.acceleration = new Vector3(F(1), F(2), F(3));
				return;
			case "screen":
				PrintScreen(Console.Out);
				return;
			case "prefs":
				Console.WriteLine("PREFS");
				foreach (KeyValuePair<string, object> pair in PlayerPrefs.All.OrderBy(p => p.Key, StringComparer.Ordinal))
				{
					Console.WriteLine("  " + pair.Key + " = " + Convert.ToString(pair.Value, CultureInfo.InvariantCulture));
				}
				return;
			case "seed":
				UnityEngine.Random.seed = (int)F(1);
				return;
		}
		Console.WriteLine("unknown command: " + line);
	}

	public static void Run(TextReader input)
	{
		Boot();
		string line;
		while ((line = input.ReadLine()) != null)
		{
			Guard("command", () => Command(line));
		}
	}
}
