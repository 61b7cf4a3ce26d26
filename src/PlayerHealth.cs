/*
 * Handles hazards and damage for the player vehicle each frame. Side raycasts find walls and
 * blocks, and a forward ray consumes curve markers and coins. Enemy collisions reduce the shared
 * SpeedControl.Health, with a loss limit set per vehicle. Ammo is refilled over time, depending on
 * the vehicle. Every fatal path sends "gameOver" to this object's components, spawns an explosion
 * and destroys the vehicle.
 */
using UnityEngine;
using System.Collections;

public class PlayerHealth : MonoBehaviour {
 
	public AudioClip WarnningSound;
	/// <summary>
	/// This timer is shared by the left and right checks. Scraping either wall adds to the same
	/// timer, and a clear ray on either side resets it.
	/// </summary>
	float friction_time;
	int collide;
	ParticleEmitter FrictionSparkLeft;
	ParticleEmitter FrictionSparkRight;
	public GameObject Explosion,LostPopup;
 	public RaycastHit hit;
	
	float playtime;
	bool isplay;
	
	/// <summary>
	/// collideTime counts Enemy collisions. collideSide counts full seconds spent scraping a wall.
	/// </summary>
	int collideTime,collideSide;
	float RCTime;
	
	/// <summary>
	/// The vehicle type is read once in Start, so later changes to MenuHandler.vehiclCount do not
	/// affect the collision limits.
	/// </summary>
	int TempVehicle;
	
	// Use this for initialization
	void Start () 
	{
		TempVehicle=MenuHandler.vehiclCount;
		FrictionSparkLeft=transform.Find("FrictionSpark_Left/Sparks").gameObject.GetComponent<ParticleEmitter>();
		FrictionSparkRight=transform.Find("FrictionSpark_Right/Sparks").GetComponent<ParticleEmitter>();
		FrictionSparkLeft.emit=false;
		FrictionSparkRight.emit=false;
		isplay=true;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Both spark emitters are switched off each frame and turned back on only while a wall is
		// within 2 units. This way the sparks stop as soon as the scraping ends.
		FrictionSparkLeft.emit=false;
		FrictionSparkRight.emit=false; 
		Vector3 left=transform.TransformDirection(Vector3.left);
		Vector3 right=transform.TransformDirection(Vector3.right);
		Vector3 forward=transform.TransformDirection(Vector3.forward);
		
		// A wall within 3 units plays the warning, at most once a second, and within 2 units it
		// scrapes. Each full second of scraping costs one health. The fourth such second
		// (collideSide above 3) destroys the vehicle.
		playtime+=Time.deltaTime;
		if(Physics.Raycast(transform.position,right,out hit,3))
		{
			Debug.DrawLine(transform.position,hit.point);
			if(hit.collider.gameObject.tag=="Wall")
			{
				if(playtime>1)
				{
					audio.PlayOneShot(WarnningSound);
					playtime=0;
				}
				if(hit.distance<2)
				{
					FrictionSparkRight.emit=true;
					friction_time+=Time.deltaTime;
					if(friction_time>1)
					{
					    collideSide++;
				        SpeedControl.Health--;
						friction_time=0;
						if(collideSide>3)
						{ 
							SendMessage("gameOver",1);
							Instantiate(Explosion,transform.position+new Vector3(0,8,0), transform.rotation);
					         Destroy(gameObject);
						}
						else
						{	
						  if(!GameObject.Find("LostPopup(Clone)"))
					 	       Instantiate(LostPopup);
						}
					}
				}
				else
				{
					FrictionSparkRight.emit=false;
					friction_time=0;
				}				
			}
			
			// A "Blockx" object within 3 units on the right ends the game at once. The left ray
			// has no such check.
			if(hit.collider.tag=="Blockx")
			 {
			 	SendMessage("gameOver",1);
					 Instantiate(Explosion,transform.position+new Vector3(0,8,0), transform.rotation);
					 	Destroy(gameObject);
			}
  		}
	
		if(Physics.Raycast(transform.position,left,out hit, 3))
		{			
			Debug.DrawLine(transform.position,hit.point);			
						
			if(hit.collider.gameObject.tag=="Wall")
			{
				if(playtime>1)
				{
					audio.PlayOneShot(WarnningSound);
					playtime=0;
				}
				if(hit.distance<2)
				{
					FrictionSparkLeft.emit=true;
					friction_time+=Time.deltaTime;
					if(friction_time>1)
					{
					    collideSide++;
				        SpeedControl.Health--;
						friction_time=0;
						if(collideSide>3)
							{ 
							       SendMessage("gameOver",1);
							 		Instantiate(Explosion,transform.position+new Vector3(0,8,0), transform.rotation);
					    			    Destroy(gameObject);
							}
						else
						{	
						if(!GameObject.Find("LostPopup(Clone)"))
					        Instantiate(LostPopup);	
						}
					}
				 }
				 else
				 {
					FrictionSparkLeft.emit=false;
					friction_time=0;
			     }	
		  }
	    }
	    
	    // Curve markers are destroyed when they are seen, so each one changes the _AutoInstantiate
	    // flags only once. "centry" starts the trigger, and "cend" clears both flags.
	    if(Physics.Raycast(transform.position,forward,out hit, 20))
		{		
		if(hit.collider.tag=="centry")
				{
					_AutoInstantiate.isTrigger=true;
					Destroy(hit.collider.gameObject);
				}
				if(hit.collider.tag=="cend")
				{
					_AutoInstantiate.isCurv=false;
					_AutoInstantiate.isTrigger=false;
					Destroy(hit.collider.gameObject);
				}
				if(hit.collider.tag=="coins")
			 {
			 	
			 		Destroy(hit.collider.gameObject);
			}
	 	}
	 
	 
	 	// A "Block" within 2 units on either side is fatal.
	 	if(Physics.Raycast(transform.position,left,out hit, 2))
		{		
			Debug.DrawLine(transform.position,hit.point,Color.red);	
			if(hit.collider.tag=="Block")
			 {
			 	 SendMessage("gameOver",1);
					 Instantiate(Explosion,transform.position+new Vector3(0,8,0), transform.rotation);
					 	Destroy(gameObject);
			}			
	    }
	    
	    if(Physics.Raycast(transform.position,right,out hit, 2))
		{		
			Debug.DrawLine(transform.position,hit.point,Color.red);	
			if(hit.collider.tag=="Block")
			 {
			 	 SendMessage("gameOver",1);
					 Instantiate(Explosion,transform.position+new Vector3(0,8,0), transform.rotation);
					 	Destroy(gameObject);
			}			
	    }	
	    // Every 8 seconds, ammo gains 2 while it is below the cap: 16 for vehicle 1, 12 for
	    // vehicle 3 and 20 for vehicle 4. Vehicle 2 gets no refill. The cap is checked before
	    // adding, so 15 on vehicle 1 becomes 17.
	    switch(MenuHandler.vehiclCount)
		{
		case 1 :
		if(SpeedControl.ammo<16)
		{
			RCTime+=Time.deltaTime;
			if(RCTime>8)
			{
				SpeedControl.ammo+=2;
				RCTime=0;
			}
		}
		break;
		case 3 :
		if(SpeedControl.ammo<12)
		{
			RCTime+=Time.deltaTime;
			if(RCTime>8)
			{
				SpeedControl.ammo+=2;
				RCTime=0;
			}
		}
		break;
		case 4 :
		if(SpeedControl.ammo<20)
		{
			RCTime+=Time.deltaTime;
			if(RCTime>8)
			{
				SpeedControl.ammo+=2;
				RCTime=0;
			}
		}
		break;
		}
	}
	
	/// <summary>
	/// Each Enemy hit costs one health. The game ends on the 2nd hit for vehicle 1, the 3rd for
	/// vehicle 3 and the 4th for vehicles 2 and 4. These limits match the starting Health values
	/// SpeedControl.Start gives each vehicle (2, 4, 3, 4), so with no scrape damage the game ends
	/// as Health reaches 0.
	/// </summary>
	void OnCollisionEnter(Collision collision)
	{
		if(collision.gameObject.tag=="Enemy")
		{
			collideTime++; 
			SpeedControl.Health--;
			switch(TempVehicle)
			{
			case 1 :
			if(collideTime>1)
			{
				 SendMessage("gameOver",1);
						Instantiate(Explosion,transform.position+new Vector3(0,2.5f,0), transform.rotation); 
						Destroy(gameObject);
			}
			else
				Instantiate(LostPopup);
			break;
			case 2 :
			if(collideTime>3)
			{
				 SendMessage("gameOver",1);
						Instantiate(Explosion,transform.position+new Vector3(0,2.5f,0), transform.rotation); 
						Destroy(gameObject);
			}
			else
				Instantiate(LostPopup);
			break;
			case 3 :
			if(collideTime>2)
			{
				 SendMessage("gameOver",1);
						Instantiate(Explosion,transform.position+new Vector3(0,2.5f,0), transform.rotation); 
						Destroy(gameObject);
			}
			else
				Instantiate(LostPopup);
			break;
			case 4 :
			if(collideTime>3)
			{
				 SendMessage("gameOver",1);
						Instantiate(Explosion,transform.position+new Vector3(0,2.5f,0), transform.rotation); 
						Destroy(gameObject);
			}
			else
				Instantiate(LostPopup);
			break;
			}
		}
	}
	
	IEnumerator Kill(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		 
	}
	
	IEnumerator WaitAndDestroy(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		Destroy(gameObject);
		 
	}
	
	/// <summary>
	/// Enemy and coin objects whose trigger touches the player are removed.
	/// </summary>
	void OnTriggerEnter(Collider coll)
	{
		
		if(coll.collider.tag=="Enemy")
		{
			Destroy(coll.gameObject);
		}
		
		if(coll.collider.tag=="coins")
		{
			
				Destroy(coll.gameObject);

		}
	}
}
