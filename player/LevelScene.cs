// The level scenes: each area's loadName and "tutorial".
using UnityEngine;

public static partial class Scenes
{
	static void Level(string scene)
	{
		Common();
	}
}
