/*
 * Shows _texture[1] on the shared material for about 0.1 seconds after isTap is set, and
 * _texture[0] otherwise; _Index is static.
 */
using UnityEngine;

public class GlowTap_ : MonoBehaviour
{
	
	public static int	_Index;
	public Texture[] 	_texture;
	
	public bool 		isTap;
	
	private float time;

	void Start ()
	{
		_Index = 0;
	}
	
	void Update ()
	{ 
		if(isTap){
			_Index = 1;
			time += Time.deltaTime;
			if(time> 0.1f){
				isTap = false;
				time = 0f;
			}
		}

		else{
			_Index = 0;
		}
		
		renderer.sharedMaterial.mainTexture = _texture[_Index];
	}
}
