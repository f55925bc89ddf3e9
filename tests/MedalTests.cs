using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class MedalTests
{
	[Fact]
	public void CheckMedalAwardsByThresholdsTimesHalfTheDifficultyAndQueuesTheUnlock()
	{
		PlayerPrefs.DeleteAll();
		GameObject scene = new GameObject("planet");
		scene.active = false;
		PlanetScript.self = scene.AddComponent<PlanetScript>();
		LevelScript level = scene.AddComponent<LevelScript>();
		level.levelName = "CANYON TOWN";
		level.bronzeAt = 100;
		level.silverAt = 200;
		level.goldAt = 300;
		new GameObject("online").AddComponent<OpenFeintManager>();
		PlanetScript.currentLevelScript = level;
		PlanetScript.currentDifficulty = 3;

		// Difficulty 3 scales the thresholds by 1.5: bronze 150, silver 300, gold 450.
		Assert.Equal(2, PlanetScript.checkMedal(320, 10f, 1, 0, 0, 0, 0, 0));
		Assert.Equal(320, PlayerPrefs.GetInt("hs_CANYON TOWN3"));
		Assert.Equal(2, PlayerPrefs.GetInt("medal_CANYON TOWN3"));
		Message unlock = (Message)PlanetScript.messageQueue[0];
		Assert.Contains("CANYON TOWN INSANE UNLOCKED!", unlock.str);
		Assert.Equal(1, PlayerPrefs.GetInt("lock_CANYON TOWN_4"));
	}
}
