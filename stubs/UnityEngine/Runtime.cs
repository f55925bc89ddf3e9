// Stand-in for the engine's frame state and services: Time, Screen and Input (set by the player
// each frame), PlayerPrefs (kept for the run), Application (scene switch queued for the player),
// Debug, and the old device settings.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Time
	{
		public static float timeScale = 1f;

		/// <summary>The frame's real length, set by the player.</summary>
		public static float unscaledDeltaTime;

		public static float deltaTime => unscaledDeltaTime * timeScale;

		public static float time;

		public static void Advance(float seconds)
		{
			unscaledDeltaTime = seconds;
			time += deltaTime;
		}
	}

	public static class Screen
	{
		public static int width = 1920;

		public static int height = 1280;
	}

	public static class Input
	{
		/// <summary>Counted from the bottom of the screen.</summary>
		public static Vector3 mousePosition;

		public static Vector3 acceleration;

		static bool held;

		static bool down;

		static bool up;

		/// <summary>Sets the frame's pointer state: pressed this frame, held, released this frame.</summary>
		public static void SetMouse(Vector3 position, bool isHeld)
		{
			mousePosition = position;
			down = isHeld && !held;
			up = !isHeld && held;
			held = isHeld;
		}

		public static bool GetMouseButton(int button) => button == 0 && held;

		public static bool GetMouseButtonDown(int button) => button == 0 && down;

		public static bool GetMouseButtonUp(int button) => button == 0 && up;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out object v) && v is int i ? i : defaultValue;

		public static float GetFloat(string key, float defaultValue = 0f) => values.TryGetValue(key, out object v) && v is float f ? f : defaultValue;

		public static void SetInt(string key, int value) => values[key] = value;

		public static void SetFloat(string key, float value) => values[key] = value;

		public static void DeleteAll() => values.Clear();

		public static IEnumerable<KeyValuePair<string, object>> All => values;
	}

	public enum RuntimePlatform
	{
		OSXWebPlayer,
		WindowsWebPlayer,
		Android
	}

	public static class Application
	{
		public static bool isEditor;

		public static RuntimePlatform platform = RuntimePlatform.Android;

		/// <summary>The scene LoadLevel asked for; the player switches at the end of the frame.</summary>
		public static string pendingLevel;

		public static string loadedLevelName = string.Empty;

		public static void LoadLevel(string name)
		{
			pendingLevel = name;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("OPEN URL " + url);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class iPhoneKeyboard
	{
		public static bool autorotateToPortrait;

		public static bool autorotateToPortraitUpsideDown;

		public static bool autorotateToLandscapeRight;

		public static bool autorotateToLandscapeLeft;
	}

	public static class iPhoneSettings
	{
		public static bool screenCanDarken = true;
	}
}
