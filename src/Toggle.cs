using UnityEngine;

public class Toggle : MonoBehaviour {
	
	public Texture[] _texture;
	
	public static int _Index;
	public bool isTap;
	float time;
	// Use this for initialization
	void Start()
	{
		_Index=0;
		
	}
	// Update is called once per frame
	void Update () {
		
		// _Index is static, so with several Toggles the last one updated sets the shared value.
		// _texture needs two entries.
		if(isTap)
		{
			_Index=1;
		}
		else
		{
			_Index=0;
		}
		renderer.sharedMaterial.mainTexture=_texture[_Index];
	}
}
