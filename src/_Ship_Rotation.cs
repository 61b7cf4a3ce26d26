using UnityEngine;

/// <summary>
/// An empty behaviour with no start or per-frame logic.
/// </summary>
public class _Ship_Rotation : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
