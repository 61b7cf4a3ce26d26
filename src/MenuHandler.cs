/*
 * Runs the main menu by tapping: each press is tested against the Back texture, then ray-cast into
 * the scene, and the tag of the collider hit picks the action. Taps play a sound, flash the button
 * through its GlowTap, switch menu animations, step the sensitivity and sound meters, or cycle
 * four vehicles and their colours. Choices are kept in statics and in the saved speed preference,
 * and Go loads the GamePlay scene. cmd records which screen is open, so Back plays the matching
 * return clip.
 */
using UnityEngine;


public class MenuHandler : SpeedControl {
	
	public AudioClip TapSound;
	public AudioClip MenuSound;
	Ray ray;
	RaycastHit hit;
	
	
	public GUITexture Back;
	
	
	public Texture[] SensitivitySeg;
	public Texture[] SoundSeg;
	public GameObject TapPlay;
	public GameObject TapOption;
	public GameObject SensitivityMtr;
	public GameObject TapSensitivityPlus;
	public GameObject TapSensitivityMinus;
	public GameObject SoundMtr;
	public GameObject TapSoundPlus;
	public GameObject TapSoundMinus;
	
	public GameObject TapPrevious;
	public GameObject TapNext;
	public GameObject TapGo;
	public GameObject TapCredits;
	
	
	float width;
	float height;
	float AnimationVal;
	
	/// <summary>
	/// Set to 1 by Options and Credits and to 3 by Play; Back plays Animation1 for 1 and Animation5
	/// for 3.
	/// </summary>
	int cmd = 1; // 1 denote options Back
	
	public bool isMusic = true;
	bool isBack = true;
	
	float carVal;
	float bikeVal;
	/// <summary>
	/// Volume change per sound step. With the listener at 0.5 and the meter at step 2, step 4
	/// reaches 1.0 and step 0 reaches 0.
	/// </summary>
	public static float volumeVal;
	
	float senVal;
	
	/// <summary>
	/// Selected vehicle, from 1 to 4, moved by Previous and Next. Like vehicleColor it is static,
	/// so both keep their values when GamePlay loads.
	/// </summary>
	public static int vehiclCount = 1;
	
	public static int vehicleColor;
	public Texture[] VehicleTexture;
	public Texture[] ColorTexture;
	
	public GameObject Vehicle;
	public GameObject Color1;
	public GameObject Color2;
	public GameObject Color3;
	public GameObject Color4;
	
	float TempSpeed;
	
	
	bool isTap;
	
	void Awake()
	{
		width = Screen.width;
		height = Screen.height;
		AudioListener.volume = 0.5f;
		MenuMusic();
		
		
	}
	
	// Use this for initialization
	void Start () {
		
		
		TempSpeed = PlayerPrefs.GetFloat("speed");
		// GetFloat gives 0 when no value is saved, so a first run stores the default of 70.
		if(TempSpeed <1)
		{
			PlayerPrefs.SetFloat("speed", 70);
		}
		
		volumeVal = 0.25f;
			vehiclCount=1;
		vehicleColor = 11;
		// Steps go on from the saved sensitivity, 70 on a first run.
		senVal=PlayerPrefs.GetFloat("speed");
		// Sizes the Back button to a quarter of the screen width and a seventh of its height.
		Back.pixelInset = new Rect(0,0,width/4,height/7);
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.GetMouseButtonDown(0))
		{
			
	
			
			Vector3 pt = Input.mousePosition;
							if(Back.HitTest(pt)  && isBack)
							{
							
							             switch(cmd)
										{
							
									case 1 :
										animation.CrossFade("Animation1",0.2f);
										
										
										break;
									case 2:
										
										animation.CrossFade("Animation1",0.2f);
										
										break;
										
									case 3:
										animation.CrossFade("Animation5",0.2f);
										
										break;
														
										}
							      audio.PlayOneShot(TapSound);
									
							
							}
					
							
						
						
			ray = Camera.main.ScreenPointToRay(Input.mousePosition);
			
				// Casts up to 500 units from the main camera through the tap point.
				if(Physics.Raycast(ray, out hit, 500))
				{
					
				
					// Colour taps act only on vehicles 3 and 4, and the texture index is
					// vehicleColor plus 2. Vehicle 3 uses colours 0 to 3 and vehicle 4 colours 4
					// and 5.
					if (hit.collider.tag == "Color1")
					{
						switch(vehiclCount)
						{
							case 3:
							audio.PlayOneShot(TapSound);
							Vehicle.renderer.material.mainTexture=VehicleTexture[2];
							vehicleColor = 0;
							break;
							case 4:
							audio.PlayOneShot(TapSound);
							Vehicle.renderer.material.mainTexture=VehicleTexture[6];
							vehicleColor = 4;
							break;
						}
					}
					
					if (hit.collider.tag == "Color2")
					{
						switch(vehiclCount)
						{
							case 3:
							audio.PlayOneShot(TapSound);
							Vehicle.renderer.material.mainTexture=VehicleTexture[3];
							vehicleColor = 1;
							break;
							case 4:
							audio.PlayOneShot(TapSound);
							Vehicle.renderer.material.mainTexture=VehicleTexture[7];
							vehicleColor = 5;
							break;
						}
					}
					
					if (hit.collider.tag == "Color3")
					{
						switch(vehiclCount)
						{
							case 3:
							audio.PlayOneShot(TapSound);
							Vehicle.renderer.material.mainTexture=VehicleTexture[4];
							vehicleColor = 2;
							break;
						}
						
					}
					if (hit.collider.tag == "Color4")
					{
						switch(vehiclCount)
						{
							case 3:
							audio.PlayOneShot(TapSound);
							Vehicle.renderer.material.mainTexture=VehicleTexture[5];
							vehicleColor = 3;
							break;
						}
					}
					
					if (hit.collider.tag == "Play")
					{
					  audio.PlayOneShot(TapSound);
						TapPlay.GetComponent<GlowTap>().isTap=true;
					animation.CrossFade("Animation2",0.2f);
						cmd = 3;
						
					}
					
					if(hit.collider.tag == "Option")
					{
				  audio.PlayOneShot(TapSound);
						TapOption.GetComponent<GlowTap>().isTap=true;
						
					animation.CrossFade("Animation3",0.2f);
						cmd =1;
						
					}
					
					
					
					if (hit.collider.tag == "SensMinusCol")
					{
						
						TapSensitivityMinus.GetComponent<GlowTap>().isTap=true;
						
						// SenIndx stays between 1 and 4; a step up adds a quarter to senVal and a step
						// down takes a fifth, so the two undo each other.
						if(SensitivityMeter.SenIndx >1)
						{
							
						audio.PlayOneShot(TapSound);
						SensitivityMtr.GetComponent<SensitivityMeter>().isTapSen=true;
							SensitivityMeter.SenIndx--;
							// Example: 70 goes up to 87.5, and a fifth of 87.5 brings it back to
							// 70.
							senVal-=(senVal/5);
							PlayerPrefs.SetFloat("speed",senVal);
							
							
						}
						
					}
					
					if (hit.collider.tag == "SensPlusCol")
					{
						TapSensitivityPlus.GetComponent<GlowTap>().isTap=true;
						if(SensitivityMeter.SenIndx <4)
						{
						audio.PlayOneShot(TapSound);
							SensitivityMtr.GetComponent<SensitivityMeter>().isTapSen=true;
							SensitivityMeter.SenIndx++;
							senVal+=(senVal/4);
							PlayerPrefs.SetFloat("speed",senVal);
						}
						
					}
					
					if (hit.collider.tag == "SoundMinusCol")
					{
						TapSoundMinus.GetComponent<GlowTap>().isTap=true;
						if(SoundMeter.SoundIndx >0)
						{
							audio.PlayOneShot(TapSound);
							SoundMtr.GetComponent<SoundMeter>().isTapSound=true;
						SoundMeter.SoundIndx--;
							AudioListener.volume-=volumeVal;
						}
						
					}
					
					if (hit.collider.tag == "SoundPlusCol")
					{
						TapSoundPlus.GetComponent<GlowTap>().isTap=true;
						if(SoundMeter.SoundIndx <4)
						{
							audio.PlayOneShot(TapSound);
							SoundMtr.GetComponent<SoundMeter>().isTapSound=true;
						SoundMeter.SoundIndx++;
							AudioListener.volume+=volumeVal;
						}
						
					}
					
					if(hit.collider.tag == "Credits")
					{
						  audio.PlayOneShot(TapSound);
					TapCredits.GetComponent<GlowTap>().isTap=true;
					animation.CrossFade("Animation4",0.2f);
						cmd =1;
						
					}
					
					
					
					
					
					
					
					
					
					
					if (hit.collider.tag == "PreviousCol")
					{
						TapPrevious.GetComponent<GlowTap>().isTap=true;
						// vehiclCount stays between 1 and 4; each step re-textures the vehicle and
						// swatches through ColorSetForVehicle.
						if(vehiclCount>1)
						{
							audio.PlayOneShot(TapSound);
							vehiclCount--;
							ColorSetForVehicle();
							
						}
					}
					
					if (hit.collider.tag == "NextCol")
					{
						TapNext.GetComponent<GlowTap>().isTap=true;
						if(vehiclCount <4)
						{
							audio.PlayOneShot(TapSound);
							vehiclCount++;
							ColorSetForVehicle();
						}
						
					}
					
					// Runs after every tap that hits any collider. Vehicles 1 and 2 hide all
					// swatches, and vehicle 4 hides only swatches 3 and 4. Vehicle 4 can only be
					// reached from 3, where all four were shown, so swatches 1 and 2 stay visible.
					if(vehiclCount == 1 || vehiclCount == 2)
					{
					Color1.SetActiveRecursively(false);
					Color2.SetActiveRecursively(false);
					Color3.SetActiveRecursively(false);
					Color4.SetActiveRecursively(false);
					}
					else if(vehiclCount == 4)
				{
						
						
						Color3.SetActiveRecursively(false);
					Color4.SetActiveRecursively(false);
				}
					else
					{
					Color1.SetActiveRecursively(true);
					Color2.SetActiveRecursively(true);
					Color3.SetActiveRecursively(true);
					Color4.SetActiveRecursively(true);
					}
					
					
					
					
					
				if (hit.collider.tag == "GoCol")
					{
						audio.PlayOneShot(TapSound);
						TapGo.GetComponent<GlowTap>().isTap=true;
						
						
						// The chosen vehicle and colour travel in the statics, and the sensitivity
						// in the saved speed.
						Application.LoadLevel("GamePlay");
	
						
					}
					
					
				}
				
				
							
			
		}
	}
									
									
	/// <summary>
	/// Resets the vehicle texture to the first colour of the new vehicle and relabels the swatches.
	/// Vehicle 2 only changes the texture through bike, which leaves vehicleColor as it was.
	/// </summary>
	void ColorSetForVehicle()
	{
							switch(vehiclCount)
							{
								case 1:
								vehicleColor =0;
								Vehicle.renderer.material.mainTexture = VehicleTexture[0];
								break;
								case 2 :
								bike();
								
								break;
							
								case 3:
								vehicleColor =0;
								Vehicle.renderer.material.mainTexture = VehicleTexture[2];
								Color1.renderer.material.mainTexture=ColorTexture[6];
								Color2.renderer.material.mainTexture=ColorTexture[7];
								Color3.renderer.material.mainTexture=ColorTexture[2];
								Color4.renderer.material.mainTexture=ColorTexture[3];
								
								
								
								break;
								
								case 4:
								vehicleColor =4;
								Vehicle.renderer.material.mainTexture = VehicleTexture[6];
								
								Color1.renderer.material.mainTexture=ColorTexture[6];
								Color2.renderer.material.mainTexture=ColorTexture[5];
								
								
								break;
							}
	}
	
	
	/// <summary>
	/// Called from Awake, so isMusic holds the value set on the component before play; the menu
	/// clip plays or stops according to it.
	/// </summary>
	void MenuMusic()
	 {
	  
		if(isMusic)
		{
		  audio.clip = MenuSound;
			audio.Play();
		}
		
		else
		{
			audio.clip = MenuSound;
			audio.Stop();
		}
	}
	void bike()
	{
		Vehicle.renderer.material.mainTexture = VehicleTexture[1];
	}
	
}
