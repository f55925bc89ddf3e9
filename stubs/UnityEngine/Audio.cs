// Stand-in for the engine's AudioSource: Play and Stop print which source (its object's name)
// plays, with pitch and volume.
using System;

namespace UnityEngine
{
	public class AudioSource : Behaviour
	{
		public float pitch = 1f;

		public float volume = 1f;

		public bool loop;

		public void Play()
		{
			Console.WriteLine($"SOUND {name} pitch {pitch:0.##} volume {volume:0.##}");
		}

		public void Stop()
		{
			Console.WriteLine($"SOUND STOP {name}");
		}
	}
}
