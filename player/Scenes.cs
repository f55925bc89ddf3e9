// The scenes the player builds from the game's own classes: objects with the components and field
// values the scripts read (a scene's data), art as blank placeholders.
using System;
using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
	public static void Build(string scene)
	{
		// Any name other than "loader" and "planet" is built as a level, the tutorial and unknown
		// names included.
		switch (scene)
		{
			case "loader":
				Loader();
				break;
			case "planet":
				Planet();
				break;
			default:
				Level(scene);
				break;
		}
	}

	static GameObject Obj(string name, Transform parent = null, Vector3 position = default(Vector3))
	{
		GameObject go = new GameObject(name);
		// The position is set as local after parenting, so it is relative to the parent, or a
		// world position when there is none.
		go.transform.SetParent(parent);
		go.transform.localPosition = position;
		return go;
	}

	/// <summary>Adds the component and names each of its unset GUIStyles after its field.</summary>
	static T Add<T>(GameObject go) where T : Component
	{
		T c = go.AddComponent<T>();
		// Looks at the fields of T, the type asked for, and only at GUIStyle fields still null
		// after AddComponent, so styles the component set up itself are kept.
		foreach (FieldInfo f in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (f.FieldType == typeof(GUIStyle) && f.GetValue(c) == null)
			{
				f.SetValue(c, new GUIStyle(f.Name));
			}
		}
		return c;
	}

	/// <summary>A placeholder model: an object with a blank renderer.</summary>
	static GameObject Model(string name, Transform parent = null, Vector3 position = default(Vector3))
	{
		GameObject go = Obj(name, parent, position);
		// Each model's mesh is named after its object.
		go.AddComponent<MeshFilter>().mesh = new Mesh { name = name };
		go.AddComponent<MeshRenderer>();
		return go;
	}

	static void Loader()
	{
		// The loader scene is only a camera two units up carrying Loader, whose plane is a model
		// five units ahead. It gets none of Common's objects.
		GameObject cam = Obj("Main Camera", null, new Vector3(0f, 2f, 0f));
		cam.AddComponent<Camera>();
		Loader loader = cam.AddComponent<Loader>();
		loader.plane = Model("plane", null, new Vector3(0f, 0f, 5f));
	}

	/// <summary>The objects every menu and level scene shares: sound, fonts, loading screen,
	/// online scores and the message overlay.</summary>
	static void Common()
	{
		SoundManager sound = Add<SoundManager>(Obj("SoundManager"));
		// GetFields with no flags returns public fields, static ones included. Only AudioSource
		// fields whose names start with "au" or "tr" get a source, each on its own child named
		// after the field; any other AudioSource field stays unset.
		foreach (FieldInfo f in typeof(SoundManager).GetFields())
		{
			if (f.FieldType == typeof(AudioSource) && (f.Name.StartsWith("au") || f.Name.StartsWith("tr")))
			{
				f.SetValue(sound, Obj(f.Name, sound.transform).AddComponent<AudioSource>());
			}
		}
		Add<FontHolder>(Obj("FontHolder"));
		Add<LoadingScript>(Obj("LoadingScript"));
		Add<OpenFeintManager>(Obj("OpenFeintManager"));
		Add<MessageDisplay>(Obj("MessageDisplay"));
	}

	/// <summary>
	/// The three area arrays run in parallel by index, and that index is also the area's radial
	/// order round the globe. An area is locked exactly when its lock text is not empty.
	/// </summary>
	static readonly string[] areaNames = { "CANYON TOWN", "SAPPHIRE COAST", "FABLE FOREST", "CAPITAL CITY", "MAGMA MINES" };

	static readonly string[] areaLoadNames = { "canyon", "sapphire", "fable", "capital", "magma" };

	static readonly string[] areaLocks =
	{
		"", "",
		"LOCKED\nGET BRONZE ON EASY\nIN SAPPHIRE COAST",
		"LOCKED\nGET SILVER ON MEDIUM\nIN FABLE FOREST",
		"LOCKED\nGET SILVER ON MEDIUM\nIN CAPITAL CITY"
	};

	static void Planet()
	{
		Common();
		GameObject camObj = Obj("Main Camera", null, new Vector3(0f, 0f, -4.755734f));
		Camera cam = camObj.AddComponent<Camera>();
		PlanetCamScript planetCam = camObj.AddComponent<PlanetCamScript>();

		GameObject globe = Obj("Planet");
		// The globe's model; its box is the cube inside the sphere, so markers round the back are
		// behind it and those in front are not.
		GameObject globeModel = Model("Globe", globe.transform);
		globeModel.transform.localScale = new Vector3(2f, 2f, 2f);
		globeModel.AddComponent<BoxCollider>();
		// Markers go 72 degrees apart, a fifth of a turn, on a circle of radius 1.6 round the
		// globe, alternately 0.3 above and below. Area 0 lands at (0, 0.3, -1.6) on the camera's
		// side, and area 1 at about (1.52, -0.3, -0.49).
		for (int i = 0; i < areaNames.Length; i++)
		{
			float angle = i * 72f * Mathf.PI / 180f;
			GameObject area = Obj(areaNames[i], globe.transform, new Vector3(1.6f * Mathf.Sin(angle), i % 2 == 0 ? 0.3f : -0.3f, -1.6f * Mathf.Cos(angle)));
			LevelScript ls = Add<LevelScript>(area);
			ls.levelName = areaNames[i];
			ls.radialOrder = i;
			ls.lbPrefix = areaLoadNames[i];
			ls.loadName = areaLoadNames[i];
			ls.locked = areaLocks[i] != "";
			ls.lockedText = areaLocks[i];
			// Every area gets the same ls2 text and diffUnlockMedal2.
			ls.ls2 = "Locked - Get Silver\non Easy";
			ls.diffUnlockMedal2 = 2;
			ls.cam = cam;
			ls.titleGUI = new GUIStyle("title " + areaNames[i]);
		}

		PlanetScript ps = Add<PlanetScript>(globe);
		planetCam.ps = ps;
		ps.bg = Model("bg", null, new Vector3(0f, 0f, 20f));
		ps.candy = Model("candy", null, new Vector3(0f, 0f, 19f));
		Add<CandyWrapScript>(ps.candy);
		ps.shuttleCock = Model("shuttleCock", null, new Vector3(0f, 1.8f, 0f));
		Add<ShuttleIntroScript>(ps.shuttleCock);
		for (int i = 0; i < 3; i++)
		{
			// Three star layers, of scale 3, 4 and 5.
			Add<StarIntroScript>(Obj("stars" + i)).transform.localScale = new Vector3(3f + i, 3f + i, 3f + i);
		}

		TitleScript title = Add<TitleScript>(Obj("TitleScript"));
		title.ps = ps;
		title.credCol = Color.white;
		ps.titleScript = title;

		LevelInfoScript info = Add<LevelInfoScript>(Obj("LevelInfoScript"));
		info.ps = ps;
		ps.levelInfo = info;

		PlaneSelectScript planes = Add<PlaneSelectScript>(Obj("PlaneSelectScript"));
		planes.ps = ps;
		planes.cam = camObj;
		planes.planeNameColor = Color.white;
		// Index 0 is a filler so that plane i reads entry i in the loop below, which runs from 1
		// to 7.
		string[] planeNames = { "", "CLASSIC", "GLIDER", "DART", "STUNT", "JET", "ROCKET", "DRAGON" };
		string[] planeLocks =
		{
			"", "", "",
			"LOCKED\nGET SILVER ON HARD IN SAPPHIRE COAST",
			"LOCKED\nGET SILVER ON HARD IN FABLE FOREST",
			"LOCKED\nGET GOLD ON MEDIUM IN CAPITAL CITY",
			"LOCKED\nGET GOLD ON HARD IN CAPITAL CITY",
			"LOCKED\nGET GOLD ON HARD IN MAGMA MINES"
		};
		GameObject chooser = Obj("ChoosePlane");
		PlaneChooserScript chooserScript = Add<PlaneChooserScript>(chooser);
		for (int i = 1; i <= 7; i++)
		{
			typeof(PlaneSelectScript).GetField("nameText" + i).SetValue(planes, planeNames[i]);
			typeof(PlaneSelectScript).GetField("lockText" + i).SetValue(planes, planeLocks[i]);
			// nameTextN, lockTextN and pN are found by name. The seven models sit 2 units apart
			// along x under the chooser, from 0 for plane 1 to 12 for plane 7.
			typeof(PlaneChooserScript).GetField("p" + i).SetValue(chooserScript, Model("plane" + i, chooser.transform, new Vector3((i - 1) * 2f, 0f, 0f)));
		}
		// The chooser becomes a prefab only after all seven models are under it.
		planes.choosePlanePrefab = chooser.MakePrefab();
		ps.planeSelectScreen = planes;

		Add<OptionsScript>(Obj("OptionsScript")).isTitle = true;
		Add<TrophyScript>(Obj("TrophyScript"));
		ps.onlineCornerScript = Add<OnlineCornerScript>(Obj("OnlineCornerScript"));
	}
}
