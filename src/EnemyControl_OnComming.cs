/*
 * Moves an oncoming car toward negative z at a fixed 100 units per second and removes it below z
 * 245. A rocket, player or enemy collision wrecks it, with an explosion and debris. Touching an
 * object tagged end removes it at once, with no effects.
 */
using System;
using UnityEngine;

public class EnemyControl_OnComming : MonoBehaviour
{
	public GameObject Explosion_AICar;
	public GameObject Car_Debris;
	public GameObject Score5;
	public GameObject Score10;
	public GameObject Score20;
	private float time;
	private Vector3 newPos;
	private Vector3 DestroyPos;
	private Vector3 ScoreOT;
	private int bulletHit;
	private int rocketHit;
	private bool checkPoint;
	private void Start()
	{
		this.DestroyPos.z = 245f;
		this.ScoreOT.z = 290f;
		this.checkPoint = true;
		// It shares OTScore with EnemyControl, so spawning or removing this car also clears the
		// overtake score.
		SpeedControl.OTScore = 0;
	}
	private void Update()
	{
		this.time += Time.deltaTime;
		// Speed does not follow SpeedControl. For example, from z 445 the car passes 245 after 2
		// s.
		base.transform.position -= new Vector3(0f, 0f, Time.deltaTime * 100f);
		this.newPos = base.transform.position;
		if (this.DestroyPos.z > this.newPos.z)
		{
			SpeedControl.OTScore = 0;
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
	private void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.name == "Rocket(Clone)")
		{
			this.DestroyAICar();
		}
		// A rocket hit that also touches the player or an enemy calls DestroyAICar again. That
		// spawns a second explosion and debris.
		if (collision.gameObject.tag == "Player" || collision.gameObject.tag == "Enemy")
		{
			this.DestroyAICar();
		}
		if (collision.gameObject.tag == "end")
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
	private void DestroyAICar()
	{
		// The explosion is spawned 0.5 units above the car and the debris 7 units above it. The
		// car itself lasts 0.12 s more.
		UnityEngine.Object.Instantiate(this.Explosion_AICar, base.transform.position + new Vector3(0f, 0.5f, 0f), base.transform.rotation);
		UnityEngine.Object.Destroy(base.gameObject, 0.12f);
		UnityEngine.Object.Instantiate(this.Car_Debris, base.transform.position + new Vector3(0f, 7f, 0f), base.transform.rotation);
	}
}
