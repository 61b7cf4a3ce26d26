using UnityEngine;

/// <summary>
/// Moves along x by one fifth of the horizontal axis each frame, so the speed depends on frame
/// rate.
/// </summary>
public class moveDirection : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		float input = Input.GetAxis("Horizontal");
		transform.Translate(input/5,0,0);
	}
}
