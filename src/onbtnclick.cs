using UnityEngine;

/// <summary>
/// Routes mouse presses on this object by its GameObject name. Navigation names load scenes, "more"
/// asks GameConfigs.mee for more games, and purchase names start an in-app purchase through
/// Prime31.GoogleIAB. "restore" queries the inventory for the four product IDs. OnMouseDown needs a
/// collider on this object, and a name that matches no branch does nothing.
/// </summary>
public class onbtnclick : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	void OnMouseDown()
	{
		if(name == "play")
		{
			Debug.Log ("in pllay btn");
			// LoadLevel is synchronous, unlike the LoadLevelAsync calls in the menu scripts.
			Application.LoadLevel("chapterselection");
		}
		else if(name == "settingsbtn")  
		{
			Debug.Log ("in settings btn");
			
			Application.LoadLevel("setting");
		}
		
		else if(name == "more")
		{
			Debug.Log ("in more btn");
			GameConfigs.mee.ShowMoreGames();
		}
		
		else if(name == "Store")
		{
			Debug.Log ("in store btn");
			
			Application.LoadLevel("store");
		}
		
		else if(name == "Next")
		{
			Debug.Log ("in store btn");
			Application.LoadLevel("chapterselection");
		}
		
		else if(name == "Retry")
		{
			Debug.Log ("in retry btn"+PlayerPrefs.GetInt("CurrentLevel"));
			// Builds the scene name from the stored number: CurrentLevel 3 loads "level3". A
			// missing key reads as 0 and loads "level0".
			int level = PlayerPrefs.GetInt("CurrentLevel");
			Application.LoadLevel("level" + level);
		}
		
		else if(name == "levels")
		{
			// The call only starts the purchase flow; nothing here waits for or handles its
			// result.
			Prime31.GoogleIAB.purchaseProduct("com.svg.archery.unlocklevels");
			Debug.Log ("in levels btn");
		}
		
		else if(name == "bows")
		{
			Prime31.GoogleIAB.purchaseProduct("com.svg.archery.unlockbows");
			Debug.Log ("in bows btn");
		}
		
		else if(name == "all")
		{
			Prime31.GoogleIAB.purchaseProduct("com.svg.archery.unlockall");
			Debug.Log ("in all btn");
		}
		
		else if(name == "home")
		{
			Debug.Log ("in home btn");
			Application.LoadLevel("menupage");
		}
		
		else if(name == "noads")
		{
			Prime31.GoogleIAB.purchaseProduct("com.svg.archery.noads");
			Debug.Log ("in noads btn");
		}
		
		else if(name == "restore")
		{  
			Debug.Log ("in restore btn");
			// The inventory result is not read here.
			Prime31.GoogleIAB.queryInventory(new string[] { "com.svg.archery.noads", "com.svg.archery.unlocklevels", "com.svg.archery.unlockbows", "com.svg.archery.unlockall" });
		}
		
	}
}
