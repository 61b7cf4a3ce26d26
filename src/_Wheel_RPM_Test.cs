/*
 * Drives one wheel collider with EngineTorque after a 4-second hold: inputTorque starts at 0 and
 * becomes 1, and every frame motorTorque is EngineTorque times inputTorque.
 */
using UnityEngine;
using System.Collections;

public class _Wheel_RPM_Test : MonoBehaviour {

    public WheelCollider wheel;
   
    public float EngineTorque;
    public float inputTorque;
    // Use this for initialization
    void Start()
    {
        inputTorque = 0;
   StartCoroutine(WaitForPickup(4.0f));
    }
    IEnumerator WaitForPickup(float time)
    {
        yield return new WaitForSeconds(time);
        inputTorque = 1;
    }
    // Update is called once per frame
    void Update()
    {
		wheel.motorTorque = EngineTorque * inputTorque;
    }
}
