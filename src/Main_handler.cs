/*
 * Handles taps on the 3D main menu. A GUI back button and raycasts against tagged colliders drive
 * camera animations, level selection, sound and scene loading. cmd records the open camera panel
 * (2 after Play or arcade, 3 after options or credits), so back plays the matching close
 * animation. CurrentLevel steps between 1 and 4 and raises flags on Anim_Level_Select. Tapped
 * items get isTap set on their GlowTap component.
 */
using System.Collections; 
using System.Collections.Generic; 
using UnityEngine;


public class Main_handler : MonoBehaviour
{	
	private Ray ray;
	private RaycastHit hit;

	public GUITexture back;
	public GameObject Play;
	public GameObject Options;
	public GameObject Exit;
	public GameObject SoundOnOFF;
	public GameObject Next;
	public GameObject Prev;
	public GameObject GameCenter;
	public GameObject Go;
	public AudioClip bgMusic, touch; 
	public GameObject Ec1;
	public GameObject Ec2;
	public GameObject Ec3;
	public GameObject Ec4;
	public GameObject Ec5;
	public GameObject Ec6;
	public GameObject Ec7;
	
	

	public int CurrentLevel=1; 
	public bool isHard, isAnalogue, isFX;

	private bool isback = true;
	/// <summary>
	/// A value of 1 means no panel is open, so back only plays the touch sound.
	/// </summary>
	private int cmd = 1;
	public static bool isCar;
	public static bool isBike;

	// Use this for initialization
	void Start () {
		// Play starts the music, then FxSettings stops it again unless isFX was set in the
		// inspector.
		audio.clip = bgMusic;
		audio.Play();
		FxSettings();
	}
	// Update is called once per frame
	void Update (){
		
		if(Input.GetMouseButtonDown(0)){
			Vector3 touchposition = Input.mousePosition; 
			// Credits also set cmd to 3, so back from credits plays _CamOption_Close.
			if(back.HitTest(touchposition) && isback){
				switch(cmd){ 
				case 1:
					break; 
				case 2:
					animation.CrossFade("_CamAnim_Close", 0.2f);
					cmd = 1; 
					break; 
				case 3:
					animation.CrossFade("_CamOption_Close", 0.2f);
					cmd = 1;
					break;
				} 
				audio.PlayOneShot(touch); 
				
			}
		}
		
		
		// Coding for managing the onClicks...
		if (Input.GetMouseButtonDown(0)){
			
			
			// Both raycasts use this same ray and hit the same collider, so its tag matches at
			// most one branch across the two blocks.
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			if(Physics.Raycast(ray, out hit, 500)){
				
				if(hit.collider.tag == "arcade"){ 
					Anim_Menu.isAcarde = true;
					isback = true;
					cmd = 2;
					audio.PlayOneShot(touch);
					
				}
				
				else if(hit.collider.tag == "NextLevel"){ 
					
					audio.PlayOneShot(touch);
					
					// Next caps CurrentLevel at 4. From 2 it moves to 3 and sets isL2_Close and
					// isL3_Open; at 4 the tap only plays the sound.
					if(CurrentLevel < 4){
						
						CurrentLevel++;
						
						if(CurrentLevel > 3){
							Anim_Level_Select.isL3_Close = true;
							Anim_Level_Select.isL4_Open = true;
						}
						
						else if(CurrentLevel> 2){ 
							Anim_Level_Select.isL2_Close = true;
							Anim_Level_Select.isL3_Open = true;
						}
						else if(CurrentLevel > 1){ 
							Anim_Level_Select.isL1_Close = true;
							Anim_Level_Select.isL2_Open = true;
						}
						
						else if(CurrentLevel>0){
							Anim_Level_Select.isL1_Open = true;
						} 
					}     
					
				}
				
				else if(hit.collider.tag == "PrevLevel"){
					
					audio.PlayOneShot(touch);
					// Prev stops at 1. The R flags name the old level closing and the new one
					// opening, so going from 3 to 2 sets isR3_Close and isR2_Open.
					if(CurrentLevel > 1){

						CurrentLevel--;
						
						if(CurrentLevel > 3){
							Anim_Level_Select.isR5_Close = true;
							Anim_Level_Select.isR4_Open = true;
						}
						else if(CurrentLevel > 2){ 
							Anim_Level_Select.isR4_Close = true;
							Anim_Level_Select.isR3_Open = true; 
						}
						else if(CurrentLevel > 1){ 
							Anim_Level_Select.isR3_Close = true;
							Anim_Level_Select.isR2_Open = true; 
						}
						else if(CurrentLevel > 0){ 
							Anim_Level_Select.isR2_Close = true;
							Anim_Level_Select.isR1_Open = true; 
						}
					}   
				}
				
				else if(hit.collider.tag == "gamecenter"){
					
					audio.PlayOneShot(touch);
					GameCenter.GetComponent<GlowTap>().isTap = true;
					
				}
				
				else if(hit.collider.tag == "go"){ 
					
					audio.PlayOneShot(touch);
					Go.GetComponent<GlowTap>().isTap = true;
					// The 0.2 second delay lets the Go highlight start before GamePlay loads.
					StartCoroutine(StartLoading(0.2f));
					cmd = 1;
					
				}
				
				else if(hit.collider.tag == "option"){ 
					
					Options.GetComponent<GlowTap>().isTap = true;
					
					animation.CrossFade("_CamOption_Open", 0.2f);
					isback = true;
					cmd = 3;
				}
				
				else if(hit.collider.tag == "sound"){
					audio.PlayOneShot(touch);
					// Toggling isFX and calling FxSettings plays or stops the background music on
					// this audio source.
					if(isFX){
						isFX = false;
					}
					else
					{
						isFX = true;
					}
					FxSettings();
				}
				
				else if(hit.collider.tag == "credits"){
					
					audio.PlayOneShot(touch);
					
					animation.CrossFade("Anim@Cam_Credits", 0.2f);
					cmd = 3;
				}
				
				
			}
			
			if(Physics.Raycast(ray, out hit, 500)){
				
				if(hit.collider.tag == "Play"){
					isback = true;
					animation.CrossFade("_CamAnim_Open", 0.2f);
					cmd = 2;
				}
				
				else if(hit.collider.tag == "TapTo"){
					audio.PlayOneShot(touch);
					StartCoroutine(StartLoading(0.1f));
				}
				
				else if(hit.collider.tag == "C1"){
					Ec1.GetComponent<GlowTap>().isTap = true;
					audio.PlayOneShot(touch);
				}
				
				else if(hit.collider.tag == "C2"){
					Ec2.GetComponent<GlowTap>().isTap = true;
					audio.PlayOneShot(touch);
				}
				
				else if(hit.collider.tag == "C3"){
					Ec3.GetComponent<GlowTap>().isTap = true;
					audio.PlayOneShot(touch);
				}
				
				else if(hit.collider.tag == "C4"){
					Ec4.GetComponent<GlowTap>().isTap = true;
					audio.PlayOneShot(touch);
				}
				
				else if(hit.collider.tag == "C5"){
					Ec5.GetComponent<GlowTap>().isTap = true;
					audio.PlayOneShot(touch);
				}
				
				else if(hit.collider.tag == "C6"){
					Ec6.GetComponent<GlowTap>().isTap = true;
					audio.PlayOneShot(touch);
				}
				
				else if(hit.collider.tag == "C7"){
					Ec7.GetComponent<GlowTap>().isTap = true;
					audio.PlayOneShot(touch);
				}
			}
		} //Click Ends 
	}
	
	IEnumerator StartLoading(float time){
		yield return new WaitForSeconds(time);
		Application.LoadLevel("GamePlay");
	}

	
	/// <summary>
	/// Play restarts bgMusic from its beginning each time isFX turns on.
	/// </summary>
	void FxSettings(){
		
		if(isFX){ 
			audio.Play();
		}
		else{
			audio.Stop();
		} 
	}
	

} // End 
