/*
 * Runs the in-game HUD: it sizes the pause button and meters to the screen, opens the pause menu
 * on a tap, mirrors SpeedControl's score, coins, health and ammo each frame, and shows the
 * game-over screen. Other scripts reach it through static flags that Update polls, with
 * PlayerState and PlayMusic set from MessageTransfer.
 */
using UnityEngine;
using System.Collections;

public class GamePlayMenu : MonoBehaviour {

	public GUITexture pause;
	public GameObject GamePauseMenu;
	public GameObject GameOver;
	public GUIText Score;
	public GUIText Coins;
	public static bool enableMenu;
	public static bool PlayerState;
	public AudioClip bgMusic;
	public static bool PlayMusic;
	public static bool isPause;
	float width, height;

	public GUITexture HealthIcon;
	public Texture2D[] healthImg;
	public GUITexture amoMeter;
	public Texture2D[] amoImg;
	public GUITexture shootTexture;
	void Awake (){
		width = Screen.width;
		height = Screen.height;
		AIControl.checkAI = false;
		AIControl.isTraffic = false;
	}

	void Start () {
		pause.pixelInset = new Rect(0,0,width/3,height/5);
		HealthIcon.pixelInset = new Rect(0,0, width/3, height/16);
		amoMeter.pixelInset = new Rect(0,0, width/3, height/8);
		enableMenu = true; 
		PlayerState = false;
		PlayMusic = false;
		musicOn();
		// isPause true lets the pause button respond. WaitAndShowGameOver clears it, so the pause
		// menu cannot open over game over.
		isPause = true;
	}

	// Update is called once per frame
	void Update () {

		if(isPause){
			if(Input.GetMouseButtonDown(0)){
				Vector3 touchposition = Input.mousePosition;
				
				if(enableMenu){
					// Setting enableMenu false blocks a second pause menu; Update never sets it
					// back to true.
					if(pause.HitTest(touchposition)){
						Instantiate(GamePauseMenu);
						Time.timeScale = 0;
						enableMenu = false;
						CarControl.SoundPause = true;
					}
				}
			}
		}


		Score.text = ""+ SpeedControl.Score;
		Coins.text = "Coins :" + SpeedControl.Coins;

		// PlayerState is set from MessageTransfer.gameOver; WaitAndShowGameOver clears it at once,
		// so only one coroutine starts.
		if(PlayerState){
			StartCoroutine(WaitAndShowGameOver(0.8f));
		}

		if(PlayMusic){
			musicOn();
			PlayMusic = false;
		}

		// Health maps to five icons. Above 3 gives index 0, then each point lower moves one index,
		// so health 2 shows healthImg[2] and 0 or less shows healthImg[4].
		if(SpeedControl.Health > 3){
			HealthIcon.texture = healthImg[0];
		}
		
		
		else if(SpeedControl.Health > 2){
			HealthIcon.texture = healthImg[1];
		}
		
		else if(SpeedControl.Health > 1){
			HealthIcon.texture = healthImg[2];
		}
		
		else if(SpeedControl.Health > 0){
			HealthIcon.texture = healthImg[3];
		}
		
		
		else{
			HealthIcon.texture = healthImg[4];
		}

		// For vehiclCount 2 the shoot button is hidden and the meter is empty. Otherwise each two
		// ammo is one image: 17 gives amoImg[1] and 0 or less gives amoImg[10], so eleven images
		// are needed.
		if(MenuHandler.vehiclCount == 2){
			shootTexture.gameObject.SetActiveRecursively(false);
			amoMeter.texture = amoImg[10];
		}
		else{
			shootTexture.gameObject.SetActiveRecursively(true);
			if(SpeedControl.ammo > 18){
				amoMeter.texture = amoImg[0];
			}

			else if(SpeedControl.ammo > 16){
				amoMeter.texture = amoImg[1];
			}

			else if(SpeedControl.ammo > 14){
				amoMeter.texture = amoImg[2];
			}

			else if(SpeedControl.ammo > 12){
				amoMeter.texture = amoImg[3];
			}

			else if(SpeedControl.ammo > 10){
				amoMeter.texture = amoImg[4];
			}

			else if(SpeedControl.ammo > 8){
				amoMeter.texture = amoImg[5];
			}

			else if(SpeedControl.ammo > 6){
				amoMeter.texture = amoImg[6];
			}

			else if(SpeedControl.ammo > 4){
				amoMeter.texture = amoImg[7];
			}

			else if(SpeedControl.ammo > 2){
				amoMeter.texture = amoImg[8];
			}

			else if(SpeedControl.ammo > 0){
				amoMeter.texture = amoImg[9];
			}

			else{
				amoMeter.texture = amoImg[10];
			}
		}


		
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
	
	IEnumerator WaitAndShowGameOver(float waitTime)
	{
		PlayerState = false;
		yield return new WaitForSeconds(waitTime);
		// Time.timeScale drops to 0 only after the wait, so the 0.8 seconds run in game time.
		isPause = false;
		Instantiate(GameOver);
		Time.timeScale = 0;
	}
}
