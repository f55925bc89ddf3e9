/*
 * Runs the tutorial from the difficulty screen's offer to the end. It steps through the timed
 * texts and waits at step 2 until five stars in a row reach a combo of six. Obstacles then come,
 * and the tutorial returns to the map. The stored tutorial flag reads 0 while it runs and 1 once
 * the map is back.
 */
using UnityEngine;
using Xunit;

public class TutorialTests
{
	static PlaneGUIScript Gui => PlaneScript.self.planeGUI;

	[Fact]
	public void TheTutorialStepsThroughItsTextsWaitsForAComboOfSixGivesObstaclesThenReturnsToTheMap()
	{
		Assert.Contains("SCENE tutorial", Play.Run(Play.ToMap + "\ntap 960 600\nwait 1.5\ntilt 0 0 -1\ntap 1210 855\nwait 2"));
		Assert.Equal(1, PlanetScript.currentDifficulty);
		Assert.Contains("WELCOME TO THE TUTORIAL.", Play.Screen());
		Play.More("tap 960 800\ntilt 0 -1 -0.3\nwait 2.5");
		Assert.Contains("THIS IS YOUR PLANE", Play.Screen());
		Play.More("wait 7");
		Assert.Contains("YOU CAN ADJUST SENSITIVITY", Play.Screen());
		Play.More("wait 7");
		Assert.Contains("COLLECT 5 STARS IN A ROW", Play.Screen());
		Play.More("wait 10");
		Assert.Equal(2, Gui.tutorialIndex);
		// Starting from combo 1, five stars lift the combo to 6, which moves the text on to step 3
		// and sets terrain tutorialMode 2.
		PlaneScript.self.combo = 1;
		for (int i = 0; i < 5; i++)
		{
			Play.Pick("star");
		}
		Assert.Equal(3, Gui.tutorialIndex);
		Assert.Equal(2, TerrainScroll.self.tutorialMode);
		Assert.Contains("GREAT JOB!", Play.Screen());
		Play.More("wait 13");
		// This is the pool zone 3, type 3, version 1, waking among the obstacles.
		Assert.Contains(TerrainScroll.self.objectsActive.ToArray(), o => ((ObjectScript)o).cacheName == "objectCache3_3_1");
		Play.More("wait 13");
		Assert.False(PlaneScript.self.gameOver);
		Assert.Contains("CONTRATULATIONS!", Play.Screen());
		Assert.Equal(0, PlayerPrefs.GetInt("tutorial"));
		Assert.Contains("SCENE planet", Play.More("wait 17"));
		Assert.Equal(1, PlayerPrefs.GetInt("tutorial"));
	}
}
