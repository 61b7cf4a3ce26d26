using UnityEngine;

public class WarnningMenu : MonoBehaviour {

	public GUITexture warnning;

	private float width, height;
	// Use this for initialization
	void Start () {
		width = Screen.width;
		height = Screen.height;
		// The warning is half the screen wide and a tenth of it high.
		warnning.pixelInset = new Rect (0, 0, width /2,height /10);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
