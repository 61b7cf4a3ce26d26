using UnityEngine;

public class RoadBlockControl : MonoBehaviour {
	float time;
	Vector3 oldPos,newPos,DestroyPos;
	
	// Use this for initialization
	void Start () 
	{
		oldPos.z=350;
		DestroyPos.z=38;
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		time+=Time.deltaTime;
		transform.Translate(Vector3.back*Time.deltaTime*SpeedControl.RoadSpeed);
		
		newPos=transform.position;
		
		// oldPos.z is fixed at 350, so the block is destroyed once its z falls below 38.
		if(oldPos.z>newPos.z && DestroyPos.z>newPos.z)
		{ 
			Destroy(gameObject);
		}
	}
}
