/*
 * Tests in-level play through the Play driver. Each fact loads an area at a difficulty with
 * Play.ToLevel and launches the plane. It then mixes scripted taps, tilts and waits with direct
 * writes to the PlaneScript and TerrainScroll singletons, and checks the logged sounds, scenes and
 * screen text. Several facts set bonusMode to "boost" with no boost time left, so obstacles are
 * passed and no crash ends the run while they wait. WaitUntil polls in tenth-second steps for
 * states whose end time isn't fixed.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests
{
	/// <summary>
	/// Read through the static self on every access, so each fact sees the instance the last
	/// ToLevel built rather than one cached earlier.
	/// </summary>
	static PlaneScript Plane => PlaneScript.self;

	static TerrainScroll Terrain => TerrainScroll.self;

	[Fact]
	public void TheStartScreenShowsTargetsScaledByDifficultyAndATapBelowTheTopBandLaunches()
	{
		// Area 0 at difficulty 3; the leaderboard opened below is the one named canyon_hard.
		string output = Play.ToLevel(0, 3);
		Assert.Contains("SCENE canyon", output);
		string screen = Play.Screen();
		// The three medal targets for this difficulty are drawn as text on the start screen.
		Assert.Contains("mediumCenter \"750\"", screen);
		Assert.Contains("mediumCenter \"2250\"", screen);
		Assert.Contains("mediumCenter \"3750\"", screen);
		// The top-left button opens the board for this area and difficulty while the plane is
		// still in its start pause.
		Assert.Contains("ONLINE dashboard: leaderboard canyon_hard", Play.More("tap 367 134"));
		Assert.True(Plane.startPause);
		// A tap at height 300 lies in the top band, so it must not launch; Play.Launch is a tap
		// further down.
		Assert.DoesNotContain("auLaunch", Play.More("tap 960 300"));
		Assert.Contains("SOUND auLaunch pitch 2", Play.More(Play.Launch));
		Assert.False(Plane.startPause);
	}

	[Fact]
	public void OptionsInALevelPauseItCalibrateTheTiltAndGoBackToTheMap()
	{
		// Launches, flies a second, then taps the options button and waits half a second for the
		// panel to open.
		Play.ToLevel(0, 1, Play.Launch + "\nwait 1\ntap 1782 135\nwait 0.5");
		Assert.Equal(0f, Time.timeScale);
		Assert.Contains("BUTTON 1500,900 (600x128) smallLeft \"CALIBRATE\"", Play.Screen());
		Assert.Contains("guiBackToMap", Play.Screen());
		// Calibrate writes -9999 into sxoffset and relabels its button DONE, so the value must
		// differ before the tap.
		Assert.NotEqual(-9999f, Plane.sxoffset);
		Play.More("tap 1500 900");
		Assert.Contains("smallLeft \"DONE\"", Play.Screen());
		Assert.Equal(-9999f, Plane.sxoffset);
		// The back-to-map button reloads the planet scene; the pause must be lifted there, and the
		// map opens in level mode.
		Assert.Contains("SCENE planet", Play.More("tap 367 1170\nwait 1"));
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("level", PlanetScript.self.mode);
	}

	[Fact]
	public void TiltSteersThePlaneWithinItsBoundsMilesGrowAndTheHudShowsScoreAndCombo()
	{
		// A sideways tilt held for three seconds is long enough to drive the plane all the way to
		// one side.
		Play.ToLevel(1, 1, "tilt 0 0 -1\n" + Play.Launch + "\ntilt 0 -1 -0.3\nwait 3");
		// A negative y tilt moves the plane to +6 and a positive one to -6, the limits it is held
		// between.
		Assert.Equal(6f, Plane.planePos.x, 2);
		Play.More("tilt 0 1 -0.3\nwait 3");
		Assert.Equal(-6f, Plane.planePos.x, 2);
		Assert.InRange(Plane.transform.position.y, 1f, 5f);
		// The run must have covered some miles, or the speed check below would not test the miles
		// term; at 10 miles it expects 6.5 + 0.8 = 7.3.
		Assert.True(Plane.miles > 0.5f);
		// difficulty 1, speedInc 1: 4 + 1.5 + 1 + miles * 4 * 0.02
		Assert.Equal(6.5f + Plane.miles * 0.08f, Plane.speed, 2);
		string screen = Play.Screen();
		Assert.Contains("mediumLeft \"" + Plane.score + "\"", screen);
		Assert.Contains("mediumLeft \"" + Plane.combo + "\"", screen);
	}

	[Fact]
	public void TerrainPiecesComeFromThePoolsAndGoBackBehindThePlane()
	{
		Play.ToLevel(0, 1, Play.Launch);
		// boost mode with no boost time left: normal speed, obstacles ignored
		Plane.bonusMode = "boost";
		Play.More("wait 5");
		Assert.NotEmpty(Terrain.objectsActive);
		// a woken piece with star placements hands out a pick-up from the bonus pools
		int bonuses = Terrain.bonusesActive.Count;
		// Zone 1, type 1, version 1 is a piece that carries star placements, so waking it takes
		// one pick-up from a bonus pool.
		Terrain.AddObject(1, 1, 1);
		Assert.Equal(bonuses + 1, Terrain.bonusesActive.Count);
		ObjectScript piece = (ObjectScript)Terrain.objectsActive[0];
		ArrayList pool = (ArrayList)Terrain.objectsCacheHash[piece.cacheName];
		// While a piece is active it is out of its pool, so nothing can hand it out twice.
		Assert.DoesNotContain(piece, pool.Cast<object>());
		// Six more seconds carry the piece behind the plane, where the scroller deactivates it and
		// returns it to its pool.
		Play.More("wait 6");
		Assert.Contains(piece, pool.Cast<object>());
		Assert.False(piece.gameObject.active);
		// far into a run every obstacle type keeps coming
		Plane.miles = 100f;
		HashSet<string> types = new HashSet<string>();
		bonuses = Terrain.bonusesActive.Count;
		for (int i = 0; i < 40; i++)
		{
			// Each roll picks a type, and placing appends the piece to objectsActive; its type is
			// the middle field of the cache name, for example "3" in objectCache3_3_1.
			Terrain.rollDiceForObject();
			Terrain.placeObject();
			ObjectScript placed = (ObjectScript)Terrain.objectsActive[Terrain.objectsActive.Count - 1];
			types.Add(placed.cacheName.Split('_')[1]);
			// Returns the piece and any bonuses above the saved count, so forty placements don't
			// pile up in the level.
			Play.PutBack(placed, bonuses);
		}
		// Forty draws must cover every one of maxObjects types.
		Assert.Equal(Terrain.maxObjects, types.Count);
	}

	[Fact]
	public void StarsInARowRaiseTheComboAndAMissedStarResetsIt()
	{
		Play.ToLevel(0, 1, Play.Launch + "\nwait 3");
		int combo = Plane.combo;
		int score = Plane.score;
		Play.Pick("star");
		Play.Pick("star");
		Assert.Equal(combo + 2, Plane.combo);
		// Each star scores ten times the combo it was taken at: from combo 1 that is 10 + 20 = 30,
		// ending at combo 3.
		Assert.Equal(score + 10 * combo + 10 * (combo + 1), Plane.score);
		Play.MissedStar();
		Assert.Contains("SOUND auComboReset", Play.More("wait 1"));
		// A missed star drops the combo back to 1 and plays auComboReset within the next second.
		Assert.Equal(1, Plane.combo);
	}

	/// <summary>
	/// Tests compare this mesh by reference with the meshTail fields to tell which bonus set the
	/// trail.
	/// </summary>
	static Mesh Trail() => Plane.tailMesh.GetComponent<MeshFilter>().mesh;

	/// <summary>Runs frames until the condition holds; false when it never did in that time.</summary>
	static bool WaitUntil(System.Func<bool> condition, float seconds)
	{
		// Checks the condition before each step and stops once the time is used up; the return
		// checks it once more, so a state reached on the last step still counts.
		for (float t = 0f; t < seconds && !condition(); t += 0.1f)
		{
			Play.More("wait 0.1");
		}
		return condition();
	}

	[Fact]
	public void AMegastarScoresAHundredTimesTheComboAndABoostDoublesTheSpeedForItsTime()
	{
		Play.ToLevel(0, 2, Play.Launch + "\nwait 1");
		// At combo 5 a megastar is worth 100 × 5 = 500 and raises the combo to 6.
		Plane.combo = 5;
		int score = Plane.score;
		Assert.Contains("SOUND auMegastar", Play.Pick("superstar"));
		Assert.Equal(score + 500, Plane.score);
		Assert.Equal(6, Plane.combo);
		Assert.Same(Plane.meshTail5, Trail());
		// Joins the wait's output with the screen, so the banner is found in either.
		Assert.Contains("guiMegastar", Play.More("wait 0.5") + Play.Screen());

		Assert.Contains("SOUND auBoost", Play.Pick("boost"));
		Assert.Equal("boost", Plane.bonusMode);
		Assert.Same(Plane.meshTail3, Trail());
		Play.More("wait 0.5");
		// difficulty 2: (4 + 3 + 1 + miles * 3 * 0.02) doubled
		Assert.Equal(2f * (8f + Plane.miles * 0.06f), Plane.speed, 2);
		Play.More("wait 3");
		Assert.Contains("guiBoost", Play.Screen());
		// The boost ends on its own within six seconds; gameOver stays false because obstacles
		// were passed during it.
		Assert.True(WaitUntil(() => Plane.bonusMode == "none", 6f));
		Assert.False(Plane.gameOver);
	}

	[Fact]
	public void AStormDarkensTheSkySendsStarBurstsAndEndsAfterFifteenSeconds()
	{
		Play.ToLevel(0, 1, Play.Launch + "\nwait 1");
		Play.Pick("storm");
		// boost mode with no boost time left lets the plane pass every obstacle
		Plane.bonusMode = "boost";
		Play.More("wait 1.5");
		Assert.True(Plane.stormSky.renderer.enabled);
		Play.More("wait 4");
		Assert.Contains("StarBurst", Play.Screen());
		// 1.5 + 4 + 9.5 = 15 seconds since the pick-up, by which time stormTimer is spent and the
		// dark sky is hidden again.
		Play.More("wait 9.5");
		Assert.Equal(0f, Plane.stormTimer);
		Assert.False(Plane.stormSky.renderer.enabled);
	}

	[Fact]
	public void AUnicornClimbsToStratoAndAShuttleToSpace()
	{
		Play.ToLevel(0, 2, Play.Launch + "\nwait 1");
		// Both climbs play auSpace; they differ in the height they hold and in their trail.
		Assert.Contains("SOUND auSpace", Play.Pick("strato"));
		Assert.Equal("strato", Plane.bonusMode);
		Assert.Same(Plane.meshTail2, Trail());
		Play.More("wait 1");
		Assert.Contains("guiUnicorn", Play.Screen());
		Play.More("wait 2");
		// During the unicorn's hold the flying height rises from 2 to 40 and comes back to 2 when
		// the mode ends.
		Assert.Equal(40f, Plane.zeroHeight);
		Assert.True(WaitUntil(() => Plane.bonusMode == "none", 20f));
		Assert.Equal(2f, Plane.zeroHeight);

		Assert.Contains("SOUND auSpace", Play.Pick("space"));
		Assert.Equal("space", Plane.bonusMode);
		Play.More("wait 4");
		// Space lifts the height to 90 and shows the space sky and the planet.
		Assert.Equal(90f, Plane.zeroHeight);
		Assert.True(Plane.spaceSky.renderer.enabled && Plane.gamePlanet.renderer.enabled);
		Assert.True(WaitUntil(() => Plane.bonusMode == "none", 30f));
	}

	[Fact]
	public void ABombIsHeldUntilATapAndAHitScoresFiveHundredAndScattersStars()
	{
		Play.ToLevel(0, 1, Play.Launch + "\nwait 1");
		Assert.Contains("SOUND auBomb", Play.Pick("bomb"));
		GameObject bomb = Plane.bombInstance;
		// A picked bomb is held, not dropped, until the player taps.
		Assert.True(bomb.GetComponent<BombScript>().holding);
		Play.More("wait 1");
		Assert.Same(Plane.transform, bomb.transform.parent);
		// The target is set 5 units ahead of the plane on its line, at height 2, so the released
		// bomb reaches it.
		ObjectScript target = Terrain.AddObject(1, 1, 1);
		target.transform.position = new Vector3(0f, 2f, Plane.transform.position.z + 5f);
		int score = Plane.score;
		// A tap in the middle of the screen drops the bomb; the hit sounds within 0.3 seconds.
		Assert.Contains("SOUND auBombHit", Play.More("tap 960 600\nwait 0.3"));
		Assert.True(target.blownUp);
		// The hit scatters five stars marked staticAttract, so they are pulled to the plane.
		Assert.Equal(5, Terrain.bonusesActive.Cast<BonusScript>().Count(b => b.staticAttract));
		Assert.True(Plane.score >= score + 500);
		Assert.Equal(1, Plane.ach_bombhits);
		// Unity's == counts a destroyed object as null, so this proves the bomb was destroyed
		// after the hit.
		Assert.True(bomb == null);
	}

	[Fact]
	public void AMagnetFromTheBonusHolderPullsStarsIn()
	{
		Play.ToLevel(0, 1, Play.Launch + "\nwait 1");
		// The magnet is made half a unit ahead of the plane, so it is picked up on the next frame
		// and sets static mode.
		GameObject magnet = (GameObject)Object.Instantiate(BonusHolder.self.pfStatic, Plane.transform.position + new Vector3(0f, 0f, 0.5f), Quaternion.identity);
		Assert.Contains("SOUND auMagnet", Play.More("wait 0.1"));
		Assert.Equal("static", Plane.bonusMode);
		Assert.Same(Plane.meshTail4, Trail());
		BonusScript star = Terrain.AddBonus("star");
		// The 3-4-5 offset puts the star 5 off the plane's line; the Vector2 casts below drop z,
		// so only that offset is measured.
		star.transform.position = Plane.transform.position + new Vector3(4f, 3f, 10f);
		Play.More("wait 0.1");
		Assert.True(star.staticAttract);
		Vector2 before = star.transform.position - Plane.transform.position;
		Play.More("wait 0.2");
		Vector2 after = star.transform.position - Plane.transform.position;
		Assert.True(after.magnitude < before.magnitude * 0.9f);

		// picked up, back in its pool and handed out again, it is pulled in afresh from where it is put
		Assert.True(WaitUntil(() => !Terrain.bonusesActive.Contains(star), 3f));
		// Hands out stars, putting each back, until the pool returns this same object.
		for (BonusScript other = Terrain.AddBonus("star"); other != star; other = Terrain.AddBonus("star"))
		{
			Terrain.RemoveBonus(other);
		}
		star.transform.position = Plane.transform.position + new Vector3(4f, 3f, 10f);
		// 0.06 seconds is a few frames, so a pull that carried over from the last use would have
		// closed most of the gap.
		Play.More("wait 0.06");
		after = star.transform.position - Plane.transform.position;
		// put 5 off the plane's line, the first frames' pull takes only a little of that
		Assert.True(after.magnitude > 5f * 0.9f);
	}
}
