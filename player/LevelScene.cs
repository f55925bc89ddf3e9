// The level scenes: each area's loadName and "tutorial". The plane, camera, terrain scroller with
// its 27 obstacle pieces (spread over the areas by theme so every mover runs in some area), the
// bonus prefabs, the HUD, start and results screens; art as blank placeholders.
using System;
using System.Reflection;
using UnityEngine;

public static partial class Scenes
{
	/// <summary>Each area's movers for its zone 1 and 2 pieces, by theme.</summary>
	static readonly Type[][] areaMovers =
	{
		new[] { typeof(SaloonMover), typeof(SaloonMover2), typeof(BuffaloMover), typeof(FireMover), typeof(FireMover2), typeof(MineMover), typeof(TrainMover), typeof(HorseStableMover), typeof(HorseStableMover2), typeof(BeetFarmMover), typeof(WindmillMover), typeof(DustyRockPassMover), typeof(RockPassMover), typeof(HutsMover1), typeof(BankMover), typeof(BankMover2), typeof(TrackMover1), typeof(TrackMover2), typeof(ChurchMover), typeof(BallMover) },
		new[] { typeof(WhaleMover), typeof(DolphinMover), typeof(ShipMover), typeof(ResortMover), typeof(ParkMover), typeof(BaloonMover), typeof(BBallMover), typeof(TennamentMover), typeof(PizzaTennamentMover), typeof(BridgeMover) },
		new[] { typeof(CastleMover), typeof(Castle2Mover), typeof(DragonMover), typeof(RedwoodMover), typeof(RuneMover), typeof(TempleMover), typeof(PairHeadMover), typeof(SkullMover), typeof(SpiderMover) },
		new[] { typeof(TowerMover), typeof(ShopMover), typeof(ShopMover2), typeof(GarageMover), typeof(DozerMover), typeof(BridgeMover) },
		new[] { typeof(MagmaSpit), typeof(DrillMover), typeof(MineMover), typeof(SkullMover), typeof(SpiderMover) }
	};

	/// <summary>The challenge movers for zone 3, four an area in turn.</summary>
	static readonly Type[] challengeMovers = { typeof(ChalRingMover), typeof(ChalRingRotatorMover), typeof(ChalRingSpinnerMover), typeof(ChalSnakeMover), typeof(ChalCupsMover), typeof(FirstRingMover), typeof(ThreeRingMover), typeof(PassMover) };

	/// <summary>Fills a component's unset object fields, but those it names to skip, with
	/// placeholder children.</summary>
	static void Fill(Component c, params string[] skip)
	{
		// Only public instance fields are looked at. A field that already holds a value, or whose
		// name is in skip, is left alone, so calling Fill after the explicit assignments fills
		// just the leftovers. Fields of any type other than the five below also stay as they are.
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			if (f.GetValue(c) != null || Array.IndexOf(skip, f.Name) >= 0)
			{
				continue;
			}
			if (f.FieldType == typeof(GameObject))
			{
				// Each GameObject field gets its own placeholder model, named after the field, as
				// a child two units above the component's object.
				f.SetValue(c, Model(f.Name, c.transform, new Vector3(0f, 2f, 0f)));
			}
			else if (f.FieldType == typeof(ParticleEmitter))
			{
				// An emitter goes on a fresh child named after the field, not on the component's
				// own object.
				f.SetValue(c, Obj(f.Name, c.transform).AddComponent<ParticleEmitter>());
			}
			else if (f.FieldType == typeof(MeshRenderer))
			{
				// Reuses the object's renderer when there is one, so every MeshRenderer field of
				// one component ends up pointing at the same renderer.
				f.SetValue(c, c.GetComponent<MeshRenderer>() ?? c.gameObject.AddComponent<MeshRenderer>());
			}
			else if (f.FieldType == typeof(Mesh))
			{
				// Meshes and materials are free-standing, named after the field and attached to
				// nothing.
				f.SetValue(c, new Mesh { name = f.Name });
			}
			else if (f.FieldType == typeof(Material))
			{
				f.SetValue(c, new Material { name = f.Name });
			}
		}
	}

	/// <summary>An obstacle piece: ObjectScript, a body (renderer proxy, renderer, mesh collider),
	/// star placements where it carries stars, and its mover.</summary>
	static GameObject Piece(Type mover, bool stars)
	{
		// The root is named after the mover type, so a SaloonMover piece is called "SaloonMover".
		GameObject root = Obj(mover.Name);
		ObjectScript os = Add<ObjectScript>(root);
		// The visible body sits two units above the root and is stretched to 2 by 2 by 1. Its
		// proxy is pointed back at the root's ObjectScript.
		GameObject body = Model("body", root.transform, new Vector3(0f, 2f, 0f));
		body.transform.localScale = new Vector3(2f, 2f, 1f);
		ObjectRendererProxy proxy = Add<ObjectRendererProxy>(body);
		proxy.os = os;
		body.AddComponent<MeshCollider>().mesh = new Mesh { name = mover.Name };
		if (stars)
		{
			// Three star spots sit three units to the side, at depths -6, -3 and 0. They reach the
			// ObjectScript through starChoose.
			StarPlaceChooseer chooser = Add<StarPlaceChooseer>(root);
			chooser.os = os;
			chooser.p1 = Obj("p1", root.transform, new Vector3(3f, 2f, -6f));
			chooser.p2 = Obj("p2", root.transform, new Vector3(3f, 2f, -3f));
			chooser.p3 = Obj("p3", root.transform, new Vector3(3f, 2f, 0f));
			os.starChoose = chooser;
		}
		// FireMover, FireMover2 and TrainMover go on a child named "mover". Every other mover is
		// added to the root itself.
		bool onChild = mover == typeof(FireMover) || mover == typeof(FireMover2) || mover == typeof(TrainMover);
		BaseMover m = (BaseMover)(onChild ? Obj("mover", root.transform) : root).AddComponent(mover);
		// Fill must run before Extras, because several Extras cases read fields it sets, such as a
		// WindmillMover's rot, a ThreeRingMover's rings and a BeetFarmMover's star. If those were
		// still unset, the cases would be handed null.
		Fill(m);
		// baseMover links the ObjectScript to its mover whether the mover sits on the root or on
		// its child.
		os.baseMover = m;
		Extras(root, m);
		return root.MakePrefab();
	}

	/// <summary>The small behaviours that belong on a mover's piece.</summary>
	static void Extras(GameObject root, BaseMover m)
	{
		Transform t = root.transform;
		// Dispatches on the mover's run-time type. A mover matching no case gets no extras.
		switch (m)
		{
			case WindmillMover w:
				Add<FanBlade>(w.rot);
				break;
			case TrainMover _:
				// The train model sits one unit up. The umbrella goes four units ahead and the
				// resort four units to the left.
				Add<Train>(Model("train", t, new Vector3(0f, 1f, 0f)));
				break;
			case ResortMover _:
				Add<Umbrella>(Model("umbrella", t, new Vector3(0f, 1f, 4f)));
				Add<ResortRotation>(Model("resort", t, new Vector3(-4f, 1f, 0f)));
				break;
			case ThreeRingMover r:
				// ThreePhaseRotation sits on its own child with a star model. The swap and shifter
				// sit on the root and share the ring objects Fill gave the mover: the shifter gets
				// all three rings, the swap only the first two.
				ThreePhaseRotation phase = Add<ThreePhaseRotation>(Obj("phase", t));
				phase.star = Model("star", phase.transform, new Vector3(0f, 2f, 0f));
				ThreeRingStarTreeSwap swap = Add<ThreeRingStarTreeSwap>(root);
				swap.ring1 = r.ring1;
				swap.ring2 = r.ring2;
				ThreeRingShifter shifter = Add<ThreeRingShifter>(root);
				shifter.ring1 = r.ring1;
				shifter.ring2 = r.ring2;
				shifter.ring3 = r.ring3;
				break;
			case RockPassMover _:
				RockPassShuffle shuffle = Add<RockPassShuffle>(root);
				// The shuffle is added after the mover was filled, so its own unset fields need a
				// separate Fill.
				Fill(shuffle);
				break;
			case ChalSnakeMover _:
				Add<HalfChaseDestroy>(Model("chaser", t, new Vector3(0f, 3f, 2f)));
				break;
			case ChalRingMover _:
				// The pass ring is a trigger box on a child three units to the left. Its collider
				// is added before PassringScript.
				GameObject ring = Obj("passring", t, new Vector3(-3f, 2f, 0f));
				ring.AddComponent<BoxCollider>().isTrigger = true;
				Add<PassringScript>(ring);
				break;
			case FirstRingMover _:
				Add<StarterRotator>(Model("rotator", t, new Vector3(0f, 2f, 0f)));
				break;
			case BeetFarmMover b:
				Add<FallStar>(b.star);
				break;
			case CastleMover _:
				Add<ObstacleScript>(root).scale = true;
				break;
			case BankMover _:
				// The placer sits on a child three units to the left and reads the root's
				// ObjectScript, which Piece added before the mover.
				BonusPlacer placer = Add<BonusPlacer>(Obj("placer", t, new Vector3(-3f, 2f, 0f)));
				placer.os = root.GetComponent<ObjectScript>();
				break;
			case HutsMover1 _:
				Add<f>(root);
				break;
		}
	}

	/// <summary>A pick-up: BonusScript of the type PlaneScript.OnTriggerEnter reads, a renderer
	/// and a trigger box.</summary>
	static GameObject Bonus(string name, int type, PlaneScript ps, TerrainScroll ts)
	{
		GameObject go = Model(name);
		go.AddComponent<BoxCollider>().isTrigger = true;
		BonusScript bs = Add<BonusScript>(go);
		// The type number is stored as given.
		bs.bonusType = type;
		// rend is the renderer Model added. Every bonus, whatever its type, gets the cache name
		// "star".
		bs.rend = go.GetComponent<MeshRenderer>();
		bs.ps = ps;
		bs.ts = ts;
		bs.psTransform = ps.transform;
		bs.cacheName = "star";
		return go.MakePrefab();
	}

	/// <summary>
	/// Builds a level or the tutorial in a fixed order: the shared objects, camera and screens, the
	/// plane with its prefabs, the terrain scroller with its pieces, then the bonus prefabs.
	/// </summary>
	static void Level(string scene)
	{
		bool tutorial = scene == "tutorial";
		// A name not in areaLoadNames, "tutorial" included, gives -1 from IndexOf and is raised to
		// area 0. So the tutorial uses the first area's movers, while "fable" gives 2.
		int area = Math.Max(0, Array.IndexOf(areaLoadNames, scene));
		Common();

		GameObject camObj = Obj("Main Camera", null, new Vector3(0f, 2.5f, -0.5f));
		camObj.AddComponent<Camera>().fieldOfView = 60f;
		CamScript cam = Add<CamScript>(camObj);
		GameOverScript gos = Add<GameOverScript>(Obj("GameOverScript"));
		GameStartScript start = Add<GameStartScript>(Obj("GameStartScript"));
		CalloutScript callout = Add<CalloutScript>(Obj("CalloutScript"));

		GameObject plane = Obj("PaperPlane", null, new Vector3(0f, 2f, 0f));
		// The plane is flattened to 0.3 of its height and carries a Rigidbody, a ConstantForce and
		// a solid box.
		plane.transform.localScale = new Vector3(1f, 0.3f, 1f);
		plane.AddComponent<Rigidbody>();
		plane.AddComponent<ConstantForce>();
		plane.AddComponent<BoxCollider>();
		PlaneScript ps = Add<PlaneScript>(plane);
		// The HUD wakes after the plane: the plane's reset starts the tutorial at step 0 and the
		// HUD's setup then holds it two seconds before the first text.
		PlaneGUIScript gui = Add<PlaneGUIScript>(Obj("PlaneGUIScript"));
		ps.tutorial = tutorial;
		ps.cam = cam;
		ps.gos = gos;
		ps.planeGUI = gui;
		// planeGUI and guiRef point at the same HUD component.
		ps.guiRef = gui;
		ps.calloutManager = callout;
		ps.selfMesh = Obj("selfMesh", plane.transform);
		ps.selfMesh2 = Obj("selfMesh2", ps.selfMesh.transform);
		ps.tailMesh = Model("tailMesh", plane.transform, new Vector3(0f, 0f, -1f));
		ps.gamePlanet = Add<GamePlanet>(Model("GamePlanet", null, new Vector3(0f, -125f, -170f)));
		ps.stormSky = Model("stormSky");
		ps.spaceSky = Model("spaceSky");
		ps.cloudSky = Model("cloudSky");
		ps.flareObject = Model("flareObject", null, new Vector3(0f, 20f, 200f));
		// Fills plane1Prefab to plane7Prefab by name, each with its own placeholder prefab. A
		// field name that did not exist would make GetField return null and SetValue throw.
		for (int i = 1; i <= 7; i++)
		{
			typeof(PlaneScript).GetField("plane" + i + "Prefab").SetValue(ps, Model("plane" + i).MakePrefab());
		}
		GameObject burst = Model("StarBurst");
		// The burst's irenderer is the renderer Model gave it, set before the object becomes a
		// prefab.
		Add<StarBurst>(burst).irenderer = burst.GetComponent<MeshRenderer>();
		ps.pfStarBurst = burst.MakePrefab();
		GameObject bomb = Model("Bomb");
		bomb.AddComponent<Rigidbody>();
		// The bomb's trigger box sits on a child one unit below and 1.5 ahead, apart from the
		// bomb's own Rigidbody.
		Obj("bombCollider", bomb.transform, new Vector3(0f, -1f, 1.5f)).AddComponent<BoxCollider>().isTrigger = true;
		Add<BombScript>(bomb).pfExplosion = Model("Explosion").MakePrefab();
		ps.bombPrefab = bomb.MakePrefab();
		// Unicorn and shuttle each come as a main and a secondary prefab, differing only in
		// secondaryMode 0 or 1.
		ps.pfUnicorn = Unicorn("Unicorn", false, 0);
		ps.pfUnicornSecondary = Unicorn("UnicornSecondary", false, 1);
		ps.pfShuttle = Unicorn("Shuttle", true, 0);
		ps.pfShuttleSecondary = Unicorn("ShuttleSecondary", true, 1);
		ps.pfGOBurst = Model("GameOverBurst").MakePrefab();
		// bombInstance is the bomb being held: none at the start.
		Fill(ps, "bombInstance");
		// Back-references to the plane. None of these screen scripts is passed through Fill.
		cam.ps = ps;
		gos.ps = ps;
		gos.bg = Model("gameOverBg");
		start.ps = ps;
		start.bg = Model("startBg");
		callout.ps = ps;
		gui.ps = ps;
		Add<FlareMover>(ps.flareObject).ps = ps;
		Add<SunScript>(Model("Sun")).ps = ps;
		GameObject kite = Obj("KiteCam", null, new Vector3(0f, 2f, -2.5f));
		kite.AddComponent<Camera>();
		Add<KiteCamScript>(kite).ps = ps;

		GameObject scroller = Obj("TerrainScroll");
		TerrainScroll ts = Add<TerrainScroll>(scroller);
		ts.ps = ps;
		ts.tutorial = tutorial;
		ts.maxObjects = 5;
		ts.longPassMax = 3;
		ts.mat = new Material { name = "terrain" };
		ps.terrainScript = ts;
		gui.ts = ts;
		Type[] movers = areaMovers[area];
		// n runs through the area's movers in turn, wrapping by the modulo over twenty pieces (two
		// zones, two versions, five types). Canyon's twenty movers are each used once, sapphire's
		// ten twice and magma's five four times. Odd types 1, 3 and 5 carry stars.
		int n = 0;
		for (int zone = 1; zone <= 2; zone++)
		{
			for (int ver = 1; ver <= 2; ver++)
			{
				for (int type = 1; type <= 5; type++)
				{
					// For zone 2, version 1, type 3 this gives zone2_Prefab3_Ver1. The name must
					// exist on TerrainScroll, or GetField returns null and SetValue throws.
					string field = "zone" + zone + "_Prefab" + type + "_Ver" + ver;
					typeof(TerrainScroll).GetField(field).SetValue(ts, Piece(movers[n++ % movers.Length], type % 2 == 1));
				}
			}
		}
		for (int type = 1; type <= 4; type++)
		{
			// Challenge movers come four to an area from the list of eight, wrapping. Canyon (0)
			// takes indices 0 to 3, sapphire (1) 4 to 7, and fable (2) 8 to 11, which wrap to 0 to
			// 3 again. The tutorial uses TutMover for all four, with stars only on types 1 and 2.
			Type mover = tutorial ? typeof(TutMover) : challengeMovers[(area * 4 + type - 1) % challengeMovers.Length];
			typeof(TerrainScroll).GetField("zone3_Prefab" + type + "_Ver1").SetValue(ts, Piece(mover, !tutorial || type < 3));
		}
		// The fast and long-pass pieces and the bomb target carry no stars. The bomb target is a
		// FastMover piece separate from the zone 4 ones.
		ts.zone4_Prefab1_Ver1 = Piece(typeof(FastMover), false);
		ts.zone4_Prefab1_Ver2 = Piece(typeof(FastMover), false);
		ts.zone5_Prefab1_Ver1 = Piece(typeof(LongPassMover), false);
		ts.bombTargetPrefab = Piece(typeof(FastMover), false);

		// Each Bonus call makes a separate prefab. The holder below gets these same prefabs, plus
		// a magnet that only it holds.
		ts.pfStar = Bonus("star", 0, ps, ts);
		ts.pfStrato = Bonus("strato", 1, ps, ts);
		ts.pfSpace = Bonus("space", 2, ps, ts);
		ts.pfBoost = Bonus("boost", 5, ps, ts);
		ts.pfStorm = Bonus("storm", 6, ps, ts);
		ts.pfBomb = Bonus("bomb", 7, ps, ts);
		ts.pfSuperStar = Bonus("superstar", 11, ps, ts);
		BonusHolder holder = Add<BonusHolder>(Obj("BonusHolder"));
		holder.pfStar = ts.pfStar;
		holder.pfStrato = ts.pfStrato;
		holder.pfSpace = ts.pfSpace;
		holder.pfBoost = ts.pfBoost;
		holder.pfMegastar = ts.pfSuperStar;
		holder.pfStatic = Bonus("magnet", 10, ps, ts);
		// The star placer prefab is an empty object with nothing added.
		holder.pfStarPlacer = Obj("StarPlacer").MakePrefab();

		Add<OptionsScript>(Obj("OptionsScript"));
	}

	/// <summary>A unicorn or shuttle that leads the climb (UnicornScript), with its meteors.</summary>
	static GameObject Unicorn(string name, bool shuttle, int secondaryMode)
	{
		GameObject go = Model(name);
		UnicornScript u = Add<UnicornScript>(go);
		u.shuttle = shuttle;
		u.secondaryMode = secondaryMode;
		// The meteor has a solid box and a Rigidbody. Because Fill skips pfMeteor by name, a
		// unicorn keeps it unset instead of getting a placeholder model.
		if (shuttle)
		{
			GameObject meteor = Model("Meteor");
			meteor.AddComponent<Rigidbody>();
			meteor.AddComponent<BoxCollider>();
			Add<MeteorScript>(meteor);
			u.pfMeteor = meteor.MakePrefab();
		}
		// The unicorn's star, trail and legs; only the shuttle has meteors.
		Fill(u, "pfMeteor");
		return go.MakePrefab();
	}
}
