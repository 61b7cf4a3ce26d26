/*
 * Options menu screen: it scales its GUITextures to the screen, plays or stops the background
 * music according to SpeedControl.BGmusic, and handles clicks on Back, Credits and the sound
 * toggle.
 */
using UnityEngine;

public class Options : MonoBehaviour 
{
	public GUITexture soundState,Credits,bg,back;
	public Texture2D[] sounds;
	
	public AudioClip bgMusic,mnuSound; 
	
    float width;
    float height;
	
	void Awake() 
	{
        width = Screen.width;
        height = Screen.height;
	}
	
	void Start () 
	{
		
		// The background is made 1/40 larger than the screen on each axis, so no edge is left
		// uncovered.
		bg.pixelInset=new Rect(0f,0f,width+(width/40),height+(height/40));
		
		soundState.pixelInset=new Rect(0f,0f,width/3,height/7);
		
		Credits.pixelInset=new Rect(0f,0f,width/3,height/7);
		
		back.pixelInset=new Rect(0f,0f,width/7,height/10);
		
		MusicOn();	
	}
	
	
	void MusicOn () 
	{
		if(SpeedControl.BGmusic)
		{	
			audio.clip=bgMusic;
			audio.Play();
			audio.loop=true;
		}
		else
		{
			audio.clip=bgMusic;
			audio.Stop();
		}
	}
	
	
	
	void Update () 
	{
		// The sounds array holds textures in pairs: 0/1 for the sound toggle, 2/3 for Back and 6/7
		// for Credits, so it needs at least eight entries. Each button not hit is reset to its
		// first texture of the pair.
		if(Input.GetMouseButtonDown(0))
		{
			Vector3 mPos=Input.mousePosition;
			if(back.HitTest(mPos))
			{
				back.texture=sounds[3];
				
				Application.LoadLevel("MainMenu");
				
				audio.PlayOneShot(mnuSound);
				
			}
			else{
				back.texture=sounds[2];			
			}
			if(Credits.HitTest(mPos))
			{
				Credits.texture=sounds[7];
				audio.PlayOneShot(mnuSound);
				Application.LoadLevel("Credits");
			}
			else
			{
				Credits.texture=sounds[6];
			}
			// The click flips the static music flag, shows the matching texture, and has MusicOn
			// apply the new state at once.
			if(soundState.HitTest(mPos))
			{
					
				audio.PlayOneShot(mnuSound);
					
					if(SpeedControl.BGmusic==true)
					{
						SpeedControl.BGmusic=false;
						soundState.texture=sounds[1];
					}
					else
					{
						soundState.texture=sounds[0];
						SpeedControl.BGmusic=true;
					}
					MusicOn();
			}		
		}
	}
}
