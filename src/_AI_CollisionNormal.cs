/*
 * Handles an AI car's life and hits. The car removes itself 10 s after spawning. A second rocket
 * hit throws it upward and explodes it 0.5 s later, and a fifth bullet hit explodes it at once.
 * Touching the player spawns an explosion and removes the car immediately.
 */
using UnityEngine;

public class _AI_CollisionNormal : MonoBehaviour
{

	RaycastHit hit;
	public GameObject Explosion_AICar;
	public GameObject Car_Debris;
	public GameObject OTScorePopup10;
	public GameObject OTScorePopup5;
	private float time;
	private Vector3 newPos;
	private Vector3 DestroyPos;
	private Vector3 ScoreOT;
	private int bulletHit;
	private int rocketHit;
	private bool checkPoint;
	private float tm;
	void Start ()
	{
     
	}
	void Update ()
	{
		tm += Time.deltaTime;
		if (tm > 10) {
			Destroy(this.gameObject);
		}

	}
  	// If the car collides with anything
	void OnCollisionEnter (Collision collision)
	{ 
		if(collision.gameObject.name=="Rocket(Clone)")
		{
			// The rocket count resets after each launch, so every further pair of rocket hits
			// triggers another launch.
			rocketHit=rocketHit+1;
			if(rocketHit >= 2)
			{
				transform.rigidbody.velocity = new Vector3 (Random.Range(-5,5), Random.Range(15,25),Random.Range (20,35) );
				transform.rigidbody.angularVelocity = new Vector3(0,0,Random.Range(-5,5));
				Invoke("DestroyAICar",0.5f);
				rocketHit=0;
			}
		}
		if( collision.gameObject.name=="Bullet(Clone)")
		{
						
			// The check runs before the increment, so the counter reads 4 only on the fifth
			// bullet. It is then reset and incremented, leaving 1.
			if(bulletHit >= 4)
			{
				transform.rigidbody.angularVelocity = new Vector3(0,0,Random.Range(-5,5));
				Invoke("DestroyAICar",0);
				bulletHit = 0;
				
			}
			bulletHit = bulletHit+1;
		}
		if (collision.gameObject.tag == "Player") {
			Instantiate (Explosion_AICar, transform.position + new Vector3 (0, 5, -3), transform.rotation);
			Destroy (gameObject);

		} 
    }

	void OnTriggerEnter (Collider col)
	{
      
	}
	/// <summary>
	/// Spawns the explosion slightly above the car and the debris 7 units up. The car itself is
	/// destroyed 0.12 s later.
	/// </summary>
	void DestroyAICar ()
	{
      
		Instantiate (Explosion_AICar, transform.position + new Vector3 (0, 0.5f, 0), transform.rotation);
		Destroy (gameObject, 0.12f);
		Instantiate (Car_Debris, transform.position + new Vector3 (0, 7, 0), transform.rotation);
	}
}
