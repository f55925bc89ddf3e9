/*
 * Plays one-shot sound effects and one looping music track, looking up the AudioSource fields by
 * reflection from a string id. Effects use the prefix "au" and tracks use "tr". Awake publishes
 * the instance in the static self, and other scripts call through it. applyVolume turns the option
 * values into volumes, and ctrack and trackName hold the track now playing so that playTrack and
 * stopTrack can hand over between tracks.
 */
using System;
using UnityEngine;

[Serializable]
public class SoundManager : MonoBehaviour
{
	public static SoundManager self;
	public AudioSource csound;
	public AudioSource ctrack;
	public AudioSource auMenuSwipe;
	public AudioSource auMenuConfirm;
	public AudioSource auMenuStart;
	public AudioSource auMenuBack;
	public AudioSource auLaunch;
	public AudioSource auGameOver;
	public AudioSource auStar;
	public AudioSource auStarUnder;
	public AudioSource auMegastar;
	public AudioSource auUnicorn;
	public AudioSource auUnicornStar;
	public AudioSource auSpace;
	public AudioSource auBoost;
	public AudioSource auBoostBuzz;
	public AudioSource auMagnet;
	public AudioSource auMagnetBuzz;
	public AudioSource auBomb;
	public AudioSource auBombHit;
	public AudioSource auBombMiss;
	public AudioSource auCallout;
	public AudioSource auComboReset;
	public AudioSource auPassBy1;
	public AudioSource auPassBy2;
	public AudioSource auMedalNone;
	public AudioSource auMedalBronze;
	public AudioSource auMedalSilver;
	public AudioSource auMedalGold;
	public AudioSource trMenu;
	public AudioSource trTitleChimer;
	public String trackName;
	/// <summary>
	/// These defaults hold until applyVolume overwrites them; a volume of exactly zero makes the
	/// matching play call return at once.
	/// </summary>
	public float musicVolume = 0.5F;
	public float soundVolume = 0.5F;
	
	public virtual void playSound( String id, float xpos )
	{
		if ( soundVolume == 0F )
		{
			return;
		}
		// The id gets the "au" prefix, so "MenuConfirm" resolves to auMenuConfirm; GetField only
		// finds public fields. Pitch is reset to 1 because playSoundPitch may have changed it on
		// the same source.
		csound = this.GetType().GetField( "au" + id ).GetValue( this ) as AudioSource;
		csound.pitch = 1F;
		csound.Play();
	}
	
	public virtual void applyVolume()
	{
		// Each option value is divided by 3, so a value of 3 gives full volume 1.0 and 0 gives
		// silence.
		musicVolume = OptionsScript.musicValue / 3F;
		soundVolume = OptionsScript.soundValue / 3F;
		if ( ctrack != null )
		{
			// Only the running track is updated here; an effect picks up soundVolume the next time
			// playSoundPitch plays it.
			ctrack.volume = musicVolume;
		}
	}
	
	public virtual void playSoundPitch( String id, float xpos )
	{
		if ( soundVolume == 0F )
		{
			return;
		}
		csound = this.GetType().GetField( "au" + id ).GetValue( this ) as AudioSource;
		csound.pitch = xpos;
		csound.volume = soundVolume;
		csound.Play();
	}
	
	public virtual void playTrack( String id )
	{
		if ( musicVolume == 0F )
		{
			return;
		}
		// Asking again for the track already playing does nothing, so it is not restarted from the
		// beginning.
		if ( trackName != id )
		{
			if ( ctrack != null )
			{
				stopTrack();
			}
			trackName = id;
			ctrack = this.GetType().GetField( "tr" + id ).GetValue( this ) as AudioSource;
			ctrack.volume = musicVolume;
			ctrack.loop = true;
			print( "MUSIC PLAYING " + id );
			ctrack.Play();
		}
	}
	
	public virtual void stopTrack()
	{
		// The name is cleared even when no track exists, so the next playTrack call with any id
		// starts playback.
		trackName = string.Empty;
		if ( ctrack != null )
		{
			ctrack.Stop();
			trackName = string.Empty;
		}
	}
	
	public virtual void Awake()
	{
		self = this;
	}
	
}
