using UnityEngine;

public class LoadCar : MonoBehaviour {

	public GUITexture go;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetMouseButtonDown(0)){
			Vector3 touchposition = Input.mousePosition;
			
			// GUITexture.HitTest takes screen coordinates, so the mouse position is passed in
			// without conversion.
			if(go.HitTest(touchposition)){
				Application.LoadLevel("GamePlay");
			}
		}
	}
}
