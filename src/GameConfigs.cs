/*
 * Keeps one object alive across scene loads, reachable through the static mee. It opens the menu
 * scene half a second after start and handles interstitial ads. ShowAd shows nothing on the first
 * call or after the no-ads purchase, and it uses Unity Ads when no AdMob interstitial is ready.
 */
using UnityEngine;
using UnityEngine.Advertisements;

using Prime31;

public class GameConfigs : MonoBehaviour {

	public static bool LoadedNextScene;

	
	void Awake() {
		DontDestroyOnLoad(this.gameObject);
		mee = this;
	} 

	public static GameConfigs mee = null;
	bool needMenuAd;
	
	// Use this for initialization
	void Start () {
		Invoke("RequestAdmob",0.2f);
		Invoke("LoadMenu",0.5f);
		//  initialAdShow
		if(!PlayerPrefs.HasKey("isFirstTimeLaunch"))
		{
			PlayerPrefs.SetInt("isFirstTimeLaunch",1);
		}
		
	}
	
	public void ShowMoreGames()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
		
	}
		
	void LoadMenu()
	{
		Application.LoadLevel("menupage");
	}
	
	void RequestAdmob()
	{
		if(PlayerPrefs.GetInt("NoAdsBuy")!=1)
		{
			AdMobAndroid.requestInterstital("ADMOB_INTERSTITIAL_UNIT_ID");
		}
	}

	public void ShowAd () {
		Debug.Log("in  Show ad...");
		// isFirstTimeLaunch stays 1 until the first ShowAd call sets it to 2, so that first call
		// never shows an ad.
		if(PlayerPrefs.GetInt("isFirstTimeLaunch") != 1 && PlayerPrefs.GetInt("NoAdsBuy") != 1)
		{
		
			if(AdMobAndroid.isInterstitalReady())
			{
				AdMobAndroid.displayInterstital();
				// A new interstitial is requested only two minutes after one is shown.
				Invoke("RequestAdmob",120f);
			}
			else
			{
				Advertisement.Show();
			}
			
		}
		PlayerPrefs.SetInt("isFirstTimeLaunch",2);
	}
}
