using UnityEngine;



/// <summary>
/// SoundIndx is shared through a static field; isTapSound asks for the texture to be redrawn once.
/// </summary>
public class SoundMeter : MonoBehaviour {
	
	public Texture[] SoundSeg;
	public static int SoundIndx;
	public bool isTapSound;
	// Use this for initialization
	void Start () {
		// Index 2 is the middle of 0 to 4, which matches the 0.5 listener volume set by
		// MenuHandler.
		SoundIndx = 2;
		
		renderer.sharedMaterial.mainTexture=SoundSeg[SoundIndx];
	
	}
	
	// Update is called once per frame
	void Update () {
		if(isTapSound)
		{
			isTapSound=false;
			renderer.sharedMaterial.mainTexture=SoundSeg[SoundIndx];
		}
	
	}
}
