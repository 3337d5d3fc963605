/*
 * Spawns a jar prefab at this object's position every 13 frames and slides it 32 units
 * horizontally over two seconds, switching between left and right with each spawn. Each jar is
 * destroyed 3.5 s after it is created. The count is in frames, so the spawn rate depends on the
 * frame rate.
 */
using UnityEngine;

public class GenerateJarScript : MonoBehaviour {

	int counter;
	bool direct;

	// Use this for initialization
	void Start () {
		GenerateJars();
	}
	
	GameObject GenerateJars () {
		GameObject go = Instantiate(Resources.Load("jar")) as GameObject;
		go.transform.position = transform.position;
		if(direct){
			iTween.MoveTo(go, iTween.Hash("x",go.transform.position.x-32,"time",2f,"easeType",iTween.EaseType.linear));
		}else{
			iTween.MoveTo(go, iTween.Hash("x",go.transform.position.x+32,"time",2f,"easeType",iTween.EaseType.linear));
		}
		direct=!direct;
		go.name = "jar";
		Destroy(go,3.5f);
		return go;
	}
	
	// Update is called once per frame
	void Update () {
		counter++;
		if(counter>=13)
		{
			GenerateJars();
			counter=0;
		}
	}
}
