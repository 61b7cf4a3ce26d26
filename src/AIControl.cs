/*
 * Drives a traffic car that may swerve sideways toward the player and reacts to hits. Awake rolls
 * once whether the car swerves and dims both indicators. Within 70 units of the player, Update
 * locks a side and slides the car that way, blinking that indicator and yawing the car through
 * Turn. After 1.2 seconds, or on a wall or enemy beside it, the car stops and swings back through
 * the reverse-turn methods. Collisions either fling the car and explode it later, or explode it at
 * once.
 */
using UnityEngine;
using System.Collections;

public class AIControl : MonoBehaviour {
	
	/// <summary>
	/// Static, so every car shares it; while true, no car swerves and each is held straight.
	/// </summary>
	public static bool checkAI;
	 public static bool isTraffic;
	
	int rand;
		 
	float time;
	float carAImoveTime;
	
	Vector3 carAImoveDir;
	
	bool aitrue;
	bool moveRight = false;
	bool moveLeft = false;
	 bool isCollision = false;
	
	public GameObject Explosion_AICar;
	public GameObject Car_Debris;
	
	GameObject Player;
	Transform glowPlane_Left;
   Transform glowPlane_Right ;
	Transform lightIndicator_Left;
	Transform lightIndicator_Right;
	
	
	 Vector3 dir;
	float TurnAngle;
	
	 float turnValue;
	 bool isReverseLeft;
	 bool isReverseRight;
	 
	 float speed = 0.03f; 
	 
	 bool GetMoveDir = true;
	
	void Awake()
	{
	
		isTraffic = false;
		Player = GameObject.FindWithTag("Player");
		
		
		// Random.Range with ints excludes the upper bound, so this gives 0 to 7. Cases 1, 3 and 5
		// give a 3-in-8 chance of swerving, against 1 in 6 in the else branch.
		if(SpeedControl.Score > 6000)
			{
			
				
			rand = Random.Range(0,8);
				
		switch (rand)
				{
					case 1:
					aitrue = true;
					break;
					case 2:
					aitrue = false;
					break;
					case 3:
					aitrue = true;
					break;
					case 4:
					aitrue = false;
					break;
					case 5:
					aitrue = true;
					break;
					case 6:
					aitrue = false;
					break;
					default:
					aitrue = false;
					break;
					
				}
				
			}
			
			else{
			rand = Random.Range(0,6);
			
			if(rand==1)
			{
				aitrue = true;
			}
			else{
			aitrue = false;
			}
			}
		
		transform.localEulerAngles = new Vector3 (0,0,0);

		lightIndicator_Left = transform.Find("LightIndicator_Left");
		glowPlane_Left = transform.Find("LightIndicator_Left/GlowPlane_Left");
		
		lightIndicator_Right = transform.Find("LightIndicator_Right");
		glowPlane_Right = transform.Find("LightIndicator_Right/GlowPlane_Right");
		
		lightIndicator_Left.renderer.material.color = new Color(0.3f,0,0,1);
		lightIndicator_Right.renderer.material.color = new Color(0.3f,0,0,1);
		
		
		glowPlane_Left.renderer.enabled = false;
		glowPlane_Right.renderer.enabled = false;
		
	
	}
	
	// Update is called once per frame
	void Update () {
		// Runs before the reverse turns, so their angle wins while they last; afterwards a car
		// that has stopped swerving snaps straight.
		if((!aitrue && !isCollision) || checkAI)
		{
		transform.localEulerAngles = new Vector3 (0,0,0);
		}
		if(isReverseLeft)
		{
			
			ReverseTurnLeft();
			
		}
		
		if(isReverseRight)
		{
			ReverseTurnRight();
		}
		
		if (Player && aitrue && !checkAI && !isTraffic && !isCollision) 
		{
			Vector3 moveDir=Player.transform.position - transform.position; 
	        Vector3 move= moveDir.normalized * speed; 
		
			Turn();
			if(Vector3.Distance (Player.transform.position, transform.position) < 70)
			{
				// The side is latched once, from the sign of the world x offset to the player; an
				// offset of exactly zero sets neither flag, so the car never slides.
				if(GetMoveDir)
				{
				GetMoveDir = false;
				if(move.x<0)
				{
					moveLeft = true;
				}
				else if(move.x>0)
				{
					moveRight = true;
					
				}
				}
				if(moveLeft)
				{
					// Left steering builds at half a unit per second, so after 1.2 s turnValue is
					// about -0.6, a yaw of about -4.4 degrees. The right side builds twice as fast
					// and reaches about 8.8 degrees.
					turnValue-=Time.deltaTime/2;
					
					// Lit for about 0.155 s of each 0.33 s cycle.
					if(Time.time % 0.33f > 0.175f)
					{
						lightIndicator_Left.renderer.material.color = new Color(1f,0.7f,0,1);
					
						glowPlane_Left.renderer.enabled =true;
					}
					else
					{
						lightIndicator_Left.renderer.material.color = new Color(0.3f,0,0,1);
						glowPlane_Left.renderer.enabled =false;
					}
				transform.Translate(Vector3.left * Time.deltaTime*5);
				carAImoveTime+=Time.deltaTime;
				
					Vector3 side = transform.TransformDirection (Vector3.left);
				RaycastHit hit;
				// A wall or enemy within 3 units on that side ends the swerve with no reverse
				// turn.
				if (Physics.Raycast (transform.position, side, out hit, 3))
				{
					
				Debug.DrawLine (transform.position, hit.point);
				if(hit.collider.tag == "Wall" || hit.collider.tag == "Enemy" )
				{
					aitrue = false;
				}
				}
				
				
				// That is about 6 units of sliding at 5 units per second.
				if(carAImoveTime>1.2f)
				{
				
						isReverseLeft = true;
					aitrue = false;
				}
				
				}
				else if(moveRight)
				{
					turnValue+=Time.deltaTime;
					
					
					if(Time.time % 0.33f > 0.175f)
					{
						lightIndicator_Right.renderer.material.color = new Color(1f,0.7f,0,1);
					
						glowPlane_Right.renderer.enabled =true;
					}
					
					else
					{
						lightIndicator_Right.renderer.material.color = new Color(0.3f,0,0,1);
						
						glowPlane_Right.renderer.enabled = false;
					}
				transform.Translate(Vector3.right * Time.deltaTime*5);
				carAImoveTime+=Time.deltaTime;
				
				
					Vector3 side = transform.TransformDirection (Vector3.right);
				RaycastHit hit;
				if (Physics.Raycast (transform.position, side, out hit, 3))
				{
					Debug.DrawLine (transform.position, hit.point);
				
				if(hit.collider.tag == "Wall" || hit.collider.tag == "Enemy" )
				{
					aitrue = false;
				}
					
					
				}
				
				
				
				if(carAImoveTime>1.2f)
				{
						aitrue = false;
						isReverseRight = true;
					
					}
				}
			}
		}
		else
		{
			lightIndicator_Left.renderer.material.color = new Color(0.3f,0,0,1);
			lightIndicator_Right.renderer.material.color = new Color(0.3f,0,0,1);
			glowPlane_Left.renderer.enabled = false;
			glowPlane_Right.renderer.enabled = false;
		}
			
	
	}

	void OnCollisionEnter(Collision collision) {

				// Random integer velocities (x -5 to 4, y 15 to 24, z 20 to 34) fling the car.
				// isCollision stops Update from steering or straightening it before the delayed
				// explosion.
				if (collision.gameObject.name == "Rocket(Clone)") {
						
						isCollision=true;
						transform.rigidbody.velocity = new Vector3(Random.Range(-5, 5), Random.Range(15, 25), Random.Range(20, 35));
						transform.rigidbody.angularVelocity = new Vector3(0, 0, Random.Range(-5, 5));
						Invoke("DestroyAICar", 0.5f);

				}

				if (collision.gameObject.tag == "Player" ||  collision.gameObject.tag == "Enemy") {
						isCollision=true;
			Instantiate(Explosion_AICar, transform.position + new Vector3 (0, 5, -3), transform.rotation);
						Destroy(gameObject);
				}
				
				if (collision.gameObject.tag == "end") {
						Destroy(gameObject);
				}
		}

	/// <summary>
	/// Destroy is delayed 0.12 s, so the debris line after it still reads the car's position.
	/// </summary>
	void DestroyAICar()
	{
		Instantiate(Explosion_AICar, transform.position + new Vector3 (0, 0.5f, 0), transform.rotation);
												Destroy(gameObject,0.12f);
// parts  replacing with car
		Instantiate(Car_Debris, transform.position + new Vector3(0, 7, 0), transform.rotation);

	}
	
		
	void Turn()
	{
		
		
		dir = Vector3.zero;
	dir.x = turnValue;
		if (Time.timeScale > 0)
		{	
			// Gives 22/3 degrees of yaw per unit of turnValue, and is skipped while the game is
			// paused.
			TurnAngle =(22*dir.x)/3;
			transform.localEulerAngles = new Vector3(0, TurnAngle, 0);
		}
		
	}
	
	void ReverseTurnLeft()
	{
		
		dir.x+=Time.deltaTime*2;
		if (Time.timeScale > 0)
		{	
			TurnAngle =(22*dir.x)/3;
			transform.localEulerAngles = new Vector3(0, TurnAngle, 0);
		}
		// A coroutine starts every frame, but the first one clears the flag after 0.35 s, so dir.x
		// moves back by roughly 0.7.
		StartCoroutine(LeftTurn(0.35f));
	}
	
	void ReverseTurnRight()
	{
		
		dir.x-=Time.deltaTime*2;
		if (Time.timeScale > 0)
		{	
			TurnAngle =(22*dir.x)/3;
			transform.localEulerAngles = new Vector3(0, TurnAngle, 0);
		}
		StartCoroutine(RightTurn(0.35f));
	}
	
	IEnumerator LeftTurn(float time)
	{
		yield return new WaitForSeconds(time);
		isReverseLeft = false;
	}
	
	
	IEnumerator RightTurn(float time)
	{
		yield return new WaitForSeconds(time);
		isReverseRight = false;
	}
	
}
