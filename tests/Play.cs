using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the player afresh with the given stored prefs, runs typed commands and returns
/// what it printed.</summary>
static class Play
{
	/// <summary>The scripts' and the engine's static fields as they started, so that each test
	/// gets a fresh game in this one process.</summary>
	static readonly List<(FieldInfo field, object value)> initialStatics = typeof(PlaneScript).Assembly.GetTypes()
		.Concat(new[] { typeof(Time), typeof(GUI), typeof(Input) })
		.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
		.Where(f => !f.IsLiteral && !f.IsInitOnly)
		.Select(f => (f, f.GetValue(null)))
		.ToList();

	public static string Run(string commands, params (string key, int value)[] prefs)
	{
		foreach ((FieldInfo field, object value) in initialStatics)
		{
			field.SetValue(null, value);
		}
		UnityEngine.Random.seed = 1;
		PlayerPrefs.DeleteAll();
		foreach ((string key, int value) in prefs)
		{
			PlayerPrefs.SetInt(key, value);
		}
		return Capture(() =>
		{
			Engine.Boot();
			Commands(commands);
		});
	}

	public static string More(string commands)
	{
		return Capture(() => Commands(commands));
	}

	static void Commands(string commands)
	{
		foreach (string line in commands.Split('\n'))
		{
			Engine.Command(line);
		}
	}

	static string Capture(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		Assert.DoesNotContain("EXCEPTION in", output.ToString());
		return output.ToString();
	}

	/// <summary>The text of what the last frame drew, one item a line.</summary>
	public static string Screen()
	{
		StringWriter w = new StringWriter();
		Engine.PrintScreen(w);
		return w.ToString();
	}

	/// <summary>Boots to the title: the loader runs about five seconds.</summary>
	public const string ToTitle = "wait 6";

	/// <summary>From the title to the area map.</summary>
	public const string ToMap = "wait 6\ntap 960 600\nwait 1.5";

	public static readonly string[] AreaNames = { "CANYON TOWN", "SAPPHIRE COAST", "FABLE FOREST", "CAPITAL CITY", "MAGMA MINES" };

	static readonly float[] difficultyButtonY = { 0f, 300f, 525f, 750f, 975f };

	/// <summary>Boots, opens the map on an area (that area and difficulty open, tutorial done) and
	/// taps the difficulty's button, then waits on the level's start screen.</summary>
	public static string ToLevel(int area, int difficulty, string more = "", params (string key, int value)[] prefs)
	{
		(string, int)[] all = { ("tutorial", 1), ("lockarea_" + AreaNames[area], 1), ("lock_" + AreaNames[area] + "_" + difficulty, 1) };
		string swipes = string.Concat(Enumerable.Repeat("\ndrag 700 600 1200 600\nwait 0.5", area));
		return Run(ToMap + swipes + "\nwait 1\ntap 960 600\nwait 2.5\ntap 960 " + difficultyButtonY[difficulty] + "\nwait 2\n" + more, all.Concat(prefs).ToArray());
	}

	/// <summary>Taps the start screen below its top band: the run begins.</summary>
	public const string Launch = "tap 960 800\nwait 0.5";

	static PlaneScript Plane => PlaneScript.self;

	/// <summary>Puts a pooled pick-up just ahead of the plane, where the next step meets it.</summary>
	public static string Pick(string pool)
	{
		BonusScript b = TerrainScroll.self.AddBonus(pool);
		b.transform.position = Plane.transform.position + new Vector3(0f, 0f, 0.5f);
		return More("wait 0.1");
	}

	/// <summary>Puts a zone 1 piece of the type in the plane's way.</summary>
	public static ObjectScript Obstacle(int type)
	{
		ObjectScript piece = TerrainScroll.self.AddObject(1, type, 1);
		piece.transform.position = new Vector3(Plane.transform.position.x, Plane.transform.position.y - 2f, Plane.transform.position.z + 3f);
		return piece;
	}

	/// <summary>Puts a star high to the side, where the plane passes it by.</summary>
	public static void MissedStar()
	{
		BonusScript missed = TerrainScroll.self.AddBonus("star");
		missed.transform.position = new Vector3(5f, 9f, Plane.transform.position.z + 2f);
	}

	/// <summary>Puts a woken piece back in its pool, and the pick-ups handed out after the first
	/// given number back in theirs.</summary>
	public static void PutBack(ObjectScript piece, int bonuses)
	{
		TerrainScroll.self.removeObject(piece);
		while (TerrainScroll.self.bonusesActive.Count > bonuses)
		{
			TerrainScroll.self.RemoveBonus((BonusScript)TerrainScroll.self.bonusesActive[bonuses]);
		}
	}
}
