/*
 * Shows a start-light countdown and then destroys its object once it has lived longer than life
 * seconds. All three lamps begin on img[0]. About 0.9 s later the red lamp lights and the go sound
 * plays, then 1 s later the yellow lamp, then 1.1 s later the green lamp, about 3 s in total.
 */
using UnityEngine;

public class TraficSignal : MonoBehaviour
{
	public GUITexture	Red, Green, Yellow;
	public Texture2D[] img;
	public float	life;
	private float width, height;
	private float	lifeTime;
	private float	signal;
	private int		CountDown;
	public AudioClip go;
	void Start ()
	{
		width = Screen.width;
		height = Screen.height;
		Red.pixelInset = new Rect (0, 0, width / 8, height / 12);	
		Yellow.pixelInset = new Rect (0, 0, width / 8, height / 12);	
		Green.pixelInset = new Rect (0, 0, width / 8, height / 12);
		Red.texture = img [0];
		Yellow.texture = img [0];
		Green.texture = img [0];
		CountDown = 3;
	}
  
	// Update is called once per frame
	void Update ()
	{
		// CountDown steps from 3 to 0, one stage per timed interval. signal is reset between
		// stages so each interval is timed on its own, and at 0 no branch runs.
		if (CountDown > 2) {
			signal += Time.deltaTime;
			if (signal > .9f) {
				audio.PlayOneShot (go);
				signal = 0;
				Red.texture = img [1];
				CountDown = 2;
			}
		} else if (CountDown > 1) {
			signal += Time.deltaTime;
			if (signal > 1f) {
				signal = 0;
				Yellow.texture = img [2];
				Red.texture = img [0];
				CountDown = 1;
			}
		} else if (CountDown > 0) {
			signal += Time.deltaTime;
			if (signal > 1.1f) {
				Green.texture = img [3];
				Yellow.texture = img [0];
				CountDown = 0;
			}
		}
		// The lifetime clock runs alongside the countdown. If life is under about 3 s, the object
		// is destroyed before the green lamp shows.
		lifeTime += Time.deltaTime;
		if (life < lifeTime) {
			Destroy (gameObject);
		}
	}
}
