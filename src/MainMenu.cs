/*
 * Drives the main menu. A tap swaps a button to its hit image and loads the CarSelectMenu, Options
 * or HighScore scene, and the background music follows SpeedControl.BGmusic.
 */
using UnityEngine;
using System.Collections;

public class MainMenu : MonoBehaviour {

	public GUITexture Play;
	public GUITexture options;
	public GUITexture scores;
	public GUITexture bg;

	float width, height;

	public AudioClip bgMusic;
	public AudioClip mnuSound;
	public Texture2D[] btnimages;

	// Use this for initialization

	void Awake (){
		width = Screen.width;
		height = Screen.height;
	}

	void Start () {
		// Adding a fortieth to each side lets the background overhang the screen; for example, a
		// width of 1280 becomes 1312.
		bg.pixelInset = new Rect(0,0,width+width/40,height+height/40);
		Play.pixelInset = new Rect(0,0,width/3,height/7);
		options.pixelInset = new Rect(0,0,width/3,height/7);
		scores.pixelInset = new Rect(0,0,width/3,height/7);

		
		musicOn();
	}

	void musicOn(){
		if(SpeedControl.BGmusic){
			audio.clip = bgMusic;
			audio.Play();
		}
		
		else{
			audio.clip = bgMusic;
			audio.Stop();
		}
	}
	
	// Update is called once per frame
	void Update () {
		// A button that is hit gets the odd btnimages index and every missed button gets the even
		// one, so each tap resets the buttons it missed.
		if(Input.GetMouseButtonDown(0)){
			Vector3 touchposition = Input.mousePosition;
			
			if(Play.HitTest(touchposition)){
				audio.PlayOneShot(mnuSound);
				Play.texture = btnimages[1];
				Application.LoadLevelAsync("CarSelectMenu");
			}
			else
			{
				Play.texture = btnimages[0];
			}
			
			if(options.HitTest(touchposition)){
				audio.PlayOneShot(mnuSound);
				options.texture = btnimages[3];
				Application.LoadLevel("Options");
			}
			else
			{
				options.texture = btnimages[2];
			}

			if(scores.HitTest(touchposition)){
				audio.PlayOneShot(mnuSound);
				scores.texture = btnimages[5];
				Application.LoadLevel("HighScore");
			}
			else
			{
				scores.texture = btnimages[4];
			}
		}
	}


	IEnumerator WaitAndLoadGamePlay(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		Application.LoadLevelAsync("GamePlay");
	}
}
