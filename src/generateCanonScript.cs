/*
 * Spawns a copy of the "targetarrow" Resources prefab at this object's position and rotation. It
 * does this on Start and then every 70 frames, and destroys each copy after 3.3 seconds.
 */
using UnityEngine;

public class generateCanonScript : MonoBehaviour {

	int counter;
	// Use this for initialization
	void Start () {
		generateCanon ();
	}
	
	// Update is called once per frame
	void Update () {

		// Counts frames, not time, so the interval depends on frame rate: at 60 fps, one spawn
		// every 70/60 ≈ 1.17 s.
		counter++;
		if (counter >= 70)
						{
				generateCanon ();
				counter = 0;
						}
	
	}
		
	GameObject generateCanon()
	{
		
		GameObject shoot = Instantiate (Resources.Load ("targetarrow")) as GameObject;
		shoot.transform.position = transform.position;
		shoot.transform.rotation = transform.rotation;
		
		Destroy (shoot, 3.3f);
		return shoot;
		
	}
}
