using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class PieceTests
{
	/// <summary>Every pool's piece woken, updated for half a second and put back.</summary>
	static void RunEveryPiece(HashSet<Type> seen)
	{
		TerrainScroll ts = TerrainScroll.self;
		PlaneScript.self.bonusMode = "boost";
		foreach (string key in ts.objectsCacheHash.Keys.Cast<string>().ToArray())
		{
			int[] n = key.Substring("objectCache".Length).Split('_').Select(int.Parse).ToArray();
			ObjectScript piece = ts.AddObject(n[0], n[1], n[2]);
			Collect(piece.transform, seen);
		}
		Play.More("wait 0.5");
		while (ts.objectsActive.Count > 0)
		{
			ts.removeObject((ObjectScript)ts.objectsActive[0]);
		}
		Play.More("wait 0.1");
	}

	static void Collect(Transform t, HashSet<Type> seen)
	{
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
		Play.Run(Play.ToMap + "\ntap 960 600\nwait 1.5\ntap 1210 855\nwait 2\n" + Play.Launch);
		RunEveryPiece(seen);
		Type[] movers = typeof(BaseMover).Assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(BaseMover))).ToArray();
		Assert.Empty(movers.Except(seen));
		Type[] behaviours = { typeof(FanBlade), typeof(Train), typeof(Umbrella), typeof(ResortRotation), typeof(ThreePhaseRotation), typeof(ThreeRingStarTreeSwap), typeof(ThreeRingShifter), typeof(RockPassShuffle), typeof(PassringScript), typeof(FallStar), typeof(StarterRotator), typeof(ObstacleScript), typeof(StarPlaceChooseer), typeof(ObjectRendererProxy), typeof(f) };
		Assert.Empty(behaviours.Except(seen));
	}
}
