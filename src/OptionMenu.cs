/*
 * Checks each new press against the Credit texture and logs a message when it lands there; Awake
 * caches the screen width.
 */
using UnityEngine;

public class OptionMenu : MonoBehaviour {
	
	float width;
	float height;
	public GUITexture OptionBg;
	public GUITexture SensitivityIcon;
	public GUITexture SensitivitySeg;
	public GUITexture SensitivityPlus;
	public GUITexture SensitivityMinus;
	
	
	public GUITexture SoundIcon;
	public GUITexture SoundSeg;
	public GUITexture SoundPlus;
	public GUITexture SoundMinus;
	
	public GUITexture Credit;
	public Texture2D[] segments;
	
	
	void Awake()
	{
		width = Screen.width;
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0))
		{
			
			Vector3 pt = Input.mousePosition;
			// HitTest takes the press in screen pixels, as Input.mousePosition gives it.
			if(Credit.HitTest(pt))
			{
				Debug.Log("Credits");
			}
			
		}
	}
}
