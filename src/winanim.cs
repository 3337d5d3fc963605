/*
 * Scales four objects to full size in sequence at start, each over 0.5 seconds with delays 0.2
 * seconds apart, then requests an ad.
 */
using UnityEngine;

public class winanim : MonoBehaviour {
	
	// Use this for initialization
	public GameObject tittle;
	public GameObject home;
	public GameObject more;	
	public GameObject next;
	void Start () {
		
		iTween.ScaleTo(tittle, iTween.Hash("x",1, "y",1, "time",0.5f, "delay",0.5f, "easeType",iTween.EaseType.easeInOutExpo));
		
		iTween.ScaleTo(home, iTween.Hash("x",1, "y",1, "time",0.5f, "delay",0.7f, "easeType",iTween.EaseType.easeInOutExpo));
		
		iTween.ScaleTo(more, iTween.Hash("x",1, "y",1, "time",0.5f, "delay",0.9f, "easeType",iTween.EaseType.easeInOutExpo));
		
		iTween.ScaleTo(next, iTween.Hash("x",1, "y",1, "time",0.5f, "delay",1.1f, "easeType",iTween.EaseType.easeInOutExpo));
	
		// iTween delays do not block, so this runs as soon as Start does, before any scaling has
		// finished.
		GameConfigs.mee.ShowAd();
	}
	
	// Update is called once per frame
	void Update () {
	}
}
