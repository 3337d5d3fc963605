using UnityEngine;

/// <summary>
/// The level's beep. A page that opens stops it.
/// </summary>
public class beepcontrol : MonoBehaviour {

	public static beepcontrol obj;

	// Use this for initialization
	void Start () {
		obj=this;
	}

	public void stopBeepSound()
	{
		audio.Stop();
	}
}
