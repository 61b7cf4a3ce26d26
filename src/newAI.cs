using UnityEngine;

/// <summary>
/// Moves the object back along z ever faster; the step per frame grows by deltaTime/10.
/// </summary>
public class newAI : MonoBehaviour {
	float time;
	// Use this for initialization
	void Start () {
		time = 0.0F;
	}
	
	// Update is called once per frame
	void Update () {
		time += Time.deltaTime/10;
		transform.position = new Vector3(transform.position.x,transform.position.y,transform.position.z-time);
		Debug.Log(time);
	}
}
