using UnityEngine;

public class GlowTap : MonoBehaviour {
	
	/// <summary>
	/// Index 0 is the idle texture and index 1 the tapped texture.
	/// </summary>
	public Texture[] _texture;
	/// <summary>
	/// Static, so every GlowTap shares one index, but each instance rewrites it before use.
	/// </summary>
	public static int _Index = 0;
	
	public bool isTap;
	float time;
	// Use this for initialization
	void Start () {
		_Index =0;
	
	}
	
	// Update is called once per frame
	void Update () {
		
		// A tap shows the glow texture for about 0.1 seconds, then clears itself.
		if(isTap)
		{
			_Index =1;
			time+=	Time.deltaTime;
			if(time>0.1f)
				{
				isTap=false;
				time = 0;
				}
			
		}
		else{
			_Index =0;
		}
			// This sets the shared material, so every object using that material changes texture
			// too.
			renderer.sharedMaterial.mainTexture = _texture[_Index];
		
	}
}
