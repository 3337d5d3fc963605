/*
 * Moves the object back and forth without end along x or y using linear iTween moves. The moves
 * are chained through OnComplete callbacks named by string: complete1 and complete2 alternate on
 * x, and complete3 and complete4 on y. The first leg goes from the current position to the end
 * value, not from startx or starty.
 */
using UnityEngine;
public class MovingObjScript : MonoBehaviour {

	public float startx=11;
	public float endx=-9;
	public float starty;
	public float endy;
		public string dir = "x";
	/// <summary>
	/// speed is the duration of each leg in seconds, so a larger value moves the object more
	/// slowly.
	/// </summary>
	public float speed=1;

	// Use this for initialization
	void Start () {

		// A dir other than "x" or "y" starts no movement.
		if(dir=="x")
			iTween.MoveTo(gameObject, iTween.Hash("x",endx,"time",speed,"easeType",iTween.EaseType.linear,"OnComplete","complete1"));

		if(dir=="y")
			iTween.MoveTo(gameObject, iTween.Hash("y",endy,"time",speed,"easeType",iTween.EaseType.linear,"OnComplete","complete3"));
	}
	
	void complete1() 
	{
		iTween.MoveTo(gameObject, iTween.Hash("x",startx,"time",speed,"easeType",iTween.EaseType.linear,"OnComplete","complete2"));
	
	}
	void complete2() 
	{
		iTween.MoveTo(gameObject, iTween.Hash("x",endx,"time",speed,"easeType",iTween.EaseType.linear,"OnComplete","complete1"));
	
	}
		
	void complete3() 
	{
		iTween.MoveTo(gameObject, iTween.Hash("y",starty,"time",speed,"easeType",iTween.EaseType.linear,"OnComplete","complete4"));
	}

	void complete4() 
	{
		iTween.MoveTo(gameObject, iTween.Hash("y",endy,"time",speed,"easeType",iTween.EaseType.linear,"OnComplete","complete3"));
	}


}
