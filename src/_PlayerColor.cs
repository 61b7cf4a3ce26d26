/*
 * Textures this renderer's shared material once at start from Paint by the menu's vehicle and
 * colour: vehicle 3 maps colours 0–3 to Paint[0]–Paint[3], vehicle 4 maps colours 4 and 5 to
 * Paint[0] and Paint[1]; anything else changes nothing.
 */
using UnityEngine;

public class _PlayerColor : MonoBehaviour {

	// Use this for initialization
     public Texture[] Paint;
	void Start () {
	
		switch(MenuHandler.vehiclCount){
			case 3:
				switch(MenuHandler.vehicleColor){
					
					case 0:
						renderer.sharedMaterial.mainTexture = Paint[0];
						
						break;
					case 1:
						renderer.sharedMaterial.mainTexture = Paint[1];
						break;
					case 2:
						renderer.sharedMaterial.mainTexture = Paint[2];
						break;
					case 3:
						renderer.sharedMaterial.mainTexture = Paint[3];
						break;
			}
			break;
			case 4:
				switch(MenuHandler.vehicleColor){
					
					case 4:
						renderer.sharedMaterial.mainTexture = Paint[0];
						
						break;
					case 5:
						renderer.sharedMaterial.mainTexture = Paint[1];
						break;
	}
			break;
	}	
			
		
            
        
               
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
