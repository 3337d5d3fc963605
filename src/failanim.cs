/*
 * Scales four inspector-assigned objects up to 1, one after another, then calls
 * GameConfigs.mee.ShowAd.
 */
using UnityEngine;

public class failanim : MonoBehaviour {


	// Use this for initialization
	void Start () {

		// Each tween lasts 0.5 s, with start delays 0.2 s apart (0.5, 0.7, 0.9, 1.1), so the last
		// one finishes at 1.6 s. The z scale keeps its current value.
		iTween.ScaleTo (tittle,iTween.Hash("x",1,"y",1,"time",0.5F,"delay",0.5F,"easeType",iTween.EaseType.easeInOutExpo));
		iTween.ScaleTo (home,iTween.Hash("x",1,"y",1,"time",0.5F,"delay",0.7F,"easeType",iTween.EaseType.easeInOutExpo));
		iTween.ScaleTo (retry,iTween.Hash("x",1,"y",1,"time",0.5F,"delay",0.9F,"easeType",iTween.EaseType.easeInOutExpo));
		iTween.ScaleTo (store,iTween.Hash("x",1,"y",1,"time",0.5F,"delay",1.1F,"easeType",iTween.EaseType.easeInOutExpo));
	
		GameConfigs.mee.ShowAd ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Set in the inspector and used only by Start.
	/// </summary>
	public GameObject tittle,home,retry,store;



}
