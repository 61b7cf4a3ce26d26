using UnityEngine;

/// <summary>
/// An empty behaviour; attaching it has no effect.
/// </summary>
public class _Orientationtest : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
