using UnityEngine;

public class PlayerBikeColor : MonoBehaviour {

	public Texture[] CarTexture,BikeTexture;
	Material mat1,mat2;
	
	// Use this for initialization
	void Start () {
		mat2=renderer.materials[1];
	}
	
	// Update is called once per frame
	void Update () {
		// Both arrays need an entry at SpeedControl.cindex. The sharedMaterial change reaches
		// every renderer using that material.
		renderer.sharedMaterial.mainTexture=CarTexture[SpeedControl.cindex];
	mat2.mainTexture=BikeTexture[SpeedControl.cindex];
	}
}
