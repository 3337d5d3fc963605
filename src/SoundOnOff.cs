/*
 * Keeps a sound on/off choice in PlayerPrefs under "Sound", applies it to AudioListener.volume,
 * and shows the matching sprite on this object's SpriteRenderer. Awake seeds "On" on the first run
 * and then applies the stored value. A click on the collider named SoundBtn flips the setting.
 */
using UnityEngine;

public class SoundOnOff : MonoBehaviour {
	public Camera camera_obj;
	public Sprite onTexture;
	public Sprite OffTexture;


	void Awake (){
		FirstTimeSoundOn ();
		CheckSound ();
	}

	void Update() 
	{
		if(Input.GetMouseButtonDown(0))
		{
			Ray ray = camera_obj.ScreenPointToRay(Input.mousePosition);
			RaycastHit hit;
			// The ray reaches 10000 units and only hits 3D colliders, so the button needs one.
			if (Physics.Raycast(ray, out hit, 10000))
			{
				if (hit.collider.gameObject.name == "SoundBtn") {
					SwitchSound ();
				}
				
				
			}	
		}
	}

	void FirstTimeSoundOn(){

		// GetInt returns 0 when the key is absent, so only the first launch writes "On".
		if (PlayerPrefs.GetInt ("OneTimeSoundCheck") == 0) {
			Debug.Log("SoundOn");
			PlayerPrefs.SetString("Sound","On");
			PlayerPrefs.SetInt("OneTimeSoundCheck",1);
			AudioListener.volume=1;
		}


	}
	void CheckSound(){
		// Any value other than exactly "On", including a missing key, counts as off.
		if (PlayerPrefs.GetString ("Sound") != "On") {
			AudioListener.volume=0;
			gameObject.GetComponent<SpriteRenderer>().sprite=OffTexture;	
		}
		else{
			AudioListener.volume=1;
			gameObject.GetComponent<SpriteRenderer>().sprite=onTexture;
		
		}
	}
	void SwitchSound(){
		if (PlayerPrefs.GetString ("Sound") != "On") {
			gameObject.GetComponent<SpriteRenderer>().sprite=onTexture;
			Debug.Log("On");
		PlayerPrefs.SetString ("Sound","On");
			AudioListener.volume=1;
	}
		else{
			AudioListener.volume=0;
			gameObject.GetComponent<SpriteRenderer>().sprite=OffTexture;
			PlayerPrefs.SetString ("Sound","Off");
			Debug.Log("Off");
		}
	}
}
