/*
 * Keeps pools of obstacle and bonus instances and decides when and which obstacle to spawn as the
 * plane scrolls forward. Awake stores the start position and calls reset; resetSelf sets the
 * spacing multiplier, builds or empties the pools through setupCache, then places the opening
 * stars. Each UpdateSelf counts nextObjectIn down by the scroll delta; when it runs out, a
 * rollDiceFor method picks the next kind and prefab (nextType, dice) and the next gap, and
 * placeObject spawns it halfway through that gap. The roll and placement methods share the fields
 * dice, nextType, zone and longPassCount, so a roll must always come before the placement that
 * reads it.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class TerrainScroll : MonoBehaviour
{
	/// <summary>
	/// Remaining long-pass slots in the current run; zero or below means no run is active.
	/// </summary>
	private int longPassCount = -1;

	/// <summary>
	/// -1 turns long passes off entirely and also skips building the zone 5 pool, which
	/// instantiateLongPass draws from.
	/// </summary>
	public int longPassMax = -1;

	public bool maxit;

	public float zoneMult = 1f;

	/// <summary>
	/// Upper bound for dice in rollDiceForObject; above 4 it also builds the Prefab5 pools, which
	/// rolls of 5 need.
	/// </summary>
	public int maxObjects = 4;

	public float distMult = 1f;

	public bool tutorial;

	public Material mat;

	/// <summary>
	/// These prefab fields are found by reflection from the name pattern zone{z}_Prefab{t}_Ver{v},
	/// so renaming one breaks setupObjectCache.
	/// </summary>
	public GameObject zone1_Prefab1_Ver1;

	public GameObject zone1_Prefab2_Ver1;

	public GameObject zone1_Prefab3_Ver1;

	public GameObject zone1_Prefab4_Ver1;

	public GameObject zone1_Prefab5_Ver1;

	public GameObject zone2_Prefab1_Ver1;

	public GameObject zone2_Prefab2_Ver1;

	public GameObject zone2_Prefab3_Ver1;

	public GameObject zone2_Prefab4_Ver1;

	public GameObject zone2_Prefab5_Ver1;

	public GameObject zone1_Prefab1_Ver2;

	public GameObject zone1_Prefab2_Ver2;

	public GameObject zone1_Prefab3_Ver2;

	public GameObject zone1_Prefab4_Ver2;

	public GameObject zone1_Prefab5_Ver2;

	public GameObject zone2_Prefab1_Ver2;

	public GameObject zone2_Prefab2_Ver2;

	public GameObject zone2_Prefab3_Ver2;

	public GameObject zone2_Prefab4_Ver2;

	public GameObject zone2_Prefab5_Ver2;

	public GameObject zone3_Prefab1_Ver1;

	public GameObject zone3_Prefab2_Ver1;

	public GameObject zone3_Prefab3_Ver1;

	public GameObject zone3_Prefab4_Ver1;

	public GameObject zone4_Prefab1_Ver1;

	public GameObject zone4_Prefab1_Ver2;

	public GameObject zone5_Prefab1_Ver1;

	/// <summary>
	/// Gap lengths in scroll units, read by reflection as zone{z}_Prefab{dice}_Timer and multiplied
	/// by distMult; the zone3 entries serve challenges and the tutorial.
	/// </summary>
	public int zone1_Prefab1_Timer = 15;

	public int zone1_Prefab2_Timer = 15;

	public int zone1_Prefab3_Timer = 15;

	public int zone1_Prefab4_Timer = 15;

	public int zone1_Prefab5_Timer = 15;

	public int zone2_Prefab1_Timer = 15;

	public int zone2_Prefab2_Timer = 15;

	public int zone2_Prefab3_Timer = 15;

	public int zone2_Prefab4_Timer = 15;

	public int zone2_Prefab5_Timer = 15;

	public int zone3_Prefab1_Timer = 15;

	public int zone3_Prefab2_Timer = 15;

	public int zone3_Prefab3_Timer = 15;

	public int zone3_Prefab4_Timer = 25;

	public GameObject pfStar;

	public GameObject pfStrato;

	public GameObject pfSpace;

	public GameObject pfStorm;

	public GameObject pfSuperStar;

	public GameObject pfBomb;

	public GameObject pfBoost;

	private Vector3 startPos;

	private float flownShift;

	public PlaneScript ps;

	public GameObject bombTargetPrefab;

	/// <summary>
	/// Each pending bomb target takes one spawn slot ahead of tutorial, object and challenge rolls.
	/// </summary>
	public int bombTargets;

	public float nextTerrainObjectDistance = 3f;

	/// <summary>
	/// Set in Awake so the static reset can reach the instance.
	/// </summary>
	public static TerrainScroll self;

	/// <summary>
	/// Scroll distance left before the next roll.
	/// </summary>
	public float nextObjectIn = 4f;

	/// <summary>
	/// 1-based prefab type for the next placement.
	/// </summary>
	private int dice = 1;

	public GameObject placeObj;

	/// <summary>
	/// Alternates between 1 and 2 for regular obstacles.
	/// </summary>
	private int zone = 2;

	/// <summary>
	/// Makes sure only one placement happens per gap even though halfTime stays negative until the
	/// next roll.
	/// </summary>
	public bool placedObject;

	public float halfTime;

	public ArrayList objectsCache;

	public ArrayList objectsCache_z1o1v1;

	public ArrayList objectsActive;

	public ArrayList bonusesActive;

	/// <summary>
	/// Idle ObjectScript lists keyed "objectCache{zone}_{type}_{ver}"; each instance's cacheName
	/// holds its key so it can be returned.
	/// </summary>
	public Hashtable objectsCacheHash;

	/// <summary>
	/// Idle BonusScript lists keyed by names such as "star".
	/// </summary>
	public Hashtable bonusCacheHash;

	public ArrayList tempBonusCache;

	public ArrayList tempObjectCache;

	private ObjectScript workObject;

	private int workIndex;

	private ArrayList bonusesCache;

	public int tutorialMode;

	public float toffset;

	private float diffz;

	private BonusScript workBonus;

	/// <summary>
	/// Field loop counter shared by UpdateSelf and resetSelf.
	/// </summary>
	private int i;

	/// <summary>
	/// Counted in real seconds through Time.deltaTime, unlike the scroll-based timers.
	/// </summary>
	private float zoneChangeTimer = 10f;

	public ObjectScript oscript;

	/// <summary>
	/// 0 regular obstacle, 1 challenge, 2 bomb target; written by the rolls and read by
	/// placeObject.
	/// </summary>
	public int nextType;

	private int tutObst;

	private int dm;

	private bool unlockAllTheThings;

	/// <summary>
	/// Per-difficulty spacing multipliers chosen in resetSelf before the shared 1.12 factor.
	/// </summary>
	public float distMult1 = 1.25f;

	public float distMult2 = 1.2f;

	public float distMult3 = 1.17f;

	public float distMult4 = 1.15f;

	/// <summary>
	/// Number of opening stars.
	/// </summary>
	private int vmax;

	private float ssy = 2f;

	/// <summary>
	/// Lateral star position; it is not reset, so each reset carries on from the previous value.
	/// </summary>
	private float ssx = 2f;

	private float ssp;

	private float sspy;

	private int ssm;

	public TerrainScroll()
	{
	}

	public virtual void setupCache()
	{
		// The first call builds all pools; later calls only return every active instance to its
		// pool.
		if (objectsCacheHash == null)
		{
			objectsCacheHash = new Hashtable();
			bonusCacheHash = new Hashtable();
			objectsActive = new ArrayList();
			bonusesActive = new ArrayList();
			setupObjectCache(1, 1, 1);
			setupObjectCache(1, 1, 2);
			setupObjectCache(1, 2, 1);
			setupObjectCache(1, 2, 2);
			setupObjectCache(1, 3, 1);
			setupObjectCache(1, 3, 2);
			setupObjectCache(1, 4, 1);
			setupObjectCache(1, 4, 2);
			setupObjectCache(2, 1, 1);
			setupObjectCache(2, 1, 2);
			setupObjectCache(2, 2, 1);
			setupObjectCache(2, 2, 2);
			setupObjectCache(2, 3, 1);
			setupObjectCache(2, 3, 2);
			setupObjectCache(2, 4, 1);
			setupObjectCache(2, 4, 2);
			if (maxObjects > 4)
			{
				setupObjectCache(1, 5, 1);
				setupObjectCache(1, 5, 2);
				setupObjectCache(2, 5, 1);
				setupObjectCache(2, 5, 2);
			}
			setupObjectCache(3, 1, 1);
			setupObjectCache(3, 2, 1);
			setupObjectCache(3, 3, 1);
			setupObjectCache(3, 4, 1);
			setupObjectCache(4, 1, 1);
			setupObjectCache(4, 1, 2);
			if (longPassMax > -1)
			{
				setupObjectCache(5, 1, 1);
			}
			setupBonusCache(pfStar, "star", 25);
			setupBonusCache(pfStrato, "strato", 5);
			setupBonusCache(pfSpace, "space", 5);
			setupBonusCache(pfStorm, "storm", 5);
			setupBonusCache(pfSuperStar, "superstar", 5);
			setupBonusCache(pfBomb, "bomb", 5);
			setupBonusCache(pfBoost, "boost", 5);
		}
		else
		{
			// removeObject takes the object out of objectsActive, so each pass shrinks the list
			// until it is empty; it can also play a pass-by sound during the drain.
			while (objectsActive.Count > 0)
			{
				workObject = objectsActive[0] as ObjectScript;
				removeObject(workObject);
			}
			while (bonusesActive.Count > 0)
			{
				workBonus = bonusesActive[0] as BonusScript;
				RemoveBonus(workBonus);
			}
		}
	}

	public virtual void setupBonusCache(GameObject pref, string nm, int num)
	{
		tempBonusCache = new ArrayList();
		for (int j = 0; j < num; j++)
		{
			// Spawned 156 units behind the plane, then hibernated and deactivated until AddBonus
			// wakes it.
			GameObject instance = Instantiate(pref, new Vector3(0, 0, ps.transform.position.z - 156f), Quaternion.AngleAxis(0f, Vector3.up)) as GameObject;
			BonusScript component = instance.GetComponent("BonusScript") as BonusScript;
			component.psTransform = ps.transform;
			component.ts = this;
			component.ps = ps;
			component.cacheName = nm;
			tempBonusCache.Add(component);
			component.Hibernate();
			component.gameObject.SetActiveRecursively(false);
		}
		// Hashtable.Add throws on a duplicate key, so each name may be set up only once, which the
		// null check in setupCache ensures.
		bonusCacheHash.Add(nm, tempBonusCache);
	}

	public virtual void setupObjectCache(int zone, int type, int ver)
	{
		tempObjectCache = new ArrayList();
		string key = "objectCache" + zone + "_" + type + "_" + ver;
		// Zones 4 and 5 get 15 instances, all others 5.
		int count = 5;
		if (zone == 4)
		{
			count = 15;
		}
		if (zone == 5)
		{
			count = 15;
		}
		for (int i = 0; i < count; i++)
		{
			// GetField returns null when no public field has that name, and GetValue then throws.
			GameObject prefab = GetType().GetField("zone" + zone + "_Prefab" + type + "_Ver" + ver).GetValue(this) as GameObject;
			GameObject instance = Instantiate(prefab, new Vector3(0, 0, ps.transform.position.z - 156f), Quaternion.AngleAxis(0f, Vector3.up)) as GameObject;
			ObjectScript objectScript = instance.GetComponent("ObjectScript") as ObjectScript;
			objectScript.ts = this;
			tempObjectCache.Add(objectScript);
			objectScript.ps = ps;
			objectScript.psTransform = ps.transform;
			objectScript.cacheName = key;
			objectScript.Hibernate();
			objectScript.gameObject.SetActiveRecursively(false);
			print("SETTING UP CACHE");
		}
		objectsCacheHash.Add(key, tempObjectCache);
	}

	public virtual BonusScript AddBonus(string type)
	{
		print("ADDING " + type);
		// Always takes the head of the pool; an empty pool makes the index access throw, so the
		// pool size limits how many of one bonus can be live at once.
		bonusesCache = bonusCacheHash[type] as ArrayList;
		workIndex = 0;
		workBonus = bonusesCache[0] as BonusScript;
		bonusesCache.RemoveAt(0);
		bonusesActive.Add(workBonus);
		workBonus.ps = ps;
		workBonus.WakeUp();
		workBonus.gameObject.SetActiveRecursively(true);
		return workBonus;
	}

	public virtual void RemoveBonus(BonusScript obj)
	{
		bonusesCache = bonusCacheHash[obj.cacheName] as ArrayList;
		workIndex = bonusesActive.IndexOf(obj);
		// A bonus that is not active is ignored, so removing it twice does nothing.
		if (workIndex > -1)
		{
			workBonus = bonusesActive[workIndex] as BonusScript;
			Vector3 position = workBonus.transform.position;
			position.z = -1000f;
			workBonus.transform.position = position;
			bonusesActive.RemoveAt(workIndex);
			bonusesCache.Add(workBonus);
			workBonus.Hibernate();
			workBonus.gameObject.SetActiveRecursively(false);
		}
	}

	public virtual ObjectScript AddObject(int zone, int type, int ver)
	{
		objectsCache = objectsCacheHash["objectCache" + zone + "_" + type + "_" + ver] as ArrayList;
		workIndex = (int)Mathf.Floor(UnityEngine.Random.value * objectsCache.Count);
		ObjectScript result;
		if (workIndex < 0)
		{
			result = null;
		}
		else
		{
			// The instance always comes from the head of the pool, which must be non-empty, and is
			// placed 56 units ahead of the plane in z.
			workObject = objectsCache[0] as ObjectScript;
			workObject.gameObject.SetActiveRecursively(true);
			Vector3 position = workObject.transform.position;
			position.z = ps.transform.position.z + 56f;
			workObject.transform.position = position;
			objectsCache.RemoveAt(0);
			objectsActive.Add(workObject);
			workObject.WakeUp();
			result = workObject;
		}
		return result;
	}

	public virtual void removeObject(ObjectScript obj)
	{
		// About 40% of removals play a pass-by sound, split evenly between the two clips, except
		// in strato mode.
		if (ps.bonusMode != "strato" && UnityEngine.Random.value > 0.6f)
		{
			if (UnityEngine.Random.value > 0.5f)
			{
				SoundManager.self.playSoundPitch("PassBy1", 1f);
			}
			else
			{
				SoundManager.self.playSoundPitch("PassBy2", 1f);
			}
		}
		objectsCache = (objectsCacheHash[obj.cacheName] as ArrayList);
		workIndex = objectsActive.IndexOf(obj);
		// Unlike RemoveBonus there is no membership check, so obj must be in objectsActive.
		workObject = objectsActive[workIndex] as ObjectScript;
		objectsActive.RemoveAt(workIndex);
		objectsCache.Add(workObject);
		workObject.Hibernate();
		Vector3 position = workObject.transform.position;
		position.z = -1000f;
		workObject.transform.position = position;
		workObject.gameObject.SetActiveRecursively(false);
	}

	public virtual void Awake()
	{
		// self must be set before reset, since reset does nothing while self is null.
		startPos = transform.position;
		self = this;
		reset();
	}

	public virtual void UpdateSelf(float scrollDelta)
	{
		if (mat != null)
		{
			// The texture scroll runs on Time.time and keeps moving while the game is paused.
			toffset = Time.time / 150f;
			mat.mainTextureOffset = new Vector2(toffset, 0f);
		}
		if (!ps.startPause && !OptionsScript.open)
		{
			nextObjectIn -= scrollDelta;
			halfTime -= scrollDelta;
			if (halfTime < 0)
			{
				if (!placedObject)
				{
					placedObject = true;
					placeObject();
					if (zoneChangeTimer <= 0)
					{
						// The zone only switches at a placement once the timer has run out, and
						// the timer restarts at 6 to 16 seconds times zoneMult.
						zoneChangeTimer = (6 + UnityEngine.Random.value * 10) * zoneMult;
						zone = zone + 1;
						if (zone > 2)
						{
							zone = 1;
						}
					}
				}
			}
			if (nextObjectIn < 0)
			{
				// A new run can only start when none is active: 25% chance per roll, and only if
				// longPassMax is not -1.
				if (longPassCount <= 0)
				{
					if (UnityEngine.Random.value < 0.25f)
					{
						if (longPassMax != -1)
						{
							// The mode is capped at difficulty - 1; for example longPassMax 2,
							// difficulty 2 and a value of 0.9 give floor(2.7) = 2, clamped to 1.
							LongPassMover.mode = (int)Mathf.Floor(UnityEngine.Random.value * (longPassMax + 1));
							if (LongPassMover.mode > PlaneScript.self.difficulty - 1)
							{
								LongPassMover.mode = PlaneScript.self.difficulty - 1;
							}
							// A run covers 3 to 5 slots; for example a value of 0.5 gives 3 + 1 =
							// 4.
							longPassCount = (int)(3f + Mathf.Floor(UnityEngine.Random.value * 3));
						}
					}
				}
				placedObject = false;
				// Priority order is long pass, bomb target, tutorial, then 60% regular obstacle
				// and otherwise a challenge once past 2 miles.
				if (longPassCount > 0)
				{
					rollDiceForLongPass();
				}
				else if (bombTargets > 0)
				{
					bombTargets = bombTargets - 1;
					rollDiceForBombTarget();
				}
				else if (tutorial)
				{
					rollDiceForTutorial();
				}
				else if (UnityEngine.Random.value > 0.4f)
				{
					rollDiceForObject();
				}
				else if (ps.miles > 2)
				{
					rollDiceForChal();
				}
				else
				{
					rollDiceForObject();
				}
				// The object is placed midway through the gap just rolled; a 15 gap places it
				// after 7.5.
				halfTime = nextObjectIn / 2f;
			}
			zoneChangeTimer -= Time.deltaTime;
			diffz = PlaneScript.self.transform.position.z - transform.position.z;
			// Once the plane is more than 50 ahead, this transform jumps to the plane's z.
			if (diffz > 50f)
			{
				Vector3 position = transform.position;
				position.z = transform.position.z + diffz;
				transform.position = position;
			}
			i = 0;
			while (i < objectsActive.Count)
			{
				workObject = objectsActive[i] as ObjectScript;
				workObject.UpdateSelf();
				i++;
			}
			i = 0;
			while (i < bonusesActive.Count)
			{
				workBonus = bonusesActive[i] as BonusScript;
				workBonus.UpdateSelf();
				i++;
			}
		}
	}

	public virtual void placeObject()
	{
		// Each long pass slot uses up one count of the run.
		if (longPassCount > 0)
		{
			longPassCount = longPassCount - 1;
			instantiateLongPass();
		}
		else if (tutorial)
		{
			instantiateChal();
		}
		else if (nextType == 0)
		{
			// Uses the zone at placement time, which may differ from the zone whose timer set the
			// gap.
			instantiateObject(zone);
		}
		else if (nextType == 1)
		{
			instantiateChal();
		}
		if (nextType == 2)
		{
			instantiateBombTarget();
		}
	}

	public virtual void instantiateLongPass()
	{
		// A long-pass slot is still used up when space mode or a storm stops the spawn.
		if (ps.bonusMode != "space" && ps.stormTimer <= 0)
		{
			AddObject(5, 1, 1);
		}
	}

	public virtual void instantiateBombTarget()
	{
		if (ps.bonusMode == "space")
		{
			return;
		}
		if (ps.stormTimer > 0)
		{
			return;
		}
		// Created new each time and not added to objectsActive, so this class neither updates nor
		// pools it.
		placeObj = (GameObject)Instantiate(bombTargetPrefab, new Vector3(0, 0, ps.transform.position.z + 56f), Quaternion.AngleAxis(0f, Vector3.up));
		oscript = placeObj.GetComponent("ObjectScript") as ObjectScript;
		oscript.ps = ps;
	}

	public virtual void instantiateChal()
	{
		if (ps.bonusMode != "space")
		{
			AddObject(3, dice, 1);
		}
	}

	public virtual void instantiateObject(int zone)
	{
		if (ps.bonusMode == "space")
		{
			return;
		}
		// The version is 1 or 2 with equal odds; the Min stops a value of exactly 1.0 from giving
		// 3.
		AddObject(zone, dice, (int)(1f + Mathf.Min(Mathf.Floor(UnityEngine.Random.value * 2), 1f)));
	}

	public virtual void rollDiceForChal()
	{
		nextType = 1;
		// Challenge variety grows every 10 miles from 2 types up to 4; at 15 miles dm = 1 + 2 = 3,
		// so dice is 1 to 3.
		dm = (int)Mathf.Floor(ps.miles / 10f);
		dm = dm + 2;
		if (dm > 4 || unlockAllTheThings)
		{
			dm = 4;
		}
		// The Min keeps a value of exactly 1.0 from giving dm itself.
		dm = (int)Mathf.Min(Mathf.Floor(UnityEngine.Random.value * dm), dm - 1);
		dice = dm + 1;
		// For example dice 4 reads zone3_Prefab4_Timer = 25, giving a gap of 25 × distMult.
		int timer = (int)GetType().GetField("zone3_Prefab" + dice + "_Timer").GetValue(this);
		nextObjectIn = timer * distMult;
		if (PlaneScript.self.transform.position.z < 50f)
		{
			// Gaps are 60% longer while the plane is still within its first 50 units.
			nextObjectIn *= 1.6f;
		}
	}

	public virtual void rollDiceForLongPass()
	{
		nextObjectIn = 7f;
		if (PlaneScript.self.transform.position.z < 50f)
		{
			nextObjectIn *= 1.6f;
		}
	}

	public virtual void rollDiceForTutorial()
	{
		// Mode 0 uses type 1 and restarts the obstacle count, and mode 1 uses type 2. Any other
		// mode keeps the previous dice.
		if (tutorialMode == 0)
		{
			tutObst = 0;
			dice = 1;
		}
		else if (tutorialMode == 1)
		{
			dice = 2;
		}
		if (tutorialMode == 2)
		{
			tutObst = tutObst + 1;
			dice = 3;
			// In mode 2 the first four rolls use type 3 and every later one uses type 1.
			if (tutObst > 4)
			{
				tutObst = 4;
				dice = 1;
			}
		}
		int timer = (int)GetType().GetField("zone3_Prefab" + dice + "_Timer").GetValue(this);
		nextObjectIn = timer * distMult;
	}

	public virtual void rollDiceForObject()
	{
		nextType = 0;
		// The obstacle variety grows with distance, for example at 20 miles dm becomes 4, so dice
		// is 1..4 when maxObjects allows it; from 60 miles on it becomes 6, capped at maxObjects.
		if (ps.miles < 3)
		{
			dm = 1;
		}
		else if (ps.miles < 15)
		{
			dm = 2;
		}
		else if (ps.miles < 30)
		{
			dm = 3;
		}
		else if (ps.miles < 60)
		{
			dm = 4;
		}
		else
		{
			dm = 5;
		}
		dm = dm + 1;
		if (dm > maxObjects || unlockAllTheThings)
		{
			dm = maxObjects;
		}
		if (maxit)
		{
			dm = maxObjects;
		}
		// Same clamp as in rollDiceForChal, and dice ends up in 1..dm.
		dm = (int)Mathf.Min(Mathf.Floor(UnityEngine.Random.value * dm), dm - 1);
		dice = dm + 1;
		// The gap comes from the current zone's timer for the chosen type.
		int timer = (int)GetType().GetField("zone" + zone + "_Prefab" + dice + "_Timer").GetValue(this);
		nextObjectIn = timer * distMult;
		if (PlaneScript.self.transform.position.z < 50f)
		{
			nextObjectIn *= 1.6f;
		}
	}

	public virtual void rollDiceForBombTarget()
	{
		nextType = 2;
		// Each bomb target is followed by a gap of 15.
		nextObjectIn = 15f;
	}

	public virtual void setStarWave()
	{
		print("there is no code for this bobnus");
	}

	public virtual void processStarWave()
	{
		print("THERE IS NO CODE FOR THIS BONUS:");
	}

	public static void reset()
	{
		// Does nothing until Awake has set self.
		if (self != null)
		{
			self.resetSelf();
		}
	}

	public virtual void resetSelf()
	{
		dice = 1;
		unlockAllTheThings = PlanetScript.self.unlockAllTheThings;
		nextObjectIn = 15f;
		if (PlanetScript.currentDifficulty != null)
		{
			if (PlanetScript.currentDifficulty == 1)
			{
				distMult = distMult1;
			}
			if (PlanetScript.currentDifficulty == 2)
			{
				distMult = distMult2;
			}
			if (PlanetScript.currentDifficulty == 3)
			{
				distMult = distMult3;
			}
			if (PlanetScript.currentDifficulty == 4)
			{
				distMult = distMult4;
			}
		}
		else
		{
			distMult = 1.15f;
		}
		// For example difficulty 2 gives 1.2 × 1.12 = 1.344, and the fallback gives 1.15 × 1.12 =
		// 1.288.
		distMult *= 1.12f;
		self.transform.position = startPos;
		Vector3 position = transform.position;
		position.z = 0f;
		transform.position = position;
		flownShift = 0f;
		nextTerrainObjectDistance = 20f;
		// Before the first roll, placedObject is false and nextType and dice are 0 and 1, so a
		// type 1 obstacle is placed after 10 units and the first roll comes at 15.
		halfTime = 10f;
		bombTargets = 0;
		zone = 1;
		// The pools must exist before the stars below are taken with AddBonus.
		setupCache();
		ps.setupCache();
		// The star step grows with difficulty and goes left or right at random; difficulty 1 gives
		// ±1.5.
		ssp = 1f + PlaneScript.self.difficulty * 0.5f;
		if (UnityEngine.Random.value > 0.5f)
		{
			ssp *= -1f;
		}
		if (!tutorial)
		{
			ssy = UnityEngine.Random.value * 3f;
			// 3 + difficulty stars, at most 5, well inside the 25 pooled stars.
			vmax = 3 + PlaneScript.self.difficulty;
			if (vmax > 5)
			{
				vmax = 5;
			}
			i = 0;
			while (i < vmax)
			{
				workBonus = AddBonus("star");
				// ssx bounces between -4 and 4; starting from 2 with a step of 1.5 it goes 3.5,
				// then 5 clamped to 4 with the step reversed, then 2.5.
				ssx += ssp;
				if (ssx > 4f)
				{
					ssx = 4f;
					ssp *= -1;
				}
				if (ssx < -4f)
				{
					ssx = -4f;
					ssp *= -1;
				}
				Vector3 starPosition = workBonus.transform.position;
				starPosition.y = 3f;
				workBonus.transform.position = starPosition;
				starPosition = workBonus.transform.position;
				starPosition.x = ssx;
				workBonus.transform.position = starPosition;
				starPosition = workBonus.transform.position;
				// Stars are spaced 11 - difficulty apart from z 15; difficulty 1 gives 15, 25, 35,
				// 45.
				starPosition.z = 15f + i * (11 - PlaneScript.self.difficulty);
				workBonus.transform.position = starPosition;
				i++;
			}
		}
		GC.Collect();
	}
}
