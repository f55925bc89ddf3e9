/*
 * Tests the plane select screen reached from the map. Swipes step through the planes; an open
 * plane can be selected, which writes planetype, and a locked plane shows its unlock note with no
 * select button. The stored type then decides which plane a level builds.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlaneSelectTests
{
	[Fact]
	public void SwipingShowsEachPlaneLockedOnesWithTheirNoteAndSelectStoresAnOpenOne()
	{
		Play.Run(Play.ToMap + "\ntap 367 1170\nwait 1.5\ndrag 1200 600 700 600\nwait 0.5");
		Assert.Contains("mediumCenter \"GLIDER\"", Play.Screen());
		// The select button at 960,926 stores GLIDER as planetype 2.
		Play.More("tap 960 926\nwait 0.5");
		Assert.Equal(2, PlayerPrefs.GetInt("planetype"));
		Assert.Contains("smallCenter \"SELECTED\"", Play.Screen());
		Play.More("drag 1200 600 700 600\nwait 0.5");
		string screen = Play.Screen();
		Assert.Contains("\"LOCKED / GET SILVER ON HARD IN SAPPHIRE COAST\"", screen);
		Assert.Contains("guiLock", screen);
		Assert.DoesNotContain("planeSelectGUI", screen);
		Play.More("drag 700 600 1200 600\nwait 0.5\ndrag 700 600 1200 600\nwait 0.5\ndrag 700 600 1200 600\nwait 0.5");
		Assert.Contains("mediumCenter \"DRAGON\"", Play.Screen());
		Play.More("tap 1686 1170\nwait 0.5");
		Assert.Equal("level", PlanetScript.self.mode);
		// the level builds the selected plane
		Assert.Contains("PLANE TYPE2", Play.More("tap 960 600\nwait 2\ntap 700 855\nwait 2\ntap 960 300\nwait 1"));
		Assert.Equal("plane2", PlaneScript.self.selfMesh2.transform.Cast<Transform>().Single().name);
	}

	[Fact]
	public void APlaneLockKeyOpensThatPlane()
	{
		// The key planelock7 opens the plane one rightward swipe away, which can then be selected.
		Play.Run(Play.ToMap + "\ntap 367 1170\nwait 1.5\ndrag 700 600 1200 600\nwait 0.5\ntap 960 926", ("planelock7", 1));
		Assert.Equal(7, PlayerPrefs.GetInt("planetype"));
	}
}
