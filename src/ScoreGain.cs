using UnityEngine;

public class ScoreGain : MonoBehaviour {
	GameObject target;
	Vector3 dir;
	float time;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () 
	{
	  // Rises 7 units per second for 3.5 seconds, about 24.5 units, then is removed.
	  time+=Time.deltaTime;
		if(time>3.5f)
		{
			Destroy(gameObject);
		}
		transform.Translate(Vector3.up*Time.deltaTime*7);
	
	}
}
