/*
 * Drives the player's flyer in a Unity scene. Awake caches transforms, builds the chosen plane
 * model and calls reset, which restores position, speed, score, combo and counters for a new run.
 * FixedUpdate turns device tilt, or the mouse on editor and web players, into a target point,
 * eases the plane toward it inside a clamped box, rolls the model and updates the camera. Update
 * moves the plane forward, counts miles and runs the bonus timers (boost, static, storm, strato
 * and space climbs) that change sky, trail and height, and it updates star bursts taken from a
 * pooled cache. OnTriggerEnter scores pickups and starts bonus modes; the bonusMode string is the
 * state all three share.
 */
using System;
using System.Collections;

using UnityEngine;
using Object = UnityEngine.Object;
using Random = UnityEngine.Random;


[Serializable]
public class PlaneScript : MonoBehaviour
{
    // Properties
    public GameObject startObjects;
    public Transform myTransform;
    public bool tutorial;
    public bool maxit; 
	
	public PlaneGUIScript guiRef;
	
	// 2D Flare moment	
	public GameObject flareObject;
	
	// plane prefabs
	public GameObject plane1Prefab;
	public GameObject plane2Prefab;
	public GameObject plane3Prefab;
	public GameObject plane4Prefab;
	public GameObject plane5Prefab;
	public GameObject plane6Prefab;
	public GameObject plane7Prefab;
	
	public GameObject flare;
    float flareTimer;
	
	// Debug
	public bool manualSwitch;
	
	/// <summary>
	/// Pool of idle StarBurst components. addBurst moves the first one to burstsActive, and
	/// removeBurst moves it back.
	/// </summary>
	ArrayList burstsCache;
	/// <summary>
	/// Bursts that are awake. Update calls UpdateSelf on each of them every frame.
	/// </summary>
	ArrayList burstsActive;
	
	public GameObject stormStar;
	public GamePlanet gamePlanet;
	/// <summary>
	/// Countdown between storm bursts. It is reset to 0.4 seconds each time a burst is added.
	/// </summary>
	float stormStarTimer;
	
	// Trail mesh
	public GameObject tailMesh;
	
	// Prefab placeholders
	public GameObject pfStarBurst;
	public GameObject pfStaticBurst;

	// Timers
	public float stormTimer;  
	
	// Meshes for trail
	public Mesh meshTail1;
	public Mesh meshTail2;
	public Mesh meshTail3;
	public Mesh meshTail4;
	public Mesh meshTail5;
	
	// If we're doing an unicorn or shuttle animation
	public bool kiteMode;
	
	// Bomb instance
	public GameObject bombInstance;
	public GameObject bombPrefab;
	
	// GFX
	public GameObject pfUnicorn;
	public GameObject pfUnicornSecondary;
	public GameObject pfShuttle;
	public GameObject pfShuttleSecondary;
	
	// Particle emitters
	public ParticleEmitter stormemitter;
	public ParticleEmitter staremitter;
	public ParticleEmitter dustemitter;
	public ParticleEmitter dustemitter2;
	public ParticleEmitter cloudemitter;
	
	// Bonus callout to display combos, scores etc.
	public CalloutScript calloutManager;

	// Movement physics
    public float speed = 10.0f;
	
	// Phase model
	public GameObject selfMesh;
	public GameObject selfMesh2;

	// Camera dependence
	public bool lockYCam;
	public float zeroHeight = 2.0f;
	
	// Stupid mobile compatibility
	public float sxoffset = -9999;
	private float szoffset = -9999;

	// Final target
	public float toPosX=1;
	public float toPosY=1;
			
	// Differential vector for plane
	Vector2 difVec;
	Vector2 localCoords;
	
	// Gameplay variables
	public int score;
	/// <summary>
	/// Score multiplier for the run. Each pickup adds 1, and reportBonusOut can drop it back to 1.
	/// </summary>
	public int combo = 1;
	public float miles;

	// Vars to count up achievements	
	public int ach_combo;
	public float ach_unicorns;
	public float ach_shuttles;
	public float ach_boosts;
	public float ach_magnets;
	public float ach_bombhits;

	// Camera reference
	public CamScript cam;

	public GUIStyle debugStyle;

	// mobile vars
	float preJumpSpeed;
	public float camDiff;
	
	// Trail glow hax
	public GameObject trailGlow;
	public GameObject trailGlow2;
	/// <summary>
	/// Counts down by deltaTime in Update. The glow materials use twice this value as alpha.
	/// </summary>
	float trailGlowAlpha = 1f;
	
	float trailPhase = 1.0f;
	
	// Skies
	public GameObject stormSky;
	public GameObject spaceSky;
	public GameObject cloudSky;
	
	// Sky opacity
	float spaceSkyAlpha;
	float cloudSkyAlpha;
	float stormSkyAlpha;
	
	
    public PlaneGUIScript guiScript;
	// Timer for camera shifting - useless
	public float cameraSlerpTimer;
	
    // Burst constructor
	public GameObject pfBurst;
	/// <summary>
	/// While this is true, both update loops skip gameplay and only the camera is updated. reset
	/// sets it to true.
	/// </summary>
	public bool startPause = true;

    public GameObject pfGOBurst;
	
	/// <summary>
	/// Guards doGameOver so the end-of-run work happens once per run.
	/// </summary>
	public bool gameOver = false;
	
    public GameOverScript gos;
	
	// Starting position
	public Vector3 startPos;
	
	// Terrain scroller
    public TerrainScroll terrainScript;
	
    public PlaneGUIScript planeGUI;	
	
	// random crap messages
	public GUIStyle guiReset;
	public float xrot;
	public float yrot;
	
	
	// Bonus timers
	float boostTimer = 0;

	
	// If in bonus mode
    public bool unicornStrato;	

    /// <summary>
    /// Converts the argument with Convert.ToBoolean, so it accepts a bool or any convertible
    /// object. True starts a 15-second storm; false clears the timer. Update calls this with false
    /// when the timer runs out.
    /// </summary>
    public virtual void  setStorm(System.Object @is)
	{
		isStorm = Convert.ToBoolean(@is);
		if (Convert.ToBoolean(@is))
		{				
			stormTimer = 15;
		}
		else
		{
		
			stormTimer = 0;
		}
	}
	
	/// <summary>
	/// Returns at once if the run is already over, so the sound, burst, medal check and trophy
	/// write each happen once per run.
	/// </summary>
	public virtual void  doGameOver()
	{		
		if (gameOver)
		{
			return ;
		}
        SoundManager.self.playSound("GameOver", 0);
		
        // Detaching the camera stops it from following the plane while the wreck settles. reset
        // attaches it again.
        cam.transform.parent = null;
		cam.shakeTimer = 1.0f;	
		tempObject = (GameObject) Instantiate(pfGOBurst, transform.position, transform.rotation);
		
		gameOver = true;
		speed = 0;
		
		// The achievement counters are floats and are truncated to int for the medal check.
		int newMedal = PlanetScript.checkMedal(score, miles, ach_combo, (int)ach_unicorns, (int)ach_shuttles, (int)ach_magnets, (int)ach_boosts, (int)ach_bombhits);
		ArrayList topScores = TrophyScript.writeTrophy(score, (int)miles);
		
		gos.showGUI(true, newMedal, topScores, PlanetScript.messageQueue);
	}
	
	public string bonusMode = "none";
	bool isStorm;
	public static PlaneScript self;
	
	# region Cache impl
	
    /// <summary>
    /// On the first call, builds a pool of five StarBurst instances, each holding a reference back
    /// to this script. Later calls return every active burst to the pool. addBurst and removeBurst
    /// need the lists that this creates.
    /// </summary>
    public virtual void  setupCache()
	{
		
		if (burstsCache == null)
		{
						
			burstsCache = new ArrayList();
			burstsActive = new ArrayList();
			for (int i = 0; i < 5; i++)
			{
				tempObject2 = (GameObject) Instantiate(pfStarBurst, transform.position, transform.rotation);
				sbs = (StarBurst) tempObject2.GetComponent("StarBurst");
				
				sbs.ps = this;
				sbs.psTransform = transform;

				burstsCache.Add(sbs);
			}			
		}
		else
		{		
			// Always takes index 0, because removeBurst shrinks the list. The loop ends when the
			// list is empty.
			while (burstsActive.Count > 0)
			{
			
				burstMove = (StarBurst) burstsActive[0];
				removeBurst(burstMove);
			}
			
		}
		
	}
    /// <summary>
    /// Wakes the first idle burst and marks it active. When all five are in use, the request is
    /// dropped, so at most five bursts show at once. A megastar pickup asks for 3 + 3 + 4 = 10, but
    /// only the free ones wake.
    /// </summary>
    public virtual void  addBurst()
	{
		if (burstsCache.Count > 0)
		{
			burstMove = (StarBurst) burstsCache[0];
			burstsCache.RemoveAt(0);
			burstMove.WakeUp();
			burstsActive.Add(burstMove);
		}
	}
	
    /// <summary>
    /// sb must be in the active list. Otherwise IndexOf returns -1 and the ArrayList indexer throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    public virtual void  removeBurst(StarBurst sb)
	{
		
		indx = burstsActive.IndexOf(sb);
		burstMove = (StarBurst) burstsActive[indx];
		burstsActive.RemoveAt(indx);
		burstMove.Hibernate();
		burstsCache.Add(burstMove);
	}	
	
	#endregion
	
    /// <summary>
    /// Prepares a new run. It shows the start objects, clears the model's roll, returns the flare,
    /// reattaches the camera and picks the difficulty. It then resets counters, the storm, physics,
    /// calibration, position (0, 2, 0), speed, score and combo, and hides the game-over GUI.
    /// </summary>
    public virtual void  reset()
	{		
		startObjects.SetActiveRecursively(true);
						
		// reset stuffs
		tempQ = selfMeshTransform.rotation;
		tempVector = tempQ.eulerAngles;
		tempVector.z = 0;
		tempQ.eulerAngles = tempVector;
		selfMeshTransform.rotation = tempQ;
		
		tempVector3 = flareObject.transform.position;
		tempVector3.x = startFlarePosition;
		flareObject.transform.position = tempVector3;

		cam.transform.parent = transform;
		
		// When no difficulty has been chosen, 4 is stored globally and used here.
		if (PlanetScript.currentDifficulty == null)
		{
			PlanetScript.currentDifficulty = 4;
			difficulty = 4;
		}
		else
			difficulty = (int)PlanetScript.currentDifficulty;
		
		ach_combo = 0; ach_unicorns = 0; ach_shuttles = 0; ach_boosts = 0; ach_magnets = 0; ach_bombhits = 0;

		cam.camera.farClipPlane = 60;
				
		staticTimer = 0;
		
		setStorm(false);
		startPause = true;
		
		staremitter.emit = false;
		
		sxoffset = -9999;
		rigidbody.useGravity = false;
		rigidbody.mass = 1.0f;
		rigidbody.drag = 30.0f;
		
		gameOver = false;
		
		zeroHeight = 2.0f;
		// These three blocks set x to 0, y to zeroHeight and z to 0, one component at a time.
		tempVector = transform.position;
						
		tempVector.x = 0;
		transform.position = tempVector;
		
		tempVector2 = transform.position;
		tempVector2.y = zeroHeight;
		transform.position = tempVector2;
		
		tempVector3 = transform.position;
		tempVector3.z = 0;
		transform.position = tempVector3;
		
		// planePos is the working position. FixedUpdate clamps its x and y and adds zeroHeight on
		// top when it writes the transform.
		planePos = transform.position;
	
		speed = 17.0f;
		score = 0;
		miles = 0;
    		
        angleSpeed = 0;
		
		combo = 1;
		
		TerrainScroll.reset();
        gos.showGUI(false, 0, null, null);
    
        trailGlowAlpha = 4;
        StarPlaceChooseer.nextGoodieMileMarker = 0.5f;
		
		if (tutorial) { guiRef.tutorialIndex = 0; guiRef.tutorialTimer = 0; }
		
		myTransform.position = planePos;	
		
		trailGlowAlpha = 3;
	}
	
    public virtual void  updateTutorial()
	{
	}
	
	public int difficulty = 1;
	
	
	float startFlarePosition = 0.0f;
	
    /// <summary>
    /// Reads the stored plane type, which defaults to 1 and is forced to 1 in the tutorial. It uses
    /// reflection to find the field named "plane" + m + "Prefab", so m = 3 selects plane3Prefab.
    /// The instance is parented under selfMesh2 at local origin. A stored value other than 1 to 7
    /// matches no field; GetField then returns null, and GetValue throws.
    /// </summary>
    public virtual void  setupPlane()
	{
		int m = PlayerPrefs.GetInt("planetype", 1);

		if (tutorial)
			m = 1;
		
		print ("PLANE TYPE" + m);
		
		GameObject o = this.GetType().GetField("plane" + m + "Prefab").GetValue(this) as GameObject;
		GameObject r = (GameObject) Instantiate(o, new Vector3(0, 0, 0), Quaternion.AngleAxis(0, Vector3.up));
		r.transform.parent = selfMesh2.transform;
		r.transform.localPosition = new Vector3(0, 0, 0);
	}
	
	public int tutorialIndex;
	
	float speedInc = 1.0f;
	
	// Transforms
	Transform selfMeshTransform;
	Transform selfMeshTransform2;
	
    /// <summary>
    /// The order matters. The transforms and the flare's start x are cached, and the plane model is
    /// built, before reset runs, because reset uses them.
    /// </summary>
    public virtual void  Awake()
	{
		GC.Collect();
		myTransform = transform;
		
		// On the editor and web players, the mouse steers instead of the accelerometer.
		if (Application.isEditor || Application.platform == RuntimePlatform.WindowsWebPlayer || Application.platform == RuntimePlatform.OSXWebPlayer)
			manualSwitch = true;

		// cache the transforms
		selfMeshTransform = selfMesh.transform;
		selfMeshTransform2 = selfMesh2.transform;
		
		// reset and the space-sky fade-out both move the flare back to this x.
		startFlarePosition = flareObject.transform.position.x;
		speedInc = PlanetScript.currentLevelScript.speedInc;
				
		planeAngle = 0;
		
		setupPlane();
			
		planePos = transform.position;
		
		planePos.y = 0;

        self = this;
		staremitter.emit = false;
        startPos = transform.position;
		
		sxoffset = -9999;
		preJumpSpeed = speed;
		
		// Scales relative to a 1920 by 1280 reference. For example, a screen 960 pixels wide gives
		// hscale 0.5.
		hscale = Screen.width/1920.0f;
		vscale = Screen.height / 1280.0f;	
		
		reset();
	}
	
		
	float dm;
	
    float angleSpeed;
    float planeAngle;
	public Vector3 planePos;
	
	public float hscale;
	public float vscale;
	
    /// <summary>
    /// When paused, when options are open or after game over, only the camera is updated. Otherwise
    /// this recomputes speed, reads the tilt or mouse, moves the plane toward the target, rolls the
    /// model, and updates the companion and the camera.
    /// </summary>
    public virtual void  FixedUpdate()
	{
		if (startPause || OptionsScript.open)
			cam.UpdateSelf();
		else if (gameOver)
			cam.UpdateSelf();
		else
		{
			// Base speed plus the level increment plus a mileage term, capped at 20. For example,
			// difficulty 4, speedInc 1 and 10 miles give 4 + 6 + 1 + 10 × 1 × 0.02 = 11.2. At
			// difficulty 5 the mileage term is zero.
			speed = 4 + difficulty * 1.5f;
			
			speed += speedInc;
			
			speed += miles * (5 - difficulty) * 0.02f;
			
			if (speed > 20f)
				speed = 20f;

			// Gradual boost on spawn
			if (myTransform.position.z < 45)
			{
				speed = 20;
				
				if (myTransform.position.z > 20)
				{
					if (startObjects.active)
						startObjects.SetActiveRecursively(false);
				}
			} 
			
			// Boost doubles the speed only while boostTimer is above 3. boostTimer starts at 10,
			// so the doubling lasts about 7 seconds. The doubling in OnTriggerEnter holds only
			// until this method recomputes the speed.
			if (bonusMode == "boost")
			{
				if (boostTimer > 3)
					speed *= 2;
			}

			// These are tilt angles in radians from the accelerometer. Until calibration, they
			// become the neutral offsets.
			angRX = Mathf.Atan2(Input.acceleration.x, Input.acceleration.z * -1) * -1;
			angRZ = Mathf.Atan2(Input.acceleration.y, 5);
            
            // Check angular start pos
            if (sxoffset == -9999)
            {        		
                sxoffset = angRX;
                szoffset = angRZ;
            }
			
			
    		fAngRX = (float)(angRX - sxoffset);
    		fAngRZ = (float)(angRZ - szoffset);


	    	// The target x range widens with tiltValue. With tiltValue 2 the factor is 87, so a
	    	// tilt of 0.1 rad asks for about 8.7, which the box below clamps to 6.
	    	toPosX = (Mathf.Sin(fAngRZ)) * -1 * (60 + OptionsScript.tiltValue * 13.5f);
	    	toPosY = Mathf.Sin(fAngRX) * (14 + OptionsScript.tiltValue * 2);

			
			if (manualSwitch)
			{
			
				// The screen center maps to 0. The right edge maps to +24 and the top edge to +12.
				toPosX = ((Input.mousePosition.x - (Screen.width * 0.5f)) / Screen.width) * 48;
				toPosY = ((Input.mousePosition.y - (Screen.height * 0.5f)) / Screen.height) * 24;
			}
			
            // Find differential vector between current and target
			if (OptionsScript.invertValue == 1)
				toPosY *= -1;
			
			

			difVec = new Vector2(toPosX, toPosY) - new Vector2(planePos.x, planePos.y);

			// Z remains constant, x and y must lerp towards them.
			
			dm = difVec.magnitude / 29.0f;
			difVec.Normalize();

			myTransform.position = planePos;

			if (dm < 0.007f)
				dm = 0;
			if (dm > 0.37f)
				dm = 0.37f;
			difVec *= dm;
			
			planePos += (Vector3)(difVec * 0.73f);
			
			// The plane stays inside the box x from -6 to 6 and y from -1 to 3, before zeroHeight
			// is added.
			if (planePos.x < -6)
				planePos.x = -6;
			if (planePos.x > 6)
				planePos.x = 6;
			if (planePos.y < -1)
				planePos.y = -1;
			if (planePos.y > 3)
				planePos.y = 3;
			
	       	myTransform.position = planePos;
			
			// Adding zeroHeight raises the whole movement box during bonus climbs.
			tempVector3 = myTransform.position;
			tempVector3.y = myTransform.position.y + zeroHeight;
			myTransform.position = tempVector3;
			
	

			// Lerp model
			
			vrot = difVec.x * -60;
			planeAngle += vrot * 0.75f;
			
			if (planeAngle > 50)
				planeAngle = 50;
			if (planeAngle < -50)
				planeAngle = -50;
			
            // angle decay
            planeAngle *= 0.9f;
    		angRX =  myTransform.position.x * 10 + planeAngle;
			

			// Set local stuff
    		tempVector = selfMeshTransform.rotation.eulerAngles;
            tempVector.z = angRX;
            tempQ = selfMeshTransform.rotation;
            tempQ.eulerAngles = tempVector;
            selfMeshTransform.rotation = tempQ;
			
			// Lerp camera
			
			if (unicorn != null)
				unicornScript.UpdateSelf();
			
			cam.UpdateSelf();
			
		}
	}
	
    /// <summary>
    /// Makes the next FixedUpdate take the current tilt as neutral.
    /// </summary>
    public virtual void  resetControls()
	{
        sxoffset = -9999;
	}
	
	/// <summary>
	/// Update forces a collection 0.5 seconds after start, and every 2 seconds after that.
	/// </summary>
	float gcTimer = 0.5f;
    /// <summary>
    /// Manual updates. Not using Standard coroutines shit
    /// </summary>
    public virtual void  Update()
	{
		
		gcTimer -= Time.deltaTime;
		if (gcTimer <= 0)
		{
			gcTimer = 2;
			GC.Collect();
		}
		
		// Cleared every frame. Only the climb branches set a nose pitch, which the Slerp near the
		// end eases toward.
		xrot = 0;
				
		if (startPause || OptionsScript.open)
			return;		
		
		// After game over, keeps the plane from sinking below y = -0.2, restores the damped,
		// gravity-free body and clears the constant force.
		if (gameOver)
		{
						
			if (myTransform.position.y < -0.2f)
			{
				tempVector3 = myTransform.position;
				tempVector3.y = -0.2f;
				myTransform.position = tempVector3;
				rigidbody.mass = 1.0f;
				rigidbody.drag = 30.0f;
				rigidbody.useGravity = false;
			}
			constantForce.force = new Vector3(0, 0, 0);
		}
		else
		{
            // Static (magnet) mode runs for 15 seconds. In its last 5 seconds the glow pulses as
            // |cos(6t)|, and when it expires the mode returns to none.
            if (staticTimer > 0)
			{
                if (staticTimer < 5.0f)
                {
                    phsA = staticTimer * 6;
					
					trailGlowAlpha = Mathf.Abs(Mathf.Cos(phsA));
                }
                else
                    trailGlowAlpha = 1;
                
				staticTimer -= Time.deltaTime;
				
				if (staticTimer <= 0)
				{
                    if (bonusMode == "static")
                        bonusMode = "none";
				}
			}
			
		    if (stormTimer > 0)
		    {
			    if (stormTimer > 1)
			    {
					if (stormSkyAlpha < 1)
					{
						stormSkyAlpha += Time.deltaTime;
						if (!stormSky.renderer.enabled)
							stormSky.renderer.enabled = true;
					}
					
					stormStarTimer -= Time.deltaTime;
						
					// Bursts come every 0.4 seconds, only while between 3 and 11 seconds of storm
					// remain.
					if ((stormStarTimer < 0) && (stormTimer > 3.0f) && (stormTimer < 11.0f))
					{
						stormStarTimer = 0.4f;
						tempVector = new Vector3(((Random.value * 6.0f) - 3.0f), 10 + ((Random.value * 2.0f) - 1.0f), (Random.value * 10) + myTransform.position.z + 20);
						this.addBurst();
					}
			    }
			    else
			    {
			    	stormSkyAlpha -= Time.deltaTime;
			    }
			    stormTimer -= Time.deltaTime;
			    if (stormTimer <= 0)
			    {
			      	stormSky.renderer.enabled = false;
			      	this.setStorm(false);
			    }
				tempColor = stormSky.renderer.material.color;
				tempColor.a = stormSkyAlpha;
				stormSky.renderer.material.color = tempColor;
		    }				
		    // Counts down only while the boost mode is active. The mode ends once the timer drops
		    // below 1, which is 9 seconds after a pickup.
		    if (boostTimer > 0)
		    {
				if (bonusMode == "boost")
				{
					boostTimer -= Time.deltaTime;
					if (boostTimer < 1)
				    {
				     	bonusMode = "none";
				    }
				}
		    }				
			if (cameraSlerpTimer > 0)
		        cameraSlerpTimer -= Time.deltaTime * 1.0f;				
			
			// When below height 75 and not climbing, the space sky fades out at 2 per second. At 0
			// the sky and planet are hidden and the flare returns to its start x.
			if ((zeroHeight < 75) && (spaceSkyAlpha > 0) && (!(boostUpTimer > 0)))
			{
				spaceSkyAlpha -= Time.deltaTime * 2.0f;
				if (spaceSkyAlpha <= 0)
				{
					tempVector3 = flareObject.transform.position;
					tempVector3.x = startFlarePosition;
					flareObject.transform.position = tempVector3;
					spaceSky.renderer.enabled = false;
					gamePlanet.renderer.enabled = false;
				}
			}
				
			// When climbing above height 50, the space sky fades in. On the first frame the flare
			// moves out to x = 200 and the sky and planet are shown.
			if ((zeroHeight > 50) && (spaceSkyAlpha < 1) && (boostUpTimer > 0))
			{
				if (spaceSkyAlpha <= 0)
				{
					tempVector3 = flareObject.transform.position;
					tempVector3.x = 200;
					flareObject.transform.position = tempVector3;
					spaceSky.renderer.enabled = true;
					gamePlanet.renderer.enabled = true;
				}
				
				spaceSkyAlpha += Time.deltaTime;
			}
			
			tempColor = spaceSky.renderer.material.color;
			tempColor.a = spaceSkyAlpha;
			spaceSky.renderer.material.color = tempColor;
			
			// Brighten trail glow
			if (bonusMode == "boost")
			{
				if (boostTimer < 5.0f)
				{
					phsA = boostTimer * 6;			
					trailGlowAlpha = Mathf.Abs(Mathf.Cos(phsA));
				}
				else
					trailGlowAlpha = 1;
			}
			
			if (bonusMode == "strato" || bonusMode == "space")
			{
					trailGlowAlpha = 1;
			}
			
			// trailGlowAlpha may be set to 3 or 4 as a longer glow; the material alpha is twice
			// the value, so it holds at full brightness until it drops below 0.5.
			if (trailGlowAlpha > 0)
			{
				trailGlowAlpha -= Time.deltaTime;
				
				trailPhase += Time.deltaTime;
				
				tempColor = trailGlow.renderer.material.color;
				tempColor.a = trailGlowAlpha * 2;
				trailGlow.renderer.material.color = tempColor;
				
				tempColor = trailGlow2.renderer.material.color;
				tempColor.a = trailGlowAlpha * 2;
				trailGlow2.renderer.material.color = tempColor;
				
				// Horay extra eargasm spinny trail
				tempVector = trailGlow.transform.localRotation.eulerAngles;			
				tempVector.z = (trailGlow.transform.localRotation.eulerAngles.z + Time.deltaTime * 100);
				tempQ = trailGlow.transform.localRotation;
				tempQ.eulerAngles = tempVector;
				trailGlow.transform.localRotation = tempQ;
			}
	
	
			
			xrot = 0;			
			// Climb phase. Space climbs at 25 per second with the nose at 60 until height 70.
			// Other modes climb at 15 per second with the nose at 40 until height 35. Within this
			// class, boostUpTimer is cleared only at the caps, so a strato climb from 2 reaches 40
			// after about 2.5 seconds.
			if ((boostUpTimer > 0))
			{
				if (bonusMode == "space")
				{
	
					if (zeroHeight > 70.0f)
						xrot = 0;
					else
					{	
						xrot = 60;
						
					}
					
					zeroHeight += 25.0f * Time.deltaTime;
					
				}
				else
				{
					if (zeroHeight > 35.0f)
					   
					xrot = 0;
				else
				{	
					
					xrot = 40;
					
				}
				zeroHeight += 15.0f * Time.deltaTime;
				
				}
				
				if ((zeroHeight > 40.0f)&&(bonusMode == "strato"))
				{
					
					zeroHeight = 40.0f;
					boostUpTimer = 0;
				}
				
				if ((zeroHeight > 90.0f)&&(bonusMode == "space"))
				{
					
					zeroHeight = 90.0f;
					boostUpTimer = 0;
				}
			}
			else
			{
									  	
			    // Once stayUpTimer has run out, the plane sinks at 8 per second. In space mode it
			    // sinks at 15 per second with the nose down while above 10, and the tail mesh and
			    // glow change. From height 40 the descent takes about 4.75 seconds.
			    if (stayUpTimer < 0)
			   	{
		            if (zeroHeight > 2)
		            {
						if (bonusMode == "space")
						{
							trailGlowAlpha = 0.4f;
							mf = (MeshFilter)tailMesh.GetComponent(typeof(MeshFilter));
							mf.mesh = meshTail3;
													
							if (zeroHeight > 10)
							{
		                    	zeroHeight -= Time.deltaTime * 15;
								xrot = -50;
							}
							else
							{
								xrot = 0;
		                    	zeroHeight -= Time.deltaTime * 8.0f;
							}
						}
						else
                    		zeroHeight -= Time.deltaTime * 8.0f;
		            }
			   	}
			    else
			    {
			    	// The hold counts down only after the climb ends. When it reaches 0, the
			    	// companion is destroyed and the star emitter stops.
			    	stayUpTimer -= Time.deltaTime;
			     	
					if (bonusMode == "strato")
						staremitter.emit = false;
					else if (bonusMode == "space")
						staremitter.emit = true;
								    
					if (stayUpTimer <= 0)
			      	{
						if (unicorn != null)
						{
			      			staremitter.emit = false;
			        		Destroy(unicorn);
			        		unicorn = null;
						}
			      	}
			    }
				
		        // Reaching the ground height of 2 ends strato or space mode and starts the camera
		        // timer.
		        if (zeroHeight < 2)
		        {
		        	zeroHeight = 2.0f;
					if ((bonusMode == "space") || (bonusMode == "strato"))
					{
						bonusMode = "none";
						unicornStrato = false;
						cameraSlerpTimer = 1.0f;	
						staremitter.emit = false;
					}				
		        }
			    	
			}
			

	
			
            // A fixed fraction per frame gives a slow ease, so the pitch is frame-rate dependent.
            selfMeshTransform2.localRotation = Quaternion.Slerp(selfMeshTransform2.localRotation, Quaternion.AngleAxis(xrot, Vector3.left), 0.0124f);
				
		    // Distance this frame. Miles grow by distance over 50, so 1 second at speed 20 adds
		    // 0.4.
		    del = speed * Time.deltaTime;
          	planePos.z = planePos.z + del;
			
          	miles += del / 50.0f;
			
		    // While climbing, the planet sits close (z − 15 + h/4). Otherwise it sits far (z − 172
		    // + 2h). Its y is always 125 below the plane plus zeroHeight.
		    if ((boostUpTimer > 0))
		    {
			    tempVector3 = gamePlanet.transform.position;
			    tempVector3.z = (myTransform.position.z - 15) + (zeroHeight / 4);
			    gamePlanet.transform.position = tempVector3;
				
			    tempVector3 = gamePlanet.transform.position;
			    tempVector3.y = (myTransform.position.y - 125) + zeroHeight;
			    gamePlanet.transform.position = tempVector3;
		    }
			else
			{
			    tempVector3 = gamePlanet.transform.position;
			    tempVector3.z = (myTransform.position.z - 172) + (zeroHeight * 2.0f);
			    gamePlanet.transform.position = tempVector3;
				
			    tempVector3 = gamePlanet.transform.position;
			    tempVector3.y = (myTransform.position.y - 125) + zeroHeight;
			    gamePlanet.transform.position = tempVector3;
			}

            terrainScript.UpdateSelf(del);
			
			// Static mode: about a 7 percent chance per frame of a burst, and a 1 percent chance
			// of the buzz sound.
			if (bonusMode == "static")
			{
					if (Random.value > 0.93f)
						for (int i = 0; i < 1; i++)
                            this.addBurst();
							
					if (Random.value > 0.99f)
						SoundManager.self.playSound("MagnetBuzz", 0);
					
			}
			
			for (int i = 0; i < burstsActive.Count; i++)
			{	
			
				burstMove = (StarBurst) burstsActive[i];
				burstMove.UpdateSelf();
			}

            if (tutorial)
                updateTutorial();
            
		}
	}
    /// <summary>
    /// Bonus pickups score and start modes; any other collider is an obstacle. Each pickup sets the
    /// glow, adds 10 × combo points (100 × combo for type 11) using the combo before it rises, then
    /// adds 1 to the combo. A combo of 5 gives 50 points and becomes 6.
    /// </summary>
    public virtual void  OnTriggerEnter(Collider col)
	{
		bs = (BonusScript) col.gameObject.GetComponent("BonusScript");		
		if (bs != null)
		{
			flareTimer = 1.0f;
			trailGlowAlpha = 1;
			if (bs.bonusType == 11)
			{
				for (int i = 0; i < 3; i++)
					this.addBurst();
				calloutManager.show("megastar");
				SoundManager.self.playSoundPitch("Megastar", 1);
				score += 100 * combo;
				
				mf = (MeshFilter)tailMesh.GetComponent(typeof(MeshFilter));
				mf.mesh = meshTail5;
			}
			else
				score += 10 * combo;
			combo += 1;
			if (combo > ach_combo)
				ach_combo = combo;	
			if (combo == 10)
				calloutManager.show("s10");
			if (combo == 25)
				calloutManager.show("s25");
			if (combo == 50)
				calloutManager.show("s50");
			if (combo == 100)
				calloutManager.show("s100");
			if (combo == 250)
				calloutManager.show("s250");
			if (combo == 500)
				calloutManager.show("s500");
			
			for (int i = 0; i < 3; i++)
				this.addBurst();
			
			// Collecting any non-zero bonus type cancels static mode.
			if (bonusMode == "static" && (bs.bonusType > 0))
				bonusMode = "none";
				
			planeGUI.triggerComboGlow();
			if (bs.bonusType == 0)
			{
				if (bonusMode == "none")
				{
			  		mf = (MeshFilter) tailMesh.GetComponent(typeof(MeshFilter));
			  		mf.mesh = meshTail1;
				}
				
			// Pitch scales with the combo and is capped at combo 240. For example, combo 24 gives
			// sndLim 2, so Star plays at pitch 1.1 and StarUnder at 0.2.
			sndLim = combo / 12.0f;
			
			if (sndLim > 20)
				sndLim = 20;
				
			if (combo > 20)
				SoundManager.self.playSoundPitch("StarUnder", sndLim * 0.1f);
			
			SoundManager.self.playSoundPitch("Star", 0.7f + (sndLim * 0.2f));
			}				
			
			if (bs.bonusType > 0)
			{
				for (int i = 0; i < 4; i++)
					this.addBurst();
			}
			
			// Type 1 starts a strato climb with a 13-second hold. Half the time the secondary
			// model is used, and only the primary model counts toward ach_unicorns.
			if (bs.bonusType == 1)
			{
				trailGlowAlpha = 3;
				if (Random.value > 0.5f)
					unicorn = (GameObject) Instantiate(pfUnicornSecondary, new Vector3(0, 1000, 0), myTransform.rotation);
				else
				{
					ach_unicorns += 1;
					unicorn = (GameObject) Instantiate(pfUnicorn, new Vector3(0, 1000, 0), myTransform.rotation);
				}
				
				unicornScript = (UnicornScript) unicorn.GetComponent("UnicornScript");
				unicornScript.@out = -3;
				
				mf = (MeshFilter)tailMesh.GetComponent(typeof(MeshFilter));
			 	mf.mesh = meshTail2;
				
				boostUpTimer = 1.9f;
				stayUpTimer = 13;
				bonusMode = "strato";
				calloutManager.show("unicorn");
				SoundManager.self.playSound("Space", 0);
				
				selfMeshTransform2.localRotation = Quaternion.AngleAxis(20, Vector3.left);
			}
			
			// Type 2 starts a space climb with boostUpTimer 7 and a 15-second hold. Only the
			// primary shuttle model counts toward ach_shuttles.
			if (bs.bonusType == 2)
			{
				SoundManager.self.playSound("Magnet", 0);
				
				if (Random.value > 0.5f)
					unicorn = (GameObject)Instantiate(pfShuttleSecondary, new Vector3(0, 1000, 0), myTransform.rotation);
				else
				{
					ach_shuttles += 1;
					unicorn = (GameObject)Instantiate(pfShuttle, new Vector3(0, 1000, 0), myTransform.rotation);
				}
				
				SoundManager.self.playSound("Space", 0);
			
				
				unicornScript = (UnicornScript) unicorn.GetComponent("UnicornScript");
				
				mf = (MeshFilter)tailMesh.GetComponent(typeof(MeshFilter));
			 	mf.mesh = meshTail2; 
				
				
				unicornScript.@out = -7;
				
				boostUpTimer = 7.0f;
				stayUpTimer = 15;
				bonusMode = "space";
				calloutManager.show("space");
				
				
				selfMeshTransform.localRotation = Quaternion.AngleAxis(50, Vector3.left);
			}
			
			// Type 5 starts a 10-second boost mode.
			if (bs.bonusType == 5)
			{
				boostTimer = 10;
				ach_boosts += 1;
				speed *= 2;
				
				mf = (MeshFilter)tailMesh.GetComponent(typeof(MeshFilter));
			 	mf.mesh = meshTail3;
				
				bonusMode = "boost";
				calloutManager.show("boost");
				SoundManager.self.playSound("Boost", 0);
			}
			
			if (bs.bonusType == 6)
			{
				// Overwrite feedback
				mf = (MeshFilter)tailMesh.GetComponent(typeof(MeshFilter));
			 	mf.mesh = meshTail1;
				
				trailGlowAlpha = 3;
				setStorm(true);
			}
			// Type 7 replaces any existing bomb with a new one at the plane and resets the
			// terrain's bombTargets.
			if (bs.bonusType == 7)
			{
				if (bombInstance == null)
					bombInstance = (GameObject) Instantiate(bombPrefab, myTransform.position, myTransform.rotation);
				else
				{
					Destroy(bombInstance);
					bombInstance = (GameObject) Instantiate(bombPrefab, myTransform.position, myTransform.rotation);
				}
				
				SoundManager.self.playSound("Bomb", 0);
				
				// Overwrite feedback
				mf = (MeshFilter)tailMesh.GetComponent(typeof(MeshFilter));
			 	mf.mesh = meshTail1;
				
				calloutManager.show("bomb");
				terrainScript.bombTargets = 0;
			}
			
			// Type 10 starts a 15-second static (magnet) mode.
			if (bs.bonusType == 10)
			{
				staticTimer = 15;
				bonusMode = "static";
				
				ach_magnets += 1;
				
				calloutManager.show("magnet");
				SoundManager.self.playSound("Magnet", 0);
				
				// Overwrite feedback
				mf = (MeshFilter)tailMesh.GetComponent(typeof(MeshFilter));
			 	mf.mesh = meshTail4;
			}
			
			bs.boom();
		}
		else
		{
			// An obstacle is ignored while climbing or boosting. In strato or space mode it cuts
			// the hold to 0.3 seconds, which forces a descent, and shakes the camera. In any other
			// case the run ends.
			if (!(boostUpTimer > 0.0f))
			{
				if ((bonusMode == "boost"))
				{
					// Ignore hit
				}
				else
				{
			        if ((bonusMode == "space")||(bonusMode == "strato"))
				    {
						if (!(boostUpTimer > 0))
                            this.stayUpTimer = 0.3f;
						cam.shakeTimer = 2.0f;
				    }
					else
						takeHit();
				}
			}
		}
	}
	
    /// <summary>
    /// Ends the run through doGameOver.
    /// </summary>
    public virtual void  takeHit()
	{
		print("TOOK HIT");
		doGameOver();
	}
	
    /// <summary>
    /// Resets the combo to 1 with a sound, but only when no bonus mode is active and no storm is
    /// running. Bonus modes and storms therefore keep the combo.
    /// </summary>
    public virtual void  reportBonusOut()
	{
		if (bonusMode == "none" && (stormTimer <= 0.0f))
		{
			
			this.combo = 1;
			
			SoundManager.self.playSoundPitch("ComboReset", 1);
		}
        
print("OUT BITCHES!");
	}	
	
	public float staticTimer;
	
	float angRX;
	float angRZ;
	
	float fAngRX;
	float fAngRZ;
	
	float del;
	
	float v2rot;
	float vrot;
	
	StarBurst sbs;
	StarBurst burstMove;
	int indx;
	
	/// <summary>
	/// While above 0, the plane climbs and obstacles are ignored.
	/// </summary>
	public float boostUpTimer;
	/// <summary>
	/// Seconds the plane is held at altitude after the climb, before the descent starts.
	/// </summary>
	public float stayUpTimer;
	
	/// <summary>
	/// The companion model from pickup types 1 and 2. FixedUpdate updates it, and it is destroyed
	/// when the hold ends.
	/// </summary>
	GameObject unicorn;
	
	// horay wherever optimization
	GameObject tempObject;
	GameObject tempObject2;
	GameObject tempObject3;
	
	Vector3 tempVector;
	Vector3 tempVector2;
	Vector3 tempVector3;
	
	Quaternion tempQ;
	Color tempColor;
	
	Vector3 workPos;
	float phsA;
	float mlt;
	int e;
	
	float hspeed;
	
	UnicornScript unicornScript;
	BonusScript bs;
	
	MeshFilter mf;
	
	
	GameObject sburst;
	float sndLim = 1f;
	int burstLimited;
}
