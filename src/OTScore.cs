/*
 * Sizes the popup to a ninth of the screen width and a tenth of its height, and places it near the
 * center of the viewport.
 */
using UnityEngine;

public class OTScore : MonoBehaviour {
	
	public GUITexture popup;
    float width;
    float height;
	
	void Awake () 
	{
        width = Screen.width;
        height = Screen.height;
	}
	
	void Start()
	{
		this.popup.pixelInset = new Rect(0f, 0f, width / 9, height / 10);
        this.popup.transform.position = new Vector3(0.44f, 0.5f, 20);
	}
	
	void Update () {
		
	}
}
