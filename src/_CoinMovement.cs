/*
 * Flies a coin forward at 70 units per second; a 10-unit forward ray touching a Player-tagged
 * collider adds one to SpeedControl.Coins and destroys the coin.
 */
using UnityEngine;

public class _CoinMovement : MonoBehaviour {

	RaycastHit hit;
	float time;
    // Use this for initialization
    void Start() {

    }

    // Update is called once per frame
    void Update() {
    	 
          if (Physics.Raycast(transform.position, Vector3.forward, out hit,10))
        {
            Debug.DrawLine(transform.position, hit.point, Color.red);
            if(hit.collider.tag == "Player"){
            	SpeedControl.Coins +=1;
            	Destroy(this.gameObject);
            }
        }
        time += Time.deltaTime;
        // Unclaimed coins expire after 7 seconds.
        if(time > 7){
        	Destroy(this.gameObject);
        }

        transform.Translate(Vector3.forward * Time.deltaTime * 70);
    }
}
