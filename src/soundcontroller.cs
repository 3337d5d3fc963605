/*
 * Plays sound effects on the attached audio source; each method assigns its clip to that single
 * source before playing, so each call replaces the previously set clip.
 */
using UnityEngine;

public class soundcontroller : MonoBehaviour {

	public AudioClip menumiddle;
	public AudioClip levelcompletesound;
	public AudioClip levelfailsound;
	public AudioClip bowpullsound;
	public AudioClip bowreleasesound;
	public AudioClip arrowhitsound;
	public AudioClip bottleblastsound;
	public AudioClip potblast;
	
	/// <summary>
	/// Static, so it is shared by every instance; true means the pull sound may play.
	/// </summary>
	public static bool bowBool=true;
	
	
	
	
	public void levelcompletesoundd()
	{
		
		audio.clip=levelcompletesound;
		audio.Play();
	}
	
	public void levelfailsoundd()
	{
		
		audio.clip=levelfailsound;
		audio.Play();
	}
	
	public void bowpull()
	{
		// Clearing the flag keeps repeated pull calls from restarting the sound.
		if(bowBool==true)
		{
			bowBool=false;
			
			audio.clip=bowpullsound;
			audio.Play();
		}
		
	}
	
	public void bowreleasee()
	{
		
		
		audio.clip=bowreleasesound;
		audio.Play();
		// This re-arms bowpull, so the pull sound plays once per pull-release cycle.
		bowBool=true;
	}
	
	public void playArrowHitSound()
	{
	
		audio.clip=arrowhitsound;
		audio.Play();
	}
	
	public void playBottleBlastSound()
	{
	
		audio.clip=bottleblastsound;
		audio.Play();
	}
	
	public void playPotBlastSound()
	{
	
		audio.clip=potblast;
		audio.Play();
	}
}
