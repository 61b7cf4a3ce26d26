/*
 * Moves the object along its forward axis at SpeedControl.EcarSpeed units per second, and destroys
 * it once its world z drops below 185.
 */
using UnityEngine;

public class TunnelTransform : MonoBehaviour
{

	private float time;
	private Vector3 newPos;
	private Vector3 DestroyPos;

	void Start ()
	{
		DestroyPos.z = 185;
  
	}
  
	void Update ()
	{
      
		time += Time.deltaTime;
      
		transform.Translate (Vector3.forward * Time.deltaTime * SpeedControl.EcarSpeed);
		newPos = transform.position;
       
		if (DestroyPos.z >newPos.z) {
			Destroy (gameObject);
		}
	} 
}
