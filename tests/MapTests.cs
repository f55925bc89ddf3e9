/*
 * Tests the planet map: swiping between the five areas, the buttons round the edge, hiding markers
 * behind the globe, and the difficulty screen that follows a tap on an area. Play.Run starts a
 * fresh session; its tuples preset stored values such as area and difficulty lock keys and the
 * tutorial flag before the script runs. Selected reads the static menuSelectedLevelScript, the
 * area the map currently faces.
 */
using UnityEngine;
using Xunit;

public class MapTests
{
	static LevelScript Selected => PlanetScript.menuSelectedLevelScript;

	[Fact]
	public void SwipesStepThroughTheAreasWrappingBothWaysAndALockedAreaRefusesATap()
	{
		// One leftward swipe from the starting area wraps round to the last area, MAGMA MINES.
		string output = Play.Run(Play.ToMap + "\ndrag 1200 600 700 600\nwait 1");
		Assert.Contains("SOUND auMenuSwipe", output);
		Assert.Equal("MAGMA MINES", Selected.levelName);
		Assert.Contains("\"LOCKED / GET SILVER ON MEDIUM / IN CAPITAL CITY\"", Play.Screen());
		// Tapping a locked area keeps the map in level mode instead of opening the difficulty
		// screen.
		Play.More("tap 960 600\nwait 0.5");
		Assert.Equal("level", PlanetScript.self.mode);
		// Two rightward swipes pass back through the starting area to SAPPHIRE COAST on its other
		// side.
		Play.More("drag 700 600 1200 600\nwait 0.5\ndrag 700 600 1200 600\nwait 1");
		Assert.Equal("SAPPHIRE COAST", Selected.levelName);
		Assert.DoesNotContain("LOCKED", Play.Screen());
		Assert.Contains("title SAPPHIRE COAST", Play.Screen());
		// An open area moves to select mode and hands its name to levelInfo.
		Play.More("tap 960 600");
		Assert.Equal("select", PlanetScript.self.mode);
		Assert.Equal("SAPPHIRE COAST", PlanetScript.self.levelInfo.lsName);
	}

	[Fact]
	public void MapButtonsGoBackToTheTitleOpenPlaneSelectTheDashboardAndTheFacebookAddress()
	{
		Assert.Contains("ONLINE dashboard: achievements", Play.Run(Play.ToMap + "\ntap 367 134"));
		// The top-right button opens the public social page.
		Assert.Contains("OPEN URL http://www.facebook.com/", Play.More("tap 1560 134"));
		Assert.Equal("level", PlanetScript.self.mode);
		Play.More("tap 367 1170\nwait 1");
		Assert.Equal("plane", PlanetScript.self.mode);
		// The bottom-right button takes two taps, a second apart, to come back out to the title.
		Play.More("tap 1686 1170\nwait 1\ntap 1686 1170");
		Assert.Equal("title", PlanetScript.self.mode);
	}

	[Fact]
	public void MarkersBehindTheGlobeAreHidden()
	{
		Play.Run(Play.ToMap + "\nwait 1", ("lockarea_FABLE FOREST", 1), ("lockarea_CAPITAL CITY", 1), ("lockarea_MAGMA MINES", 1));
		// Of five areas 72 degrees apart, the two furthest round the back are behind the globe.
		Assert.Equal(3, Play.Screen().Split("levelAvailableGUI").Length - 1);
		Assert.True(((LevelScript)PlanetScript.self.levelList[2]).obscured);
	}

	[Fact]
	public void TheDifficultyScreenOffersTheTutorialFirstAndSkipStoresItAndShowsThePicker()
	{
		// With no stored tutorial flag, the difficulty screen first offers the tutorial.
		Play.Run(Play.ToMap + "\ntap 960 600\nwait 1.5");
		Assert.Contains("CARE FOR A QUICK TUTORIAL?", Play.Screen());
		// Skip stores tutorial = 1, so the offer is not shown again.
		Play.More("tap 700 855\nwait 2");
		Assert.Equal(1, PlayerPrefs.GetInt("tutorial"));
		string screen = Play.Screen();
		Assert.Contains("BUTTON 960,300 (760x208) guiEasy", screen);
		Assert.Contains("guiMedalNone", screen);
		Assert.Contains("guiLocked \"Locked - Get Silver / on Easy\"", screen);
		Play.More("tap 1686 1170\nwait 0.5");
		Assert.Equal("level", PlanetScript.self.mode);
	}

	[Fact]
	public void LockedDifficultyButtonsStartNothingAndEasyStarts()
	{
		// With the tutorial already stored, the picker shows at once; with no lock keys only easy
		// is open, so the three lower buttons load nothing.
		string output = Play.Run(Play.ToMap + "\ntap 960 600\nwait 2.5\ntap 960 525\ntap 960 750\ntap 960 975\nwait 1", ("tutorial", 1));
		Assert.DoesNotContain("SCENE canyon", output);
		Assert.Contains("SCENE canyon", Play.More("tap 960 300\nwait 1"));
		Assert.Equal(1, PlanetScript.currentDifficulty);
	}

	[Fact]
	public void ADifficultyButtonShowsTheLoadingScreenAndLoadsTheAreaAtThatDifficulty()
	{
		// The key lock_SAPPHIRE COAST_2 opens medium there, which is the button at height 525.
		string output = Play.Run(Play.ToMap + "\ndrag 700 600 1200 600\nwait 1\ntap 960 600\nwait 2\ntap 960 525", ("tutorial", 1), ("lock_SAPPHIRE COAST_2", 1));
		Assert.Contains("smallCenter \"LOADING...", Play.Screen());
		Assert.Contains("SOUND auMenuStart", output);
		Assert.Contains("SCENE sapphire", output);
		Assert.Equal(2, PlanetScript.currentDifficulty);
		Assert.Equal("SAPPHIRE COAST", PlanetScript.currentLevelScript.levelName);
	}
}
