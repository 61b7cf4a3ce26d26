/*
 * Applies the shared colour index to this object's material. For objects tagged bike, it also sets
 * the second material and copies the index into SpeedControl.cindex.
 */
using UnityEngine;

public class CarSelectColor : MonoBehaviour
{
	public Texture[] CarTexture;
	public Texture[] BikeTexture;
	public static int CarTexture_Index;
	private Material mat1;
	private Material mat2;
	private void Start()
	{
		// Each time the object starts, the selection goes back to the first colour.
		CarSelectColor.CarTexture_Index = 0;
		if (base.gameObject.tag == "bike")
		{
			this.mat2 = base.renderer.materials[1];
		}
		if (CarSelectColor.CarTexture_Index < 0)
		{
			CarSelectColor.CarTexture_Index = 0;
		}
		else if (CarSelectColor.CarTexture_Index > this.CarTexture.Length - 1)
		{
			CarSelectColor.CarTexture_Index = this.CarTexture.Length - 1;
		}
	}
	private void Update()
	{
		// CarChange changes the index without limits, so it is clamped to 0..CarTexture.Length-1
		// every frame before indexing. BikeTexture must be at least that long.
		if (CarSelectColor.CarTexture_Index < 0)
		{
			CarSelectColor.CarTexture_Index = 0;
		}
		else if (CarSelectColor.CarTexture_Index > this.CarTexture.Length - 1)
		{
			CarSelectColor.CarTexture_Index = this.CarTexture.Length - 1;
		}
		// Changing sharedMaterial affects every renderer that uses this material asset.
		base.renderer.sharedMaterial.mainTexture = this.CarTexture[CarSelectColor.CarTexture_Index];
		if (base.gameObject.tag == "bike")
		{
			this.mat2.mainTexture = this.BikeTexture[CarSelectColor.CarTexture_Index];
			SpeedControl.cindex = CarSelectColor.CarTexture_Index;
		}
	}
}
