/*
 * Shows credit pages on a slightly oversized full-screen GUI texture, moving every 3 seconds from
 * pages[0] to pages[1] to pages[2], then loading the Options scene.
 */
using UnityEngine;

public class creditsDisplay : MonoBehaviour {
public GUITexture display;
public Texture2D[] pages;
float width;
float height;
float time;
	// Use this for initialization
	void Start () {
	width = Screen.width;
		height = Screen.height;
		display.pixelInset = new Rect(0, 0, width + width/40, height + height/40);
	}
	
	// Update is called once per frame
	void Update () {
		
		time+= Time.deltaTime;
		if(time > 3){
			if(display.texture == pages[0]){
					display.texture = pages[1];
			}else if(display.texture == pages[1]){
					display.texture = pages[2];
			}else {
				Application.LoadLevel("Options");
			}
			time = 0;
		}
	}
}
