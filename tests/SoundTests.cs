/*
 * Tests sound playback: each SOUND line names its source, pitch and volume. A track already
 * running is not restarted when the map opens, and once sound is off in options, a swipe logs no
 * SOUND line.
 */
using UnityEngine;
using Xunit;

public class SoundTests
{
	[Fact]
	public void SoundsPlayTheNamedSourceTheRunningTrackIsNotRestartedAndMutedSoundIsSkipped()
	{
		Assert.Contains("SOUND trMenu pitch 1 volume 0.5", Play.Run(Play.ToTitle));
		string toMap = Play.More("tap 960 600\nwait 1.5");
		Assert.Contains("SOUND auMenuConfirm pitch 1", toMap);
		Assert.DoesNotContain("trMenu", toMap);
		Assert.Contains("SOUND auMenuSwipe", Play.More("drag 1200 600 700 600"));
		// options: sound HIGH -> OFF, then close
		Play.More("tap 1782 135\ntap 1500 700\ntap 1686 1170");
		Assert.DoesNotContain("SOUND", Play.More("drag 1200 600 700 600\nwait 0.5"));
	}
}
