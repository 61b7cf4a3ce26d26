using UnityEngine;

public class Accel : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if ( Application.platform == RuntimePlatform.IPhonePlayer ) {
			// Tilt is negated on the X axis and both axes are scaled by 8 each frame, with no
			// deltaTime, so speed depends on frame rate.
			float accelX = iPhoneInput.acceleration.x * -1f;
      transform.Translate(accelX * 8f, 0f, 0f);
			
			 float accelY = iPhoneInput.acceleration.y ;
      transform.Translate(0f, accelY * 8f, 0f);
			
		}
	}
}
