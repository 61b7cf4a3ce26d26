using UnityEngine;

/// <summary>
/// Sets the audio defaults, then loads the Menu scene straight away.
/// </summary>
public class preLoad : MonoBehaviour {
	public GUITexture bg;
	float width;
	float height;
	// Use this for initialization
	void Awake () {
		width = Screen.width;
		height = Screen.height;
	}
	void Start () {
		bg.pixelInset = new Rect(0, 0, width +width/40 , height +height/40);
		// These values are set before the scene changes, so the menu sees them.
		SpeedControl.BGmusic = true;
		SpeedControl.analog = false;
		Application.LoadLevel("Menu");
	}


	// Update is called once per frame
	void Update () {
		
	}
}
