/*
 * Spawns traffic around the player. Nothing spawns until 5.1 s after Awake. From then on, regular
 * cars appear every SpeedControl.CarInstantiate seconds. Every 100 s an oncoming-traffic phase
 * begins: a traffic signal spawns, AIControl.checkAI is set, and 2.5 s later oncoming cars start.
 * After 35 s the phase ends, all spawning pauses for 6 s, then checkAI is cleared and spawning
 * resumes. The phase is driven by coroutines that flip shared flags read in Update.
 */
using UnityEngine;
using System.Collections;

public class _AutoInstantiate : MonoBehaviour
{

	public GameObject GC1;
	public GameObject GC2;
	public GameObject GC3;

	public GameObject enemy_P1;
	public GameObject enemy_P2;
	public GameObject enemy_P3;
	public GameObject onComming_P;
	public GameObject OnCommingCar_1;
	public GameObject OnCommingCar_2;
	public GameObject OnCommingCar_3;
	public GameObject OnCommingCar_4;
	public GameObject enemyCar1;
	public GameObject enemyCar2;
	public GameObject enemyCar3;
	public GameObject enemyCar4;
	bool isOnComming;
	float OnComeTime;
	float OnTime;
	bool isOnTraffic;
	public GameObject TrafficSignal;
	/// <summary>
	/// The coroutine parameters named time hide this field inside those coroutines, so they do not
	/// touch the spawn timer.
	/// </summary>
	private float time, timex, temptime;
	private bool isStart;
	public static bool isCurv, isTrigger;
	public GameObject Coin;

	float CoinTime;
	int randCoin, randCoinInst;
	float CoinInstTime;
	private bool isCoin1;
	private bool isCoin2;
	private bool isCoin3;
	private bool isTraffic;
	private float TrafficTime;
	private bool isPickup;
	void Awake ()
	{
		isPickup = false;
		// Sets isStart after 5.1 s, which gates all timers and spawning in Update.
		StartCoroutine(WaitForGo (5.1f));
	}
	IEnumerator WaitForGo (float time)
	{
		yield return new WaitForSeconds (time);
		isStart = true;
	}
	void Start ()
	{
	}

	void SlowDownTraffic ()
	{
		if (isTraffic) {

			 
		}

	}

	IEnumerator WaitForSlowDown (float time)
	{
		yield return new WaitForSeconds (time);
		
	}
	void Update ()
	{
		if (isStart) {
			time += Time.deltaTime;
			OnTime += Time.deltaTime;
			// Worked timeline from the moment OnTime passes 100: the signal appears at 0 s,
			// oncoming cars begin at 2.5 s, the phase ends and spawning pauses at 35 s, and
			// spawning resumes at 41 s. OnTime keeps counting through the pause, so the next phase
			// starts about 100 s after this one.
			if (OnTime > 100) {
				Instantiate (TrafficSignal);
				AIControl.checkAI = true;
				
				OnTime = 0;

				isOnComming = true;
				StartCoroutine (OnTrafficWarning (2.5f));
				StartCoroutine (WaitForNormal (35f)); 
			} 

			// While isPickup is set, neither spawner runs, but time keeps accumulating above. A
			// regular car therefore spawns on the first frame after the pause if the interval has
			// already passed.
			if (isPickup == false) {
				OnCommingTrffic ();
				callInstantiate ();
			}
		}
	}
	IEnumerator OnTrafficWarning (float tTime)
	{
		yield return new WaitForSeconds (tTime); 
		isOnTraffic = true;
		
	}
	void OnCommingTrffic ()
	{

		// isOnComming becomes true as soon as the signal spawns, but isOnTraffic waits 2.5 s. Both
		// are needed before oncoming cars start.
		if (isOnComming && isOnTraffic) {
			OnComeTime += Time.deltaTime;
			// Oncoming cars spawn at twice the regular rate. For example, CarInstantiate = 2 gives
			// one oncoming car per second.
			if (OnComeTime > SpeedControl.CarInstantiate / 2) {
				// The integer Random.Range excludes its upper bound, giving 0 to 4. Result 0 falls
				// to default, so OnCommingCar_1 is chosen 2 times in 5.
				int rando = Random.Range (0, 5);
				switch (rando) {
				case 1:
					Instantiate (OnCommingCar_1, onComming_P.transform.position, onComming_P.transform.rotation);
					break;
				case 2: 
					Instantiate (OnCommingCar_2, onComming_P.transform.position, onComming_P.transform.rotation);
					break;
				case 3: 
					Instantiate (OnCommingCar_3, onComming_P.transform.position, onComming_P.transform.rotation);
					break;
				case 4: 
					Instantiate (OnCommingCar_4, onComming_P.transform.position, onComming_P.transform.rotation);
					break;
				default: 
					Instantiate (OnCommingCar_1, onComming_P.transform.position, onComming_P.transform.rotation);
					break;
				}
				OnComeTime = 0;
			} 
			// This is set every frame of the phase, not only when a car spawns.
			AIControl.isTraffic = true;
		}
	}

	IEnumerator releaseCoins (float time)
	{
		yield return new WaitForSeconds (time);
		isCoin1 = false;
		isCoin2 = false;
		isCoin3 = false;
		
	}
	void callInstantiate ()
	{	
		if (time > SpeedControl.CarInstantiate) {
			// The roll is 0 to 18, and 0 falls to default. Cases 3, 6, 9, 12, 15 and 18 spawn at
			// enemy_P3 normally but at enemy_P1 or enemy_P2 while isOnComming is true, so no
			// regular car uses enemy_P3 during a phase.
			int rand = Random.Range (0, 19);
			switch (rand) {
			case 1:
				Instantiate (enemyCar1, enemy_P1.transform.position, enemy_P1.transform.rotation);
				break;
			case 2: 
				Instantiate (enemyCar2, enemy_P2.transform.position, enemy_P2.transform.rotation);
				break;
			case 3:
				if (isOnComming) {
					Instantiate (enemyCar3, enemy_P2.transform.position, enemy_P2.transform.rotation);

				} else {
					Instantiate (enemyCar4, enemy_P3.transform.position, enemy_P3.transform.rotation);
				}
          		break;
			case 4:
				Instantiate (enemyCar4, enemy_P1.transform.position, enemy_P1.transform.rotation);
				break;
			case 5:
				Instantiate (enemyCar3, enemy_P2.transform.position, enemy_P2.transform.rotation);
				break;
			case 6: 
				if (isOnComming) {
					Instantiate (enemyCar2, enemy_P1.transform.position, enemy_P1.transform.rotation);

				} else {
					Instantiate (enemyCar1, enemy_P3.transform.position, enemy_P3.transform.rotation);
				}
				break;
			case 7:
				Instantiate (enemyCar4, enemy_P1.transform.position, enemy_P1.transform.rotation);
				break;
			case 8:
				Instantiate (enemyCar2, enemy_P2.transform.position, enemy_P2.transform.rotation);
				break;
			case 9: 
				if (isOnComming) {
					Instantiate (enemyCar1, enemy_P2.transform.position, enemy_P2.transform.rotation);
				} else {
					Instantiate (enemyCar3, enemy_P3.transform.position, enemy_P3.transform.rotation);
				}  
				break;
			case 10: 
				Instantiate (enemyCar1, enemy_P1.transform.position, enemy_P1.transform.rotation);
				break;
			case 11: 
				Instantiate (enemyCar2, enemy_P2.transform.position, enemy_P2.transform.rotation);
			
				break;
			case 12: 
				if (isOnComming) {
					Instantiate (enemyCar3, enemy_P1.transform.position, enemy_P1.transform.rotation);
				} else {
					Instantiate (enemyCar4, enemy_P3.transform.position, enemy_P3.transform.rotation);
				}
				break;
			case 13:
				Instantiate (enemyCar1, enemy_P1.transform.position, enemy_P1.transform.rotation);
				break;
			case 14:
				Instantiate (enemyCar2, enemy_P2.transform.position, enemy_P2.transform.rotation);
				break;
			case 15: 
				if (isOnComming) {
					Instantiate (enemyCar3, enemy_P2.transform.position, enemy_P2.transform.rotation);
				} else {
					Instantiate (enemyCar4, enemy_P3.transform.position, enemy_P3.transform.rotation);
				}
				break;
			case 16:
				Instantiate (enemyCar4, enemy_P1.transform.position, enemy_P1.transform.rotation);
				break;
			case 17:
				Instantiate (enemyCar3, enemy_P2.transform.position, enemy_P2.transform.rotation);
				break;
			case 18: 
				if (isOnComming) {
					Instantiate (enemyCar2, enemy_P1.transform.position, enemy_P1.transform.rotation);
				} else {
					Instantiate (enemyCar1, enemy_P3.transform.position, enemy_P3.transform.rotation);
				}
				break; 
			default: 
				Instantiate (enemyCar1, enemy_P2.transform.position, enemy_P2.transform.rotation);
				break;
			}
           
			// The timer resets only when a car spawns, and any time past the threshold is
			// discarded.
			time = 0;
		}
	}

	/// <summary>
	/// Ends the oncoming phase. It clears both traffic flags and sets isPickup to pause all
	/// spawning, then starts the 6 s release.
	/// </summary>
	IEnumerator WaitForNormal (float time)
	{
		yield return new WaitForSeconds (time);
		isOnComming = false;
		isOnTraffic = false;
		isPickup = true;
		
		StartCoroutine (FreeTraffic (6f));
	}

	/// <summary>
	/// Clears AIControl.checkAI and lifts the spawn pause 6 s after the phase ends.
	/// </summary>
	IEnumerator FreeTraffic (float tm)
	{
		yield return new WaitForSeconds (tm);
		AIControl.checkAI = false;
		 isPickup = false;
	}

	

}
