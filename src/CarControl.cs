/*
 * Moves the vehicle sideways by device tilt. Every frame it reports a pickup level of 1 or 2 by
 * message, and it toggles engine audio on request through static flags.
 */
using System;
using System.Collections;
using UnityEngine;

public class CarControl : MonoBehaviour
{
	public static float speed = 0;
	public static bool isSpeed;
	public static bool SoundPause;
	private RaycastHit hit;
	public float startingPitch;
	public float timeToDecrease;
	public AudioClip carSound;
	private bool isPickup;
	private bool isRotate;
	private void Awake()
	{
		// Audio and movement start only 6.5 s after Awake. Until then, tilt is read but not
		// applied.
		base.StartCoroutine(this.waitForPlay(6.5f));
	}
	private IEnumerator waitForPlay(float time)
	{
		yield return new WaitForSeconds(time);
		base.audio.clip = this.carSound;
		base.audio.Play();
		this.isPickup = true;
	}
	private void Start()
	{
		CarControl.isSpeed = false;
	}
	private void Update()
	{
		Vector3 v = Vector3.zero;
		// Tilt along the device's y axis drives local x motion. The vector is capped at length 1
		// and then scaled by the shared speed and the frame time.
		v.x = -Input.acceleration.y;
		if (v.sqrMagnitude > 1f)
		{
			v.Normalize();
		}
		v *= Time.deltaTime * CarControl.speed;
		if (this.isPickup)
		{
			base.transform.Translate(v);
		}
		if (CarControl.isSpeed)
		{
			// SendMessage requires a PlayerPickup receiver on this GameObject by default. It is
			// sent every frame, with 2 while isSpeed is set and 1 otherwise.
			base.SendMessage("PlayerPickup", 2);
		}
		else
		{
			base.SendMessage("PlayerPickup", 1);
		}
		// SoundPause is a one-shot request. It pauses playing audio or resumes stopped audio, then
		// clears itself.
		if (CarControl.SoundPause)
		{
			if (base.audio.isPlaying)
			{
				base.audio.Pause();
			}
			else
			{
				base.audio.Play();
			}
			CarControl.SoundPause = false;
		}
	}
}
