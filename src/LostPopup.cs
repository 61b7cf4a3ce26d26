/*
 * Sizes the lost GUITexture to three quarters of the screen width and a tenth of its height.
 */
using UnityEngine;

public class LostPopup : MonoBehaviour {

	public GUITexture lost;
	float width, height;
	
	float tm =0;
	
	// Use this for initialization
	void Awake (){
		width = Screen.width;
		height = Screen.height;
	}
	void Start () {
		lost.pixelInset = new Rect(0,0,width-width/4, height/10);
	}
	
	void Update () {
		
	}
	
}
