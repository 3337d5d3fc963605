using UnityEngine;
using System.Collections;

public class MenuSounds : MonoBehaviour {

	public AudioClip menusdloop;

	// Use this for initialization
	void Start () {
		StartCoroutine(wait(2));

	}

	// Update is called once per frame
	void Update () {

	}
	
	IEnumerator wait(float sec)
	{
		yield return new WaitForSeconds(sec);
		sdloop();
	}

	/// <summary>
	/// Each call restarts the clip and schedules the next in 7 s, so the loop period is 7 s
	/// whatever the clip length.
	/// </summary>
	void sdloop()
	{
		audio.clip = menusdloop;	
		audio.Play();
		StartCoroutine(wait(7));
	}
}
