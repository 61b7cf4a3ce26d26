/*
 * Spawns traffic in two modes that Update switches between. While isZigzag is true,
 * callInstantiate places one random vehicle whenever the field time passes
 * SpeedControl.CarInstantiate. When SpeedControl.Score lands just past a multiple of 1000, a
 * TraficPopup is created and wave mode takes over, placing twelve cars at the zig points every
 * 12.5 seconds. After three waves random spawning resumes, but it is held back until NormalWave
 * runs. AIControl.checkAI is set true after each wave and false on each callInstantiate call.
 */
using UnityEngine;
using System.Collections;

public class EnemyInstantiate : MonoBehaviour {

	/// <summary>
	/// Random spawn points: callInstantiate pairs enemy_P1 to enemy_P18 one to one with its switch
	/// cases 1 to 18, using each point's position and rotation.
	/// </summary>
	public GameObject enemy_P1, enemy_P2, enemy_P3, enemy_P4, enemy_P5, enemy_P6, enemy_P7, enemy_P8;
	public GameObject enemy_P9, enemy_P10, enemy_P11, enemy_P12, enemy_P13, enemy_P14, enemy_P15, enemy_P16, enemy_P17, enemy_P18;
	public GameObject zig_1, zig_2, zig_3, zig_4, zig_5, zig_6, zig_7, zig_8, zig_9, zig_10, zig_11, zig_12;
	
	/// <summary>
	/// Cars are spawned in both modes; buses and trucks come only from callInstantiate.
	/// </summary>
	public GameObject  enemyCar1,  enemyCar2, enemyCar3, enemyCar4;
	public GameObject  enemyBus1, enemyBus2,enemyBus3, enemyTruck1, enemyTruck2; 
	public GameObject TraficPopup;
	public GameObject roadBlock;
	public GameObject blockPoint;
	

	/// <summary>
	/// Seconds since the last random spawn. It grows only while isZigzag is true.
	/// </summary>
	float time = 0f;
	/// <summary>
	/// Seconds toward the next wave. It grows only while isZigzag is false.
	/// </summary>
	float timex = 0f;
	/// <summary>
	/// isZigzag true selects random spawning and false selects waves; waitForFree decides whether
	/// random spawning calls callInstantiate each frame.
	/// </summary>
	bool isZigzag= false, waitForFree = false;
	int countZigZag;
	bool isBlock = false;
	// Use this for initialization

	void Awake (){
		// Both flags start false, so for the first 8.8 seconds Update runs the wave branch. timex
		// reaches about 8.8 there, which is too little for a wave, but the value is kept, so the
		// first wave run fires about 3.7 seconds after it starts instead of 12.5.
		StartCoroutine(WaitForGo(8.8f));

	}

	/// <summary>
	/// The parameter time hides the field of the same name, so this wait leaves the spawn timer
	/// untouched.
	/// </summary>
	IEnumerator WaitForGo(float time){
		yield return new WaitForSeconds(time);
		isZigzag = true;
		waitForFree = true;
		isBlock = true;
	}


	void Start () {

	}
	
	// Update is called once per frame
	void Update () {


		if(isZigzag){
			if(waitForFree){
				callInstantiate();
			}

			// time keeps growing while waitForFree is false, so the first callInstantiate after a
			// pause can spawn at once.
			time += Time.deltaTime;

			// Each window lies strictly between a multiple of 1000 and that value plus 5. The
			// first match sets isZigzag false, which skips the later checks in this frame and this
			// whole block in later frames, so each switch creates one popup.
			if(SpeedControl.Score>1000 && SpeedControl.Score<1005){
				isZigzag = false;
				Instantiate(TraficPopup);
			}

			if(SpeedControl.Score>2000 && SpeedControl.Score<2005){
				isZigzag = false;
				Instantiate(TraficPopup);
			}

			if(SpeedControl.Score>3000 && SpeedControl.Score<3005){
				isZigzag = false;
				Instantiate(TraficPopup);
			}

			if(SpeedControl.Score>4000 && SpeedControl.Score<4005){
				isZigzag = false;
				Instantiate(TraficPopup);
			}

			if(SpeedControl.Score>5000 && SpeedControl.Score<5005){
				isZigzag = false;
				Instantiate(TraficPopup);
			}

			if(SpeedControl.Score>6000 && SpeedControl.Score<6005){
				isZigzag = false;
				Instantiate(TraficPopup);
			}

			if(SpeedControl.Score>7000 && SpeedControl.Score<7005){
				isZigzag = false;
				Instantiate(TraficPopup);
			}

			if(SpeedControl.Score>8000 && SpeedControl.Score<8005){
				isZigzag = false;
				Instantiate(TraficPopup);
			}

			if(SpeedControl.Score>9000 && SpeedControl.Score<9005){
				isZigzag = false;
				Instantiate(TraficPopup);
			}

			if(SpeedControl.Score>10000 && SpeedControl.Score<10005){
				isZigzag = false;
				Instantiate(TraficPopup);
			}
			
			if(SpeedControl.Score>11000 && SpeedControl.Score<11005){
				isZigzag = false;
				Instantiate(TraficPopup);
			}

			if(SpeedControl.Score>12000 && SpeedControl.Score<12005){
				isZigzag = false;
				Instantiate(TraficPopup);
			}

			if(SpeedControl.Score>13000 && SpeedControl.Score<13005){
				isZigzag = false;
				Instantiate(TraficPopup);
			}


			if(SpeedControl.Score>14000 && SpeedControl.Score<14005){
				isZigzag = false;
				Instantiate(TraficPopup);
			}

			if(SpeedControl.Score>15000 && SpeedControl.Score<15005){
				isZigzag = false;
				Instantiate(TraficPopup);
			}

			if(SpeedControl.Score>16000 && SpeedControl.Score<16005){
				isZigzag = false;
				Instantiate(TraficPopup);
			}

			if(SpeedControl.Score>17000 && SpeedControl.Score<17005){
				isZigzag = false;
				Instantiate(TraficPopup);
			}

			if(SpeedControl.Score>18000 && SpeedControl.Score<18005){
				isZigzag = false;
				Instantiate(TraficPopup);
			}
			
			if(SpeedControl.Score>19000 && SpeedControl.Score<19005){
				isZigzag = false;
				Instantiate(TraficPopup);
			}

			if(SpeedControl.Score>20000 && SpeedControl.Score<20005){
				isZigzag = false;
				Instantiate(TraficPopup);
			}
		}

		else{ 
			timex += Time.deltaTime;
			// Each wave places one car at every zig point. AIControl.checkAI then stays true until
			// the next callInstantiate call clears it.
			if(timex>12.5f){
				Instantiate(enemyCar1, zig_1.transform.position, zig_1.transform.rotation); 
				Instantiate(enemyCar2, zig_2.transform.position, zig_2.transform.rotation); 
				Instantiate(enemyCar3, zig_3.transform.position, zig_3.transform.rotation); 
				Instantiate(enemyCar4, zig_4.transform.position, zig_4.transform.rotation); 
				Instantiate(enemyCar1, zig_5.transform.position, zig_5.transform.rotation); 
				Instantiate(enemyCar2, zig_6.transform.position, zig_6.transform.rotation); 
				Instantiate(enemyCar1, zig_7.transform.position, zig_7.transform.rotation); 
				Instantiate(enemyCar4, zig_8.transform.position, zig_8.transform.rotation); 
				Instantiate(enemyCar1, zig_9.transform.position, zig_9.transform.rotation); 
				Instantiate(enemyCar2, zig_10.transform.position, zig_10.transform.rotation); 
				Instantiate(enemyCar4, zig_11.transform.position, zig_11.transform.rotation); 
				Instantiate(enemyCar4, zig_12.transform.position, zig_12.transform.rotation);

				AIControl.checkAI = true;


				timex = 0;

				countZigZag += 1;
			}

			// Three waves, about 37.5 seconds, end wave mode. Random spawns stay off until
			// NormalWave, 12 seconds later, tries one spawn and sets waitForFree back to true.
			if (countZigZag > 2){
				isZigzag = true;
				waitForFree = false;
				isBlock = true;
				StartCoroutine(NormalWave(12f));
				countZigZag = 0;
			}
		}
		
	}

	IEnumerator NormalWave(float wait){
		yield return new WaitForSeconds(wait);
		callInstantiate();
		waitForFree = true;
	}
	
	/// <summary>
	/// Random.Range(0,19) yields an integer from 0 to 18. Cases 1 to 18 each place one prefab, and
	/// a roll of 0 places nothing. In both cases time returns to 0, so spawns are at least
	/// SpeedControl.CarInstantiate seconds apart.
	/// </summary>
	void callInstantiate(){
		AIControl.checkAI = false;
		if(time> SpeedControl.CarInstantiate){
			int ran = Random.Range(0,19);
			switch(ran){
				
			case 1:
				Instantiate(enemyCar1, enemy_P1.transform.position, enemy_P1.transform.rotation); 
				break;
			case 2:
				Instantiate(enemyCar2, enemy_P2.transform.position, enemy_P2.transform.rotation);  
				break;
			case 3:
				Instantiate(enemyCar3, enemy_P3.transform.position, enemy_P3.transform.rotation);  
				break;
			case 4:  
				Instantiate(enemyCar4, enemy_P4.transform.position, enemy_P4.transform.rotation);  
				break;
			case 5:
				Instantiate(enemyBus1, enemy_P5.transform.position, enemy_P5.transform.rotation);  
				break;
			case 6:
				Instantiate(enemyBus2, enemy_P6.transform.position, enemy_P6.transform.rotation);  
				break;
			case 7:
				Instantiate(enemyBus3, enemy_P7.transform.position, enemy_P7.transform.rotation);
				break;
			case 8: 
				Instantiate(enemyTruck1, enemy_P8.transform.position, enemy_P8.transform.rotation);
				break;
			case 9:
				Instantiate(enemyTruck2, enemy_P9.transform.position, enemy_P9.transform.rotation);
				break;
			case 10:
				Instantiate(enemyCar4, enemy_P10.transform.position, enemy_P10.transform.rotation);  
				break;
			case 11:
				Instantiate(enemyCar3, enemy_P11.transform.position, enemy_P11.transform.rotation);  
				break;
			case 12:
				Instantiate(enemyCar2, enemy_P12.transform.position, enemy_P12.transform.rotation);  
				break;
			case 13:
				Instantiate(enemyCar1, enemy_P13.transform.position, enemy_P13.transform.rotation);  
				break;
			case 14:  
				Instantiate(enemyCar4, enemy_P14.transform.position, enemy_P14.transform.rotation);  
				break;
			case 15:
				Instantiate(enemyCar3, enemy_P15.transform.position, enemy_P15.transform.rotation);  
				break;
			case 16:
				Instantiate(enemyCar2, enemy_P16.transform.position, enemy_P16.transform.rotation);  
				break;
			case 17:
				Instantiate(enemyCar1, enemy_P17.transform.position, enemy_P17.transform.rotation);
				break;
			case 18: 
				Instantiate(enemyTruck2, enemy_P18.transform.position, enemy_P18.transform.rotation);
				break;
			}
			time = 0f; 
		}
		
	}
}
