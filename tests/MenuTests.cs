/*
 * Tests the boot sequence, the title screen and its two panels. The loader scene runs for about
 * five seconds before the planet opens on the title. The options panel pauses time while open and
 * writes each cycled value to PlayerPrefs and the sound manager. The trophy panel lists stored
 * trophies and, while open, stops a title tap from reaching the map.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void BootFliesTheLoaderForAboutFiveSecondsThenOpensThePlanetOnTheTitle()
	{
		Play.Run("wait 4.5");
		Assert.Equal("loader", Application.loadedLevelName);
		string output = Play.More("wait 1");
		Assert.Contains("SCENE planet", output);
		Assert.Equal("title", PlanetScript.self.mode);
		// Boot stores showtitle as 0.
		Assert.Equal(0, PlayerPrefs.GetInt("showtitle"));
	}

	[Fact]
	public void TitleChangesCreditsEveryThreeSecondsAndATapInTheMiddleBandOpensTheMap()
	{
		string output = Play.Run(Play.ToTitle);
		Assert.Contains("SOUND trMenu", output);
		string first = PlanetScript.self.titleScript.creditsClick.str;
		Play.More("wait 3");
		Assert.NotEqual(first, PlanetScript.self.titleScript.creditsClick.str);
		// A tap near the top edge, outside the middle band, plays no confirm sound and leaves the
		// title up.
		Assert.DoesNotContain("auMenuConfirm", Play.More("tap 960 60"));
		Assert.Equal("title", PlanetScript.self.mode);
		Assert.Contains("SOUND auMenuConfirm", Play.More("tap 960 600"));
		Assert.Equal("level", PlanetScript.self.mode);
	}

	[Fact]
	public void OptionsCycleTheirValuesSaveThemApplyVolumesAndRestoreTheTimeScale()
	{
		Play.Run(Play.ToTitle + "\ntap 1782 135\nwait 0.5");
		Assert.True(OptionsScript.open);
		Assert.Equal(0f, Time.timeScale);
		// From the title the panel leaves out the in-level CALIBRATE and back-to-map entries.
		Assert.DoesNotContain("CALIBRATE", Play.Screen());
		Assert.DoesNotContain("guiBackToMap", Play.Screen());
		// tilt MEDIUM -> HIGH -> LOW, flip NO -> YES, sound HIGH -> OFF, music HIGH -> OFF -> LOW
		Play.More("tap 1500 400\ntap 1500 400\ntap 1500 550\ntap 1500 700\ntap 1500 850\ntap 1500 850");
		string screen = Play.Screen();
		Assert.Contains("smallLeft \"LOW\"", screen);
		Assert.Contains("smallLeft \"YES\"", screen);
		Assert.Contains("smallLeft \"OFF\"", screen);
		Assert.Equal(0, PlayerPrefs.GetInt("tiltValue"));
		Assert.Equal(1, PlayerPrefs.GetInt("invertValue"));
		Assert.Equal(0, PlayerPrefs.GetInt("soundValue"));
		// Stored levels run 0 to 3 and the volume is level / 3: music at 1 gives 1/3, sound at 0
		// gives 0.
		Assert.Equal(1, PlayerPrefs.GetInt("musicValue"));
		Assert.Equal(0f, SoundManager.self.soundVolume);
		Assert.Equal(1f / 3f, SoundManager.self.musicVolume, 3);
		// the playing track takes the music volume at once, as a newly started one would
		Assert.Equal(SoundManager.self.musicVolume, SoundManager.self.ctrack.volume);
		// Closing the panel sets timeScale back to 1.
		Play.More("tap 1686 1170");
		Assert.False(OptionsScript.open);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void TheTitleTrophyButtonShowsEachStoredTrophyWithItsIcon()
	{
		// The stored keys tr1 and tr2 are the trophies the panel should list.
		Play.Run(Play.ToTitle + "\ntap 1782 1140\nwait 0.5", ("tr1", 1), ("tr2", 1));
		Assert.True(TrophyScript.open);
		string screen = Play.Screen();
		Assert.Contains("guiStar1", screen);
		Assert.Contains("guiStar2", screen);
		Assert.DoesNotContain("guiStar3", screen);
		// The logo is not drawn while the panel is open.
		Assert.DoesNotContain("guiLogo", screen);
	}

	[Fact]
	public void TheOpenTrophyPanelKeepsTheTitleFromOpeningTheMapUntilItCloses()
	{
		Play.Run(Play.ToTitle + "\ntap 1782 1140\nwait 0.5\ntap 960 600\nwait 1.5");
		Assert.Equal("title", PlanetScript.self.mode);
		// The panel's close button at 1811,94 must be tapped before the map tap takes effect.
		Play.More("tap 1811 94\ntap 960 600\nwait 1.5");
		Assert.False(TrophyScript.open);
		Assert.False(OptionsScript.open);
		Assert.Equal("level", PlanetScript.self.mode);
	}
}
