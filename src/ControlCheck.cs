/*
 * Hides the control texture at start unless SpeedControl.analog is set.
 */
using UnityEngine;

public class ControlCheck : MonoBehaviour
{
	public GUITexture control;
	private void Start()
	{
		if (!SpeedControl.analog)
		{
			this.control.enabled = false;
		}
	}
	private void Update()
	{
	}
}
