using UnityEngine;



/// <summary>
/// SenIndx is static, so MenuHandler changes it directly and then sets isTapSen to redraw the
/// meter.
/// </summary>
public class SensitivityMeter : MonoBehaviour {
	
	public Texture[] SenSeg;
	public static int SenIndx;
	public bool isTapSen;
	// Use this for initialization
	void Start () {
		// Index 2 is the middle segment, for the default speed of 70. Each segment up is a quarter
		// more, so the saved speed picks its segment; MenuHandler limits the index to 1 to 4 after
		// this.
		SenIndx = 2;
		if(PlayerPrefs.GetFloat("speed") >= 1)
			SenIndx = 2 + (int)Mathf.Round(Mathf.Log(PlayerPrefs.GetFloat("speed") / 70, 1.25f));
		
		renderer.sharedMaterial.mainTexture=SenSeg[SenIndx];
	
	}
	
	// Update is called once per frame
	void Update () {
		if(isTapSen)
		{
			isTapSen=false;
			renderer.sharedMaterial.mainTexture=SenSeg[SenIndx];
		}
	
	}
}
