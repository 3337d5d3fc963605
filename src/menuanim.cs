using UnityEngine;

/// <summary>
/// Scales four inspector-assigned objects up to 1, one after another with easeInCirc, then calls
/// GameConfigs.mee.ShowAd.
/// </summary>
public class menuanim : MonoBehaviour {

	public UnityEngine.GameObject tittle,play,settings,store;



	// Use this for initialization
	void Start () {

		// Each tween lasts 0.3 s, starting at 0.5, 0.7, 0.9 and 1.1 s, so all finish by 1.4 s.
		iTween.ScaleTo (tittle,iTween.Hash("x",1,"y",1,"time",0.3F,"delay",0.5F,"easeType",iTween.EaseType.easeInCirc));
		iTween.ScaleTo (play,iTween.Hash("x",1,"y",1,"time",0.3F,"delay",0.7F,"easeType",iTween.EaseType.easeInCirc));
		iTween.ScaleTo (settings,iTween.Hash("x",1,"y",1,"time",0.3F,"delay",0.9F,"easeType",iTween.EaseType.easeInCirc));
		iTween.ScaleTo (store,iTween.Hash("x",1,"y",1,"time",0.3F,"delay",1.1F,"easeType",iTween.EaseType.easeInCirc));

		GameConfigs.mee.ShowAd ();
	}
	
	// Update is called once per frame
	void Update () {

	}
}
