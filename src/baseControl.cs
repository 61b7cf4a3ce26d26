/*
 * Scrolls road pieces toward negative z each frame: Ground waits for isStart, ramps up, then
 * follows SpeedControl.RoadSpeed, while other pieces use RoadSpeed at once at a fixed x. Passing z
 * 200 requests a new base once via NewBaseApply; beyond z -500 the piece is destroyed, Ground
 * first enabling the player's Weapon_Fire.
 */
using UnityEngine;
using System.Collections;

public class baseControl : MonoBehaviour {
	float time;
	Vector3 oldPos;
	Vector3 newPos;
	Vector3 DestroyPos;
	bool CheckPoint;
	bool isStart;
	float FixValue;
	float speedTime=0;
	float pt;
	bool isSMS;
	void Awake(){
		// Vehicle 2 starts scrolling at once; otherwise wait sets isStart 3.8 s in, but only if
		// SpeedControl.isStart.
		if(MenuHandler.vehiclCount == 2){
			isStart = true;
		}
	}
	// Use this for initialization
	void Start () {
		oldPos.z =350;
		DestroyPos.z = 38;
		CheckPoint = true;
		speedTime = 0;
		isSMS =true;
		if(SpeedControl.isStart){
			StartCoroutine(wait(3.8f));
		}
	}
	IEnumerator wait(float time)
    {
		yield return new WaitForSeconds(time);
		isStart = true;
	}
	// Update is called once per frame
	void Update () {
		if(transform.gameObject.name == "Ground"){
			if(isStart){
				speedTime += Time.deltaTime;
				if(speedTime > 4.2f){
				transform.Translate(Vector3.back * Time.deltaTime * SpeedControl.RoadSpeed);
			    	}else{
			    		// For the first 4.2 s the speed grows by 17 per second, reaching about 71.
			    		pt += Time.deltaTime * 17;
			    		transform.Translate(Vector3.back * Time.deltaTime * pt);
			    	}
			}
			
		}else{
			 transform.Translate(Vector3.back * Time.deltaTime * SpeedControl.RoadSpeed);
			 transform.position = new Vector3(-0.4090843f,transform.position.y,transform.position.z);
		}
		
         if(transform.position.z < -500){
         	
         	
         		if(transform.gameObject.name == "Ground"){
         			GameObject fireOBJ = GameObject.FindWithTag("Player");
         			fireOBJ.GetComponent<Weapon_Fire>().isStart = true;
         			}
         		Destroy(this.gameObject);
         	}
         if(transform.position.z <200 && isSMS){
         	isSMS = false;
         	NewBaseApply.NewBase = true;
         }
         
	}
}
