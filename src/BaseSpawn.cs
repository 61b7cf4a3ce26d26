/*
 * Each frame it cycles day, night and snow flags on a timer, and on trigger contact it flags a new
 * base for "basecoll" colliders and destroys "ef1" or "ef2" objects.
 */
using UnityEngine;

public class BaseSpawn : MonoBehaviour
{
	private GameObject basePoint;
	private float time;
	private bool isDay;
	private bool isNight;
	private bool isSnow;

	void Start () 
	{
	}
	
	void Update () 
	{
		// Time runs at a tenth of real speed, so each five-unit phase lasts about 50 real seconds
		// before the reset past 15.
		time += Time.deltaTime/10;
		if (time > 10)
		{
			isSnow = true;
			isNight = false;
			isDay = false;
			if (time > 15)
			{
				isDay = true;
				time = 0;
			}
		}
		else if (time > 5)
		{
			isNight = true;
			isSnow = false;
			isDay = false;
		}
		else
		{
			isDay = true;
			isNight = false;
			isSnow = false;
		}
	}

	void OnTriggerEnter (Collider col)
	{
		if (col.gameObject.GetComponent<Collider>().tag== "basecoll")
		{
			NewBaseApply.NewBase = true;
		}
		if (col.gameObject.GetComponent<Collider>().tag== "ef1" ||col.gameObject.GetComponent<Collider>().tag== "ef2")
		{
			Destroy(col.gameObject);
		}
	}
}
