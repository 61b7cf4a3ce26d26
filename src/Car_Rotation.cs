/*
 * Turns the object half a degree about Y every physics step.
 */
using UnityEngine;

public class Car_Rotation : MonoBehaviour
{
	private void Start()
	{
	}
	private void FixedUpdate()
	{
		base.transform.eulerAngles += new Vector3(0f, 0.5f, 0f);
	}
}
