/*
 * Tests game rules directly on PlanetScript, PlaneScript and TrophyScript. It checks how bonus
 * modes shield the combo and the run, what awardMedal unlocks for each medal, the thresholds for
 * trophies, and the achievement counters that add up across calls. Where a fact counts messages it
 * first resets the static messageQueue.
 */
using System.Collections;
using UnityEngine;
using Xunit;

public class RuleTests
{
	static PlaneScript Plane => PlaneScript.self;

	[Fact]
	public void AMissedStarKeepsTheComboInABonusModeAndObstaclesAreIgnoredInABoostOrClimb()
	{
		Play.ToLevel(0, 1, Play.Launch + "\nwait 3");
		Plane.combo = 7;
		Plane.bonusMode = "boost";
		Play.MissedStar();
		Play.Obstacle(1);
		Play.More("wait 1");
		Assert.Equal(7, Plane.combo);
		Assert.False(Plane.gameOver);

		// In a climb's hold an obstacle only cuts the hold short.
		Plane.bonusMode = "strato";
		Plane.stayUpTimer = 10f;
		Play.Obstacle(2);
		Play.More("wait 0.5");
		Assert.False(Plane.gameOver);
		// The obstacle cuts the hold from 10 seconds to almost nothing, but the run goes on.
		Assert.True(Plane.stayUpTimer <= 0.3f);
	}

	[Fact]
	public void AwardMedalUnlocksOnlyOnAnImprovedMedalAndEachUnlockHasItsCondition()
	{
		Play.Run(Play.ToMap);
		// Index 3 is CAPITAL CITY; with medium set, awardMedal(2) is silver on medium there.
		LevelScript capital = (LevelScript)PlanetScript.self.levelList[3];
		PlanetScript.currentLevelScript = capital;
		PlanetScript.messageQueue = new ArrayList();
		PlanetScript.currentDifficulty = 2;
		PlanetScript.awardMedal(2);
		// Silver on medium opens MAGMA MINES and hard in CAPITAL CITY, one message each, but not
		// plane 5.
		Assert.Equal(1, PlayerPrefs.GetInt("lockarea_MAGMA MINES"));
		Assert.Equal(1, PlayerPrefs.GetInt("lock_CAPITAL CITY_3"));
		Assert.Equal(0, PlayerPrefs.GetInt("planelock5"));
		Assert.Equal(2, PlanetScript.messageQueue.Count);
		// the same medal again changes nothing; gold on medium then opens plane 5
		PlanetScript.awardMedal(2);
		Assert.Equal(2, PlanetScript.messageQueue.Count);
		// Gold on medium beats silver, so it adds one message and opens plane 5.
		PlanetScript.awardMedal(3);
		Assert.Equal(1, PlayerPrefs.GetInt("planelock5"));
		Assert.Equal(3, PlanetScript.messageQueue.Count);
		Assert.Equal(3, PlayerPrefs.GetInt("medal_CAPITAL CITY2"));
	}

	[Fact]
	public void TrophiesNeedMoreThanTheirThresholdAndAreWrittenOnce()
	{
		// Clears all stored values so no trophy counts as written before the first call.
		PlayerPrefs.DeleteAll();
		// Each call returns the indexes it newly wrote; equal to a threshold writes nothing, and
		// once all six are written nothing more is returned.
		Assert.Empty(TrophyScript.writeTrophy(100, 100));
		Assert.Equal(new ArrayList { 0, 1, 3 }, TrophyScript.writeTrophy(501, 101));
		Assert.Equal(new ArrayList { 2, 4, 5 }, TrophyScript.writeTrophy(1501, 1501));
		Assert.Empty(TrophyScript.writeTrophy(5000, 5000));
	}

	[Fact]
	public void AchievementCountersAddUpOverRunsAndTheTrophyMessageQueuesOnce()
	{
		Play.Run(Play.ToMap);
		PlanetScript.messageQueue = new ArrayList();
		// The first run's totals stay under every target, so nothing is queued yet.
		PlanetScript.checkAcheivements(0, 60f, 1, 6, 0, 0, 0, 2);
		Assert.Empty(PlanetScript.messageQueue);
		PlanetScript.checkAcheivements(0, 50f, 1, 4, 0, 0, 0, 1);
		// 110 miles, 10 unicorns, 3 bomb hits in all
		Assert.Equal(3, PlanetScript.messageQueue.Count);
		Assert.Equal(new[] { 1390592, 1390422, 1390452 }, OpenFeintManager.openFeint.achievements.ToArray());
		// Only the third argument counts here, and 20 of it reaches the STARRY EYED goal.
		PlanetScript.checkAcheivements(0, 1f, 20, 0, 0, 0, 0, 0);
		Assert.Equal(4, PlanetScript.messageQueue.Count);
		Assert.Contains("STARRY EYED", ((Message)PlanetScript.messageQueue[3]).str);
	}
}
