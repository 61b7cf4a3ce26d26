/*
 * Drives an AI car that reacts to pickups, hits and score triggers. Each frame it casts a ray out
 * of its back. Once that ray hits something tagged "Pickup", the car keeps stepping toward the
 * object x. Rocket, bullet and player hits are handled with the same counts as the other AI car,
 * and an "end" tag removes it. Passing a "score" trigger sets SpeedControl.OTScore to 10 or 5 and
 * spawns the matching popup.
 */
using UnityEngine;


public class _AI_MoveOnCurv : MonoBehaviour
{
	public GameObject x;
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
	private bool isMove;
	public bool isCollide, isCollision;

	void Start ()
	{
		isCollide = true;
	}
	void Update ()
	{
		// isCollide starts true from Start, and both flags are cleared before exploding, so this
		// branch does not run again on the next frame.
		if (isCollide&& isCollision) {
			isCollide = false;
			isCollision = false;
			DestroyAICar ();			
		}
		
		if (isMove) {
			Vector3 targetDir = x.transform.position - transform.position;
			
			// The step is a fixed 0.2 units per frame with no deltaTime, so speed depends on frame
			// rate. At 60 fps that is 12 units per second. The position is set directly rather
			// than through the rigidbody.
			Vector3 direction = targetDir.normalized * 0.2f;
			transform.position += direction;
		}
		
		// TransformDirection turns the car's local back axis into world space, so the ray follows
		// the car's rotation.
		Vector3 back = transform.TransformDirection (Vector3.back);
        
		//If the raycast hits a pickup, start moving toward the target
		if (Physics.Raycast (transform.position, back, out hit, 200.0f) && hit.collider.tag=="Pickup") {
			// isMove is only ever set here and never cleared in this class, so the chase continues
			// for the car's whole life.
			isMove = true;          
		}
	}
  	// If the car collides with anything
	void OnCollisionEnter (Collision collision)
	{ 
		if (collision.gameObject.name == "Rocket(Clone)") {
			rocketHit = rocketHit + 1;
			// The rocket count resets after each launch, so every further pair of rocket hits
			// triggers another launch.
			if (rocketHit >= 2) {
				
				transform.rigidbody.velocity = new Vector3 (Random.Range (-5, 5), Random.Range (15, 25), Random.Range (20, 35));
				transform.rigidbody.angularVelocity = new Vector3 (0, 0, Random.Range (-5, 5));
				Invoke ("DestroyAICar", 0.5f);
				rocketHit = 0;
			}
		}
		if (collision.gameObject.name == "Bullet(Clone)") {
			
			// The check runs before the increment, so the fifth bullet triggers the explosion.
			if (bulletHit >= 4) {
				transform.rigidbody.angularVelocity = new Vector3 (0, 0, Random.Range (-5, 5));
				Invoke ("DestroyAICar", 0);
				bulletHit = 0;
				
			}
			bulletHit = bulletHit + 1;
		}
		if (collision.gameObject.tag == "Player") {
			Instantiate (Explosion_AICar, transform.position + new Vector3 (0, 5, -3), transform.rotation);
			Destroy (gameObject);
			
		} 

		if (collision.gameObject.tag == "end") {
			Destroy(gameObject);
		}
    }

	void OnTriggerEnter (Collider col)
	{
      
		if (col.gameObject.tag == "score") {

			// Passing a score trigger while SpeedControl.GearInSpeed is set earns 10; otherwise it
			// earns 5.
			if (SpeedControl.GearInSpeed) {
				SpeedControl.OTScore = 10;
				Instantiate (OTScorePopup10, transform.position, transform.rotation);
			} else {
				SpeedControl.OTScore = 5;
				Instantiate (OTScorePopup5, transform.position, transform.rotation);
			}
		}
	}
	void DestroyAICar ()
	{
      
		Instantiate (Explosion_AICar, transform.position + new Vector3 (0, 0.5f, 0), transform.rotation);
		Destroy (gameObject, 0.12f);
		Instantiate (Car_Debris, transform.position + new Vector3 (0, 7, 0), transform.rotation);
	}
}
