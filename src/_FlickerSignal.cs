/*
 * While static isHit is set, a 3-unit forward ray runs each frame; touching a change-tagged
 * collider sets NewBaseApply.isFlicker and clears isHit, so each arming fires once.
 */
using UnityEngine;

public class _FlickerSignal : MonoBehaviour {
	RaycastHit hit;
public static bool isHit=false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		 if(isHit){
				if (Physics.Raycast(transform.position, Vector3.forward, out hit,3))
				{
				
		            if(hit.collider.tag == "change"){
		            	
		            	NewBaseApply.isFlicker = true;
		            	isHit = false;
		            }
		        }
	        
        }
	}
         void OnTriggerEnter(Collider coll){
	}
}
