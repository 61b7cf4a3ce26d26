using UnityEngine;

public class ButtonEffect : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Scaling is skipped while time is stopped, so a paused game leaves the button at its last
		// size.
		if(Time.timeScale > 0)
		{
						// Hidden by default each frame; it only shows while the pointer is over
						// the texture.
						transform.localScale = new Vector3(0 ,0 ,0);
			
						
						if(guiTexture.HitTest(Input.mousePosition))
						{
								transform.localScale = new Vector3(.010f,.010f,0);
			
			
						}
	
				}
	}
}
