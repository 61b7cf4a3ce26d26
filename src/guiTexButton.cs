/*
 * Makes a GUI texture act as a button while the game runs: it is visible only under the pointer,
 * and a click there steps CarSelectColor.CarTexture_Index or loads a scene, depending on the
 * object's name.
 */
using UnityEngine;

public class guiTexButton : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	 // When timeScale is 0, the button keeps its last scale and ignores clicks.
	 if (Time.timeScale > 0){
		
		transform.localScale = new Vector3(0,0,0);
		if(guiTexture.HitTest(Input.mousePosition) == true){
						
						transform.localScale = new Vector3(0.01f,0.01f,0);
						
						if(Input.GetKeyDown("mouse 0")){
							if(guiTexture.name == "guiTex_ButtonLeft"){
						CarSelectColor.CarTexture_Index+=1;
							}
						if(guiTexture.name == "guiTex_ButtonRight"){
						CarSelectColor.CarTexture_Index-=1;	
						}
						if(guiTexture.name == "guiText_ButtonGo"){
							Application.LoadLevel("GamePlay");
						}
						if(guiTexture.name == "Back"){
							Application.LoadLevel("MainMenu");
						}
						}
						
						
					}
	}
	}
}
