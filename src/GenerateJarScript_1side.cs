/*
 * Every 25 frames spawns a jar that moves in one fixed direction over two seconds: 54 units left
 * when rightside is set, otherwise 52 units right. Each jar is destroyed after 3 s, one second
 * after its move ends.
 */
using UnityEngine;

public class GenerateJarScript_1side : MonoBehaviour {

	int counter;
	public bool rightside;

	// Use this for initialization
	void Start () {
		GenerateJars();
	}
	
	GameObject GenerateJars () {
		GameObject go = Instantiate(Resources.Load("jar")) as GameObject;
		go.transform.position = transform.position;
		
		if(rightside){
			iTween.MoveTo(go, iTween.Hash("x",go.transform.position.x-54,"time",2f,"easeType",iTween.EaseType.linear));
		}else{
			iTween.MoveTo(go, iTween.Hash("x",go.transform.position.x+52,"time",2f,"easeType",iTween.EaseType.linear));
		}
		go.name = "jar";
		Destroy(go,3);
		return go;
	}
	
	// Update is called once per frame
	void Update () {
		counter++;
		if(counter>=25)
		{
			GenerateJars();
			counter=0;
		}
	}
}
