/*
 * Moves the main camera in a small circle around its position at Awake for about 0.2 s. Another
 * component sets the static flag to start it, and the shake ends on its own.
 */
using UnityEngine;

public class CameraShake : MonoBehaviour
{
	public static bool IsCameraNeedToShake;
	private Vector3 CameraOldPos;
	private float time;
	private float shakeSpeed;
	private float shakeRadius;
	private float cameraShake_time = 0.2f;
	private void Awake()
	{
		this.time = 0f;
		this.shakeSpeed = 30f;
		this.shakeRadius = 0.2f;
		CameraShake.IsCameraNeedToShake = false;
		this.CameraOldPos = Camera.main.transform.position;
	}
	private void Update()
	{
		if (CameraShake.IsCameraNeedToShake)
		{
			// The camera moves on a 0.2-unit circle at 30 radians per second, offset from the
			// position saved in Awake, so the camera should not move while shaking.
			Camera.main.transform.position = this.CameraOldPos + new Vector3(this.shakeRadius * Mathf.Cos(this.shakeSpeed * this.time), this.shakeRadius * Mathf.Sin(this.shakeSpeed * this.time), this.shakeRadius * Mathf.Cos(this.shakeSpeed * this.time));
			// Once more than 0.2 s have passed, the camera goes back to the saved spot and the
			// flag is cleared.
			if (this.time > this.cameraShake_time)
			{
				CameraShake.IsCameraNeedToShake = false;
				Camera.main.transform.position = this.CameraOldPos;
				this.time = 0f;
			}
			this.time += Time.deltaTime;
		}
	}
	private void ShakeCamera()
	{
		CameraShake.IsCameraNeedToShake = true;
	}
}
