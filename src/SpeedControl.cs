/*
 * Holds the game's shared state in static fields: speeds, score, health, ammo, the music flag and
 * the colour index. Other scripts read these fields directly. Awake loads the saved high score and
 * speed setting. Start resets the values for each run and sets ammo and health for the chosen
 * vehicle. Update adds to the score once a grace period has passed. PlayerPickup changes road
 * speed, enemy speed, CarInstantiate, the score rate and CarControl.speed according to the gear
 * and the current score.
 */
using UnityEngine;
using System.Collections;

public class SpeedControl : MonoBehaviour {

	public static int speed;
	
	public static int EcarSpeed,RoadSpeed;
	
	public static float CarInstantiate;
	
	public static int FXsound;
	    
	   public static  bool BGmusic;
	   public static bool isStart=true;
	   
	 public static int Score;
	 public static int HighScore;	
	 public static int PlayerCarSpeedStatus;
	
	 public static int t1,t2,t3,t4,t5,t6,t7,t8,t9,t10;
	 
	 public static int EcarSpeedSet
	 {
	 	get
		{
			return EcarSpeed;
		}
		set
		{
			EcarSpeed=value;
		}
	 }
	 
	 public static int RoadSpeedSet
	 {
	 	get
		{
			return RoadSpeed;
		}
		set
		{
			RoadSpeed=value;
		}
	 }
	 
	 public static bool BG_music
	 {
	 	get
		{
			return BGmusic;
		}
		set
		{
			BGmusic=value;
		}
	 }
	private float car1,car2,car3,bike;
	
	public static bool isCar;
	
	public static int Coins,OTScore;
	
	float carSpeed;

	#region  BonusScore
		public static int OtScore
		  {
			  get
			  {
				  return OTScore;
			  }
			  set
			  {
				  OTScore=value;
			  }
		  }
		  
		 public static  int CurrentScore
		  {
			  get
			  {
				  return Score;
			  }
			  set
			  {
				  Score=value;
			  }
		  }
		
	#endregion
	
	public static bool analog;
	
	bool isSpeed;	 	
		
	public static bool GameReady;
	
	float time,stime;
	
	/// <summary>
	/// Score rate in points per second: 16 in normal gear at the start, and up to 34 in high gear.
	/// </summary>
	public static int scoreState;
	 
	 public static bool GearInSpeed,isHighSpeed;
	 
	 public static int Health,ammo;
	 
	 float ScoreTime;
	 
	 public static int cindex;


	
	public static float accelerationVal;
	
	void Awake()
	{
		// A missing key reads as 0, so with nothing saved the Menu's default sensitivity of 70 is
		// used.
		HighScore=PlayerPrefs.GetInt("HighScore");		
		tempSpeed=PlayerPrefs.GetFloat("speed");
		if(tempSpeed <1)
		{
			tempSpeed = 70;
		}
	}
	
	void Start () 
	{			
		 EcarSpeed=50;
		 RoadSpeed=80;
		GameReady=true;	
		 scoreState=16;
		 OTScore=0;
		  GearInSpeed=false;

		
		
		// For a vehicle count outside 1–4, ammo and Health keep whatever values the statics
		// already held.
		switch(MenuHandler.vehiclCount)
		{
		case 1 :
			ammo=20;
			Health=2;
		break;
		case 2 :
			ammo=0;
			Health=4;	
		break;
		case 3 :
			ammo=12;
			Health=3;	
		break;
		case 4 :
			ammo=20;
			Health=4;	
		break;
		}
	}
	
	/// <summary>
	/// Filled in Awake and used as the base for CarControl.speed in PlayerPickup.
	/// </summary>
	float tempSpeed;
	
	// Update is called once per frame
	void Update () 
	{
		// No score accrues for the first 7 seconds. After that, time grows by deltaTime ×
		// scoreState, so 10 seconds at rate 16 adds 160, and OtScore bonus points are added on
		// top. Clearing GameReady resets time but not ScoreTime, so the grace period does not
		// apply again.
		ScoreTime+=Time.deltaTime;
		if(GameReady)
		{
			if(ScoreTime>7)
			{ 
				time+=Time.deltaTime*scoreState;
				Score=(int)Mathf.Round(time)+OtScore;
			}
		}
		else
		{
			time=0;
		}
	}
	
	void NewSpeedApply()
	{
			
	}
	
	IEnumerator WaitForNewSpeed(float time)
	{
		
		yield return new WaitForSeconds(time);
		
		NewSpeedApply();
	
	}
	
	
	
	/// <summary>
	/// x == 2 selects high gear, and any other value selects normal gear. With AIControl.checkAI
	/// set, fixed values are used. High gear sets CarControl.speed to tempSpeed plus a third: 70
	/// becomes about 93.3. Normal gear adds a fifth: 70 becomes 84.
	/// </summary>
	void PlayerPickup(int x)
	{
		PlayerCarSpeedStatus=x;
		if(AIControl.checkAI)
		{
			if(x==2)
			{
				if(MenuHandler.vehiclCount==4)
					CarInstantiate=2f;
				else
					CarInstantiate=2.9f;
				isSpeed=true;
				RoadSpeed=90;
				EcarSpeed=20;
				scoreState=32;
				GearInSpeed=true;
				CarControl.speed=tempSpeed+(tempSpeed/3);
			}
			else
			{
				if(MenuHandler.vehiclCount==4)
					CarInstantiate=1.8f;
				else
					CarInstantiate=3f;
				isSpeed=false;
				RoadSpeed=60;
				EcarSpeed=12;
				scoreState=16;
				GearInSpeed=false;
				CarControl.speed=tempSpeed+(tempSpeed/5);
			}
		}
		else
		{
			
			// Without the AI flag, speed depends on score tiers, checked from the highest down
			// with strict comparisons, so a score of exactly 1000 falls into the base tier. For
			// example, a score of 5000 in high gear gives RoadSpeed 220, EcarSpeed 140,
			// CarInstantiate 3.3 and rate 34. In normal gear it gives 160, 110, 3.3 and 17. High
			// gear adds a tenth to CarControl.speed, and normal gear uses tempSpeed as it is.
			if(x==2)
			{
				   	isHighSpeed=true;
						isSpeed=true;
						FXsound=0;
						GearInSpeed=true;
				CarControl.speed=tempSpeed+(tempSpeed/10);
				if(Score>20000) 
				  {
					  RoadSpeed=300;
					  EcarSpeed=220;			
					CarInstantiate=2.4f;
					scoreState=34;
				  }
				else if(Score>18000)
				  {
					  RoadSpeed=290;
					  EcarSpeed=210;
					CarInstantiate=2.6f;
						scoreState=34;
				  }
				  
				  else if(Score>16000) 
				  {
					  RoadSpeed=280;
					  EcarSpeed=200;
						CarInstantiate=2.7f;
						scoreState=34;
				  }
				else if(Score>14000)
				  {
					  RoadSpeed=270;
					  EcarSpeed=190;
						CarInstantiate=2.8f;
						scoreState=34;
				  }
				  
				  else if(Score>12000) 
				  {
					  RoadSpeed=260;
					  EcarSpeed=180;
						CarInstantiate=2.9f;
						scoreState=34;
				  }
				else if(Score>10000)
				  {
					  RoadSpeed=250;
					  EcarSpeed=170;
						CarInstantiate=3;
						scoreState=34;
				  }
				  else if(Score>8000) 
				  {
					  RoadSpeed=240;
					  EcarSpeed=160;
						CarInstantiate=3.1f;
						scoreState=34;
				  }
				else if(Score>6000)
				  {
					  RoadSpeed=230;
					  EcarSpeed=150;
						CarInstantiate=3.2f;
						scoreState=34;
				  }
				 else if(Score>4000) 
				  {
					  RoadSpeed=220;
					  EcarSpeed=140;
						CarInstantiate=3.3f;
						scoreState=34;
				  }
				else if(Score>2000)
				  {
					  RoadSpeed=210;
					  EcarSpeed=130;
						CarInstantiate=3.4f;
						scoreState=34;
				  }
				 else if(Score>1000) 
				  {
					  RoadSpeed=200;
					  EcarSpeed=120;
						CarInstantiate=3.5f;
						scoreState=34;
				  }
				 else
				  {
					  RoadSpeed=180;
					  EcarSpeed=100;
						CarInstantiate=4;
						scoreState=32;
				  }
			} 
			else 
			{
					isHighSpeed=false;
					isSpeed=false;
					GearInSpeed=false;
				CarControl.speed=tempSpeed;
				if(Score>20000) 
				  {
					  RoadSpeed=240;
					  EcarSpeed=180;
						CarInstantiate=2.7f;					
							scoreState=17;
				  }
				else if(Score>18000)
				  {
					  RoadSpeed=230;
					  EcarSpeed=170;
						CarInstantiate=2.8f;
							scoreState=17;
				  }
				  
				  else if(Score>16000) 
				  {
					  RoadSpeed=220;
					  EcarSpeed=160;
						CarInstantiate=2.9f;
							scoreState=17;
				  }
				else if(Score>14000)
				  {
					  RoadSpeed=210;
					  EcarSpeed=150;
						CarInstantiate=3;
						
						scoreState=17;
				  }
				  
				  else if(Score>12000) 
				  {
					  RoadSpeed=200;
					  EcarSpeed=140;
						CarInstantiate=3;
							scoreState=17;
				  }
				else if(Score>10000)
				  {
					  RoadSpeed=190;
					  EcarSpeed=130;
						CarInstantiate=3.1f;
							scoreState=17;
				  }
				  else if(Score>8000) 
				  {
					  RoadSpeed=180;
					  EcarSpeed=130;
						CarInstantiate=3.2f;
							scoreState=17;
				  }
				else if(Score>6000)
				  {
					  RoadSpeed=170;
					  EcarSpeed=120;
						CarInstantiate=3.2f;
							scoreState=17;
				  }
				 else if(Score>4000) 
				  {
					  RoadSpeed=160;
					  EcarSpeed=110;
						CarInstantiate=3.3f;
							scoreState=17;
				  }
				else if(Score>2000)
				  {
					  RoadSpeed=150;
					  EcarSpeed=100;
						CarInstantiate=3.4f;
						scoreState=17;
				  }
				 else if(Score>1000) 
				  {
					  RoadSpeed=130;
					  EcarSpeed=90;
						CarInstantiate=3.5f;					
							scoreState=17;
				  }
				 else
				  {
					  RoadSpeed=120;
					  EcarSpeed=80;
						CarInstantiate=4;
						scoreState=16;
				  }
			}
		}
		
		
		
	}

}
