/*
 * Runs the high-score screen. Awake sizes the background, the score table and the back button from
 * the screen size. Start plays or stops the background music according to SpeedControl.BGmusic,
 * then fills ten labels from the saved keys "t1" to "t10". Update watches for a click on the back
 * button and returns to the "MainMenu" scene.
 */
using UnityEngine;

public class TopScores : MonoBehaviour
{

	public GUITexture Back, bg;
	public GUIText t1, t2, t3, t4, t5, t6, t7, t8, t9, t10;
	public GUITexture tableBG;
	public AudioClip bgMusic, mnuSound;
	public Texture2D[] images;
	
	private float width, height;
	void Awake()
	{
		width = Screen.width;
		height = Screen.height;
		// The background is stretched 1/40 past each screen edge. For example, an 800x480 screen
		// gives an 820x492 inset.
		bg.pixelInset = new Rect(0, 0, width + (width / 40), height + (height / 40));
		// The table takes two thirds of the width and nine tenths of the height. On 800x480 that
		// is about 533x432.
		tableBG.pixelInset = new Rect(0, 0, width - (width / 3), height - (height / 10));
		Back.pixelInset = new Rect(0, 0, width / 7, height / 10);
	}
	// Use this for initialization
	void Start ()
	{
		musicOn ();	
		CheckTopvelue ();
	}
	
	void musicOn ()
	{
		if (SpeedControl.BGmusic) {
			this.audio.clip = bgMusic; 
			this.audio.Play ();
		} else {
			this.audio.clip = bgMusic; 
			this.audio.Stop ();
		}
	}
	void CheckTopvelue ()
	{
		// PlayerPrefs.GetInt returns 0 for a key that was never saved, so an empty slot shows as a
		// blank label rather than "0". Negative values are blanked the same way.
		int T_1 = PlayerPrefs.GetInt ("t1");
		int T_2 = PlayerPrefs.GetInt ("t2");
		int T_3 = PlayerPrefs.GetInt ("t3");
		int T_4 = PlayerPrefs.GetInt ("t4");
		int T_5 = PlayerPrefs.GetInt ("t5");
		int T_6 = PlayerPrefs.GetInt ("t6");
		int T_7 = PlayerPrefs.GetInt ("t7");
		int T_8 = PlayerPrefs.GetInt ("t8");
		int T_9 = PlayerPrefs.GetInt ("t9");
		int T_10 = PlayerPrefs.GetInt ("t10");
		if (T_1 > 0) {
			t1.text = "" + PlayerPrefs.GetInt ("t1");
		} else {
			t1.text = "";
		}
		if (T_2 > 0) {
			t2.text = "" + PlayerPrefs.GetInt ("t2");
		} else {
			t2.text = "";
		}
		if (T_3 > 0) {
			t3.text = "" + PlayerPrefs.GetInt ("t3");
		} else {
			t3.text = "";
		}

		if (T_4 > 0) {
			t4.text = "" + PlayerPrefs.GetInt ("t4");
		} else {
			t4.text = "";
		}
		if (T_5 > 0) {
			t5.text = "" + PlayerPrefs.GetInt ("t5");
		} else {
			t5.text = "";
		}
		if (T_6 > 0) {
			t6.text = "" + PlayerPrefs.GetInt ("t6");
		} else {
			t6.text = "";
		}
		if (T_7 > 0) {
			t7.text = "" + PlayerPrefs.GetInt ("t7");
		} else {
			t7.text = "";
		}
		if (T_8 > 0) {
			t8.text = "" + PlayerPrefs.GetInt ("t8");
		} else {
			t8.text = "";
		}
		if (T_9 > 0) {
			t9.text = "" + PlayerPrefs.GetInt ("t9");
		} else {
			t9.text = "";
		}
		if (T_10 > 0) {
			t10.text = "" + PlayerPrefs.GetInt ("t10");
		} else {
			t10.text = "";
		}
	}
  	// Update is called once per frame
	void Update ()
	{


		if (Input.GetMouseButtonDown (0)) {
			
			Vector3 mytouch = Input.mousePosition;
			
			// HitTest compares the click's screen position with the button's on-screen rectangle.
			// Any click elsewhere resets the button to its normal texture.
			if (Back.HitTest (mytouch)) {
				audio.PlayOneShot (mnuSound);
				// images[1] is the pressed look and images[0] the normal one, so the array needs
				// at least two entries.
				Back.texture = images [1];
				Application.LoadLevel ("MainMenu");
			} else {
				Back.texture = images [0];
			}		
		}
	}
}
