/*
 * Shows the credits screen. It sizes the back button and backgrounds to the screen, starts or
 * stops background music from SpeedControl.BGmusic, and goes back to the main menu on a back
 * click.
 */
using UnityEngine;

public class CreditsMenu : MonoBehaviour
{
	public GUITexture Back;
	public GUITexture bg;
	public GUITexture cbg;
	public AudioClip mnuSound;
	public AudioClip bgMusic;
	private float width;
	private float height;
	private void Start()
	{
		this.width = Screen.width;
		this.height = Screen.height;
		this.Back.pixelInset = new Rect(0f, 0f, this.width / 7f, this.height / 10f);
		// Both backgrounds are 1/40 larger than the screen in each direction. At 1600x900 that
		// makes them 1640x922.5.
		this.bg.pixelInset = new Rect(0f, 0f, this.width + this.width / 40f, this.height + this.height / 40f);
		this.cbg.pixelInset = new Rect(0f, 0f, this.width + this.width / 40f, this.height + this.height / 40f);
		this.musicOn();
	}
	private void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			Vector3 mousePosition = Input.mousePosition;
			// The click sound is started and the main menu is loaded in the same frame.
			if (this.Back.HitTest(mousePosition))
			{
				base.audio.PlayOneShot(this.mnuSound);
				Application.LoadLevel("MainMenu");
			}
		}
	}
	private void musicOn()
	{
		if (SpeedControl.BGmusic)
		{
			base.audio.clip = this.bgMusic;
			base.audio.Play();
		}
		else
		{
			base.audio.clip = this.bgMusic;
			base.audio.Stop();
		}
	}
}
