/*
 * Spins this object every frame by speed degrees around the single local axis chosen by the axis
 * string.
 */
using UnityEngine;

public class fanRotatScript : MonoBehaviour {



		public string axis = "x";
		/// <summary>
		/// Kept between frames. If axis is not "x", "y" or "z", it stays zero and nothing turns.
		/// </summary>
		Vector3 anglee = new Vector3(0, 0, 0);
		public float speed = 1;

	// Update is called once per frame
	void Update () {
		// The turn is per frame, so the actual spin rate grows with frame rate.
		if ( axis == "x")
		{
			anglee.x = speed;	
		}

		if ( axis == "y")
		{
			anglee.y = speed;	
		}

		if ( axis == "z")
		{
			anglee.z = speed;	
		}


		transform.Rotate (anglee);
	}
}
