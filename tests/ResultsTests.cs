/*
 * Tests the end of a run. Crash builds a known score and flies into an obstacle. The facts then
 * check the stored medal and high score, the unlock message, the results count-up and its chime,
 * the leaderboard buttons, restart, and online posting signed in and out.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class ResultsTests
{
	static PlaneScript Plane => PlaneScript.self;

	/// <summary>From combo 1 takes three megastars (100, 200, 300), then flies into an obstacle.</summary>
	static string Crash()
	{
		Plane.combo = 1;
		for (int i = 0; i < 3; i++)
		{
			Play.Pick("superstar");
		}
		Play.Obstacle(1);
		return Play.More("wait 1");
	}

	[Fact]
	public void ACrashEndsTheRunAndTheResultsCountUpShowTheMedalAndTheUnlockThenTheChime()
	{
		Play.ToLevel(1, 1, Play.Launch + "\nwait 1");
		int stars = Plane.score;
		string crash = Crash();
		Assert.Contains("TOOK HIT", crash);
		Assert.Contains("SOUND auGameOver", crash);
		Assert.True(Plane.gameOver);
		Assert.True(Plane.cam.shakeTimer > 0f);
		int score = Plane.score;
		// Starting from combo 1, the three megastars are worth 100 + 200 + 300 = 600.
		Assert.Equal(stars + 600, score);
		// easy halves SAPPHIRE COAST's 500 / 1500 / 2500
		Assert.Equal(1, PlayerPrefs.GetInt("medal_SAPPHIRE COAST1"));
		Assert.Equal(score, PlayerPrefs.GetInt("hs_SAPPHIRE COAST1"));
		string screen = Play.Screen();
		Assert.Contains("FABLE FOREST UNLOCKED!", screen);
		Assert.Contains("iconAreaUnlockGUI", screen);
		// The medal chime waits until the unlock message has been tapped away.
		Assert.DoesNotContain("auMedalBronze", Play.More("wait 0.5"));
		Assert.Contains("SOUND auMedalBronze", Play.More("tap 960 600\nwait 0.5"));
		screen = Play.Screen();
		Assert.Contains("medalGUIbronze", screen);
		Assert.Contains("guiWonBronze", screen);
		// The score counts up, so the full number only shows after the two-second wait.
		Assert.DoesNotContain("largeLeft \"" + score + "\"", screen);
		Play.More("wait 2");
		screen = Play.Screen();
		Assert.Contains("largeLeft \"" + score + "\"", screen);
		Assert.Contains("smallLeft \"" + score + "\"", screen);

		Assert.Contains("SCENE planet", Play.More("tap 460 1180"));
		Assert.Contains("LOADING...", Play.Screen());
		Play.More("wait 2");
		// FABLE FOREST is the third area, index 2, and is now open on the map.
		Assert.False(((LevelScript)PlanetScript.self.levelList[2]).locked);
		Play.More("tap 960 600\nwait 2.5");
		Assert.Contains("guiMedalBronze", Play.Screen());
	}

	[Fact]
	public void TheScoreGoesToTheAreaAndDifficultysBoardThatBothLeaderboardButtonsOpen()
	{
		Play.ToLevel(1, 1, Play.Launch + "\nwait 1");
		Assert.Contains("ONLINE score " + (Plane.score + 600) + " to board sapphire_easy", Crash());
		// The results screen's top-left button and the same button after a restart both open the
		// board holding this one score.
		Assert.Contains("ONLINE dashboard: leaderboard sapphire_easy (1 scores)", Play.More("tap 960 600\nwait 3\ntap 367 134"));
		Assert.Contains("ONLINE dashboard: leaderboard sapphire_easy (1 scores)", Play.More("tap 1460 1180\nwait 1\ntap 367 134"));
	}

	[Fact]
	public void RestartStartsANewRunInPlace()
	{
		Play.ToLevel(0, 1, Play.Launch + "\nwait 1");
		Crash();
		// Restart stays in the same scene, so no SCENE line is logged.
		Assert.DoesNotContain("SCENE", Play.More("wait 3\ntap 1460 1180\nwait 1"));
		Assert.False(Plane.gameOver);
		Assert.True(Plane.startPause);
		Assert.Equal(0, Plane.score);
		Assert.Equal(1, Plane.combo);
		Assert.Contains("SOUND auLaunch", Play.More(Play.Launch));
		Assert.DoesNotContain("guiRestart", Play.Screen());
	}

	[Fact]
	public void ScoresAndReachedAchievementsGoOnlineWhileSignedInAndAreDroppedSignedOut()
	{
		Play.ToLevel(3, 2, Play.Launch + "\nwait 1", ("lockarea_FABLE FOREST", 1), ("lockarea_MAGMA MINES", 1));
		Crash();
		OpenFeintFacade online = OpenFeintManager.openFeint;
		// The facade records each posted score under its board name.
		Assert.Equal(new[] { Plane.score }, online.scores["capital_medium"]);
		Assert.Contains(1390542, online.achievements);

		// the two messages (HARD unlocked, all areas) tapped through, then RESTART signed out
		OpenFeintManager.openFeint = new OpenFeintFacade();
		Play.More("wait 1\ntap 960 600\nwait 0.5\ntap 960 600\nwait 3\ntap 1460 1180\nwait 1\n" + Play.Launch + "\nwait 1");
		string output = Crash();
		Assert.Contains("OPEN FEINT USER NOT LOGIN INIT", output);
		// A fresh facade is signed out, so nothing is recorded.
		Assert.Empty(OpenFeintManager.openFeint.scores);
		Assert.Empty(OpenFeintManager.openFeint.achievements);
	}
}
