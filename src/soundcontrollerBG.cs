/*
 * Starts and stops the background clip on the attached audio source, assigning the clip before
 * each call.
 */
using UnityEngine;

public class soundcontrollerBG : MonoBehaviour {

	public AudioClip soundbg;
	public AudioClip rainfallSound;
	
	
	
	void Start () {
		
	}
	
	public void playBGSound()
	{
		audio.clip=soundbg;
		audio.Play();
	}
	
	public void StopBGSound()
	{
		audio.clip=soundbg;
		audio.Stop();
	}
}
