using UnityEngine;
using System.Collections;

/// <summary>
/// Keeps the camera's x position eased toward the selected vehicle once an 8 second start delay has
/// passed.
/// </summary>
public class _CamFollowSupporter : MonoBehaviour {

float xVelocity;
Transform target;
public float smoothTime = 0.3f;
public Transform V1;
public Transform V2;
public Transform V3;
public Transform V4;
bool isStart= false;
	// Use this for initialization
	void Start () {
		// The vehicle number maps to its transform (1 to V1 up to 4 to V4); any other value leaves
		// the target null.
		switch(MenuHandler.vehiclCount){
			
		case 1:
			target = V1;
			
			break;
		case 2:
			target = V2;
			
			break;
		case 3:
			target = V3;
		
			break;
		case 4:
			target = V4;
		
			break;
		
		}
		
		StartCoroutine(WaitForPickup(8.0f));
	}
	IEnumerator WaitForPickup(float time)
    {
		yield return new WaitForSeconds(time);
		isStart = true;
	}
	// Update is called once per frame
	void Update () {
		
		if(isStart){

			// The tiny smooth time of 0.3/90 makes the camera snap almost at once.
			float newPosition = Mathf.SmoothDamp(transform.position.x, target.position.x, ref xVelocity, smoothTime/90);
			transform.position = new Vector3(newPosition, transform.position.y, transform.position.z);
		}
		
		
			
	}
}
