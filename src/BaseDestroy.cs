using UnityEngine;

public class BaseDestroy : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider col){
		// The object destroys itself when it enters the trigger tagged basecollx.
		if(col.collider.tag == "basecollx"){
			Destroy(gameObject);
		}
	}
}
