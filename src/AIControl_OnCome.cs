/*
 * Holds an oncoming car facing the opposite way by setting its yaw to 180 degrees every frame.
 * While a reverse-turn flag is set, the matching method then overrides that angle for the frame.
 * Awake finds the player and rolls a one-in-two flag. The turn helpers and the 0.35 s coroutines
 * that clear the flags match those of AIControl.
 */
using UnityEngine;
using System.Collections;

public class AIControl_OnCome : MonoBehaviour {
	
	int rand;
	
	float time;
	float carAImoveTime;
	
	Vector3 carAImoveDir;
	
	bool aitrue;
	
	bool moveRight = false;
	bool moveLeft = false;
	
	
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
		
		Player = GameObject.FindWithTag("Player");
		
		rand = Random.Range(0,2);
		
		if(rand==1)
		{
			aitrue = true;
		}
		else{
		aitrue = false;
		}
		transform.localEulerAngles = new Vector3 (0,0,0);
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// Set before the reverse turns, so their angle, when active, is the one left for the
		// frame.
		transform.localEulerAngles = new Vector3 (0,180,0);
		if(isReverseLeft)
		{
			
			ReverseTurnLeft();
			
		}
		
		if(isReverseRight)
		{
			ReverseTurnRight();
		}
		
		
	}
	
		
	void Turn()
	{
		
		
		dir = Vector3.zero;
	dir.x = turnValue;
		if (Time.timeScale > 0)
		{	
			TurnAngle =(22*dir.x)/3;
			transform.localEulerAngles = new Vector3(0, TurnAngle, 0);
		}
		
	}
	
	void ReverseTurnLeft()
	{
		
		// Adds 2 units per second; at 22/3 degrees per unit that is about 14.7 degrees of yaw per
		// second.
		dir.x+=Time.deltaTime*2;
		if (Time.timeScale > 0)
		{	
			TurnAngle =(22*dir.x)/3;
			transform.localEulerAngles = new Vector3(0, TurnAngle, 0);
		}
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
