/*
 * Runs the pause menu: Start sizes the background and three buttons to the screen, and each click
 * tests every button, showing its pressed texture from sounds (odd index) or its normal one (even)
 * and acting on a hit.
 */
using UnityEngine;

public class inGameMenu : MonoBehaviour {
	public GUITexture bg;
	public GUITexture resume;
	public GUITexture retry;
	public GUITexture mainMenu;
	public Texture2D[] sounds;
	float width;
	float height;
	// Use this for initialization
	void Awake () {
		width = Screen.width;
		height = Screen.height;
	}
	void Start () {
		// The background is 10% larger than the screen in each direction.
		bg.pixelInset = new Rect(0, 0, width +width/10 , height +height/10);
		resume.pixelInset = new Rect(0, 0, width/4, height/11);
		retry.pixelInset = new Rect(0, 0, width/4, height/11);
		mainMenu.pixelInset = new Rect(0, 0, width/4 , height/11);
		
		
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown(0)) {
						Vector3 touchPos = Input.mousePosition;
						if (resume.HitTest(touchPos)) {
							resume.texture = sounds[1];
							// Restoring timeScale to 1 unpauses play; the same line before each
							// scene load matters because timeScale carries over into the new
							// scene.
							Time.timeScale = 1;
							Destroy (this.gameObject);
							GamePlayMenu.enableMenu = true;
						CarControl.SoundPause = true;
						} else {
						resume.texture = sounds[0];	
						}
						if (retry.HitTest(touchPos))
						{
							retry.texture = sounds[3];
							Time.timeScale = 1;
								GamePlayMenu.enableMenu = true;
						Application.LoadLevel ("GamePlay");
						}else{
							retry.texture = sounds[2];	
						}
						if (mainMenu.HitTest(touchPos))
						{
							mainMenu.texture = sounds[5];
							Time.timeScale = 1;
						Application.LoadLevel ("Menu");
						}else{
							mainMenu.texture = sounds[4];	
						}
						
					}
		
	}
}
