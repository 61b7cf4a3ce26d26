/*
 * Fades a full-screen GUI texture: alpha drops from 1 to 0 over half a second (0.5 at 0.25 s), and
 * the object is destroyed after 3 seconds.
 */
using UnityEngine;

public class _Splash_Screen : MonoBehaviour {
    float width;
    float height;
    float newAlpha;
    float time;
	// Use this for initialization
	void Awake () {
		guiTexture.color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
	}

	void Start () {
		width = Screen.width;
		height = Screen.height;
		
		guiTexture.pixelInset = new Rect(0, 0, width , height);
	}
	
	// Update is called once per frame
	void Update () {
		
		time += Time.deltaTime;
		
		if(time>3.0f){
			time = 0;
			Destroy(this.gameObject);
			newAlpha = 0;
		}
		newAlpha = Mathf.Lerp(1f, 0, time*2);
		guiTexture.color = new Color(0.5f, 0.5f, 0.5f, newAlpha);
		
	}
}
