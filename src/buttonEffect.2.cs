using UnityEngine;

/// <summary>
/// Shows the button only while the pointer is over it and the game is not paused.
/// </summary>
public class buttonEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		 // Time.timeScale is 0 while paused, so the button keeps its last scale.
		 if (Time.timeScale > 0){
		
		transform.localScale = new Vector3(0,0,0);
		if(guiTexture.HitTest(Input.mousePosition) == true){
						
						transform.localScale = new Vector3(0.01f,0.01f,0);
						
					}
	}
	}
}
