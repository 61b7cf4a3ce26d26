/*
 * Moves a traffic car toward negative z at SpeedControl.EcarSpeed and removes it below z 245. When
 * it enters a trigger tagged score, it sets SpeedControl.OTScore and spawns a matching score
 * prefab. Passing while GearInSpeed is set and AIControl.checkAI is true gives 20, GearInSpeed
 * alone gives 10, and otherwise 5.
 */
using System;
using UnityEngine;

public class EnemyControl : MonoBehaviour
{
	public GameObject Score5;
	public GameObject Score10;
	public GameObject Score20;
	private float time;
	private Vector3 newPos;
	private Vector3 DestroyPos;
	private Vector3 ScoreOT;
	private bool checkPoint;
	private void Start()
	{
		this.DestroyPos.z = 245f;
		this.ScoreOT.z = 290f;
		this.checkPoint = true;
		// OTScore is shared by all cars, so each car's Start and removal resets it to 0.
		SpeedControl.OTScore = 0;
	}
	private void Update()
	{
		this.time += Time.deltaTime;
		base.transform.position -= new Vector3(0f, 0f, Time.deltaTime * SpeedControl.EcarSpeed);
		this.newPos = base.transform.position;
		// DestroyPos.z is fixed at 245. For example, a car at z 400 and speed 50 takes about 3.1 s
		// to pass it.
		if (this.DestroyPos.z > this.newPos.z)
		{
			SpeedControl.OTScore = 0;
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
	private void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.tag == "score")
		{
			if (SpeedControl.GearInSpeed && AIControl.checkAI)
			{
				SpeedControl.OTScore = 20;
				// The score prefab is placed at the car's viewport coordinates, which run 0..1
				// across the screen, not at its world position.
				UnityEngine.Object.Instantiate(this.Score20, Camera.main.WorldToViewportPoint(base.transform.position), Quaternion.identity);
			}
			else if (SpeedControl.GearInSpeed)
			{
				SpeedControl.OTScore = 10;
				UnityEngine.Object.Instantiate(this.Score10, Camera.main.WorldToViewportPoint(base.transform.position), Quaternion.identity);
			}
			else
			{
				SpeedControl.OTScore = 5;
				UnityEngine.Object.Instantiate(this.Score5, Camera.main.WorldToViewportPoint(base.transform.position), Quaternion.identity);
			}
		}
	}
}
