using UnityEngine;

/// <summary>
/// An empty behaviour with no start or per-frame logic; adding it to an object changes nothing.
/// </summary>
public class _CamMovement : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
