/*
 * Checks the terrain piece pools. The first fact wakes every pool's piece in all five areas at
 * difficulty 4 and in the tutorial, and gathers the component types under each. It then requires
 * every BaseMover subclass and each listed behaviour to have been seen. The others check that a
 * pooled piece is laid out afresh on each wake, and that a forced run of long passes bounces
 * between its bounds. Boost mode is set throughout so that woken pieces never end the run.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class PieceTests
{
	/// <summary>Every pool's piece woken, updated for half a second and put back.</summary>
	static void RunEveryPiece(HashSet<Type> seen)
	{
		TerrainScroll ts = TerrainScroll.self;
		PlaneScript.self.bonusMode = "boost";
		// The keys are copied into an array first, so the loop works through a fixed list.
		foreach (string key in ts.objectsCacheHash.Keys.Cast<string>().ToArray())
		{
			Collect(WakeFromPool(key).transform, seen);
		}
		Play.More("wait 0.5");
		// Relies on removeObject taking the piece out of objectsActive; otherwise this loop would
		// never end.
		while (ts.objectsActive.Count > 0)
		{
			ts.removeObject((ObjectScript)ts.objectsActive[0]);
		}
		Play.More("wait 0.1");
	}

	static void Collect(Transform t, HashSet<Type> seen)
	{
		// Walks the piece's transform tree depth first, adding every component type found.
		seen.UnionWith(t.gameObject.Components.Select(c => c.GetType()));
		foreach (Transform child in t)
		{
			Collect(child, seen);
		}
	}

	[Fact]
	public void EveryMoverAndPieceBehaviourWakesUpdatesAndHibernatesInSomeArea()
	{
		HashSet<Type> seen = new HashSet<Type>();
		for (int area = 0; area < 5; area++)
		{
			Play.ToLevel(area, 4, Play.Launch);
			RunEveryPiece(seen);
		}
		// The tutorial scene is reached by taking the offer at 1210,855 on the difficulty screen.
		Play.Run(Play.ToMap + "\ntap 960 600\nwait 1.5\ntap 1210 855\nwait 2\n" + Play.Launch);
		RunEveryPiece(seen);
		// Every subclass of BaseMover in its assembly must have turned up in some pool.
		Type[] movers = typeof(BaseMover).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(BaseMover))).ToArray();
		Assert.Empty(movers.Except(seen));
		Type[] behaviours = { typeof(FanBlade), typeof(Train), typeof(Umbrella), typeof(ResortRotation), typeof(ThreePhaseRotation), typeof(ThreeRingStarTreeSwap), typeof(ThreeRingShifter), typeof(RockPassShuffle), typeof(PassringScript), typeof(FallStar), typeof(StarterRotator), typeof(ObstacleScript), typeof(StarPlaceChooseer), typeof(ObjectRendererProxy), typeof(f) };
		Assert.Empty(behaviours.Except(seen));
	}

	/// <summary>Wakes the next piece of the pool named "objectCache" + zone_type_version, as the
	/// scroller does.</summary>
	static ObjectScript WakeFromPool(string key)
	{
		// Strips the prefix and splits the rest, for example "objectCache3_3_1" gives 3, 3, 1 as
		// zone, type and version.
		int[] n = key.Substring("objectCache".Length).Split('_').Select(int.Parse).ToArray();
		return TerrainScroll.self.AddObject(n[0], n[1], n[2]);
	}

	/// <summary>Wakes the first piece in the pools that carries the mover.</summary>
	static ObjectScript Wake(Type mover)
	{
		TerrainScroll ts = TerrainScroll.self;
		// Keys are sorted so the same pool is chosen every time; each pool is expected to hold at
		// least one piece, since only its first entry is read.
		return WakeFromPool(ts.objectsCacheHash.Keys.Cast<string>().OrderBy(k => k).First(k => ((ObjectScript)((ArrayList)ts.objectsCacheHash[k])[0]).baseMover.GetType() == mover));
	}

	[Fact]
	public void APooledPieceIsLaidOutAfreshEachTimeItWakes()
	{
		Play.ToLevel(0, 4, Play.Launch);
		PlaneScript.self.bonusMode = "boost";
		int bonuses = TerrainScroll.self.bonusesActive.Count;
		// Thirty wakes give the random layout many chances to stray outside its range.
		for (int i = 0; i < 30; i++)
		{
			ObjectScript piece = Wake(typeof(BuffaloMover));
			BuffaloMover buffalo = (BuffaloMover)piece.baseMover;
			// the left edge of the cactus path lies within 3 + multi of its centre
			Assert.InRange(buffalo.cactus1.transform.localPosition.x, -3f - buffalo.multi, 0f);
			Play.PutBack(piece, bonuses);
			piece = Wake(typeof(FireMover));
			Assert.InRange(((FireMover)piece.baseMover).cactus1.transform.localPosition.x, -4f, 0f);
			Play.PutBack(piece, bonuses);
		}

		Play.ToLevel(2, 4, Play.Launch);
		PlaneScript.self.bonusMode = "boost";
		ObjectScript fallen = Wake(typeof(TempleMover));
		TempleMover temple = (TempleMover)fallen.baseMover;
		// the temple turns 25 degrees either way; its parts stand on it as built
		Assert.Equal(1f, Math.Abs(temple.f1.transform.localRotation.w), 4);
		temple.willfall = true;
		fallen.transform.position = PlaneScript.self.transform.position + new Vector3(0f, 0f, 14f);
		Play.More("wait 1");
		TerrainScroll.self.removeObject(fallen);
		ObjectScript again = null;
		// Wakes temples until this one comes back from its pool; any others woken on the way stay
		// active.
		while (again != fallen)
		{
			again = Wake(typeof(TempleMover));
		}
		Assert.Equal(1f, Math.Abs(temple.f1.transform.localRotation.w), 4);
		temple.willfall = true;
		fallen.transform.position = PlaneScript.self.transform.position + new Vector3(0f, 0f, 14f);
		Play.More("wait 0.1");
		// it starts to fall from upright again
		Assert.InRange(temple.f1.transform.rotation.eulerAngles.z, 330f, 360f);
	}

	[Fact]
	public void ALongPassRunPlacesAPassInEachOfItsSlotsOnAPathThatBouncesBetweenItsBounds()
	{
		Play.ToLevel(1, 1, Play.Launch);
		TerrainScroll ts = TerrainScroll.self;
		PlaneScript.self.bonusMode = "boost";
		// a run of 12 long passes in mode 0, armed at a slot, and no other run after it
		ts.longPassMax = -1;
		// longPassCount is private, so it is set through reflection to arm a run of 12.
		typeof(TerrainScroll).GetField("longPassCount", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(ts, 12);
		LongPassMover.mode = 0;
		// A negative countdown with placedObject set makes the scroller place its next piece
		// straight away.
		ts.nextObjectIn = -1f;
		ts.placedObject = true;
		string output = Play.More("wait 25");
		// Each pass logs its path centre on a line ending in "@@@@"; the number is parsed with the
		// invariant culture.
		float[] centres = output.Split('\n').Where(l => l.EndsWith("@@@@")).Select(l => float.Parse(l.Replace("@@@@", ""), CultureInfo.InvariantCulture)).ToArray();
		Assert.Equal(12, centres.Length);
		Assert.Equal(4f, centres.Max());
		Assert.Equal(-4f, centres.Min());
	}
}
