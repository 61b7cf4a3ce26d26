/*
 * Keeps the camera behind and above the target, easing its yaw toward the target's heading and
 * aiming at the target.
 */
using UnityEngine;

public class CamFollow : MonoBehaviour
{
	public Transform target;
	private float yVelocity;
	public float smooth = 0.3f;
	public float distance = 5f;
	public float height = 5f;
	private void Update()
	{
		float current = Mathf.SmoothDampAngle(base.transform.eulerAngles.y, this.target.eulerAngles.y, ref this.yVelocity, this.smooth);
		Vector3 position = this.target.position;
		// With yaw 0, height 5 and distance 5, the offset is (0, 5, -5): five units up and five
		// units behind.
		position += Quaternion.Euler(0f, current, 0f) * new Vector3(0f, this.height, -this.distance);
		base.transform.position = position;
		base.transform.LookAt(this.target);
	}
}
