/*
 * Animates six objects in at start, with each scaled by iTween over 0.3 seconds. Delays step from
 * 0.5 to 1.1 seconds, so the objects appear in sequence.
 */
using UnityEngine;

public class storeanim : MonoBehaviour {
	
	// Use this for initialization
	public GameObject tittle;
	public GameObject levels;
	public GameObject bows;
	public GameObject all;
	public GameObject home;
	public GameObject noads;
	void Start () {
		
		iTween.ScaleTo(tittle, iTween.Hash("x",0.6, "y",0.6, "time",0.3f, "delay",0.5f, "easeType",iTween.EaseType.easeInCirc));
		
		// levels, bows and all share the 0.7 second delay and the 0.65 scale, so they grow
		// together and end slightly larger than tittle and home.
		iTween.ScaleTo(levels, iTween.Hash("x",0.65, "y",0.65, "time",0.3f, "delay",0.7f, "easeType",iTween.EaseType.easeInCirc));
		
		iTween.ScaleTo(bows, iTween.Hash("x",0.65, "y",0.65, "time",0.3f, "delay",0.7f, "easeType",iTween.EaseType.easeInCirc));
		
		iTween.ScaleTo(all, iTween.Hash("x",0.65, "y",0.65, "time",0.3f, "delay",0.7f, "easeType",iTween.EaseType.easeInCirc));
		
		iTween.ScaleTo(home, iTween.Hash("x",0.6, "y",0.6, "time",0.3f, "delay",0.9f, "easeType",iTween.EaseType.easeInCirc));
		
			// This is the last to start and finishes at 1.4 seconds.
			iTween.ScaleTo(noads, iTween.Hash("x",0.6, "y",0.6, "time",0.3f, "delay",1.1f, "easeType",iTween.EaseType.easeInCirc));
		
		
		
	}
	
	// Update is called once per frame
	void Update () {
	}
}
