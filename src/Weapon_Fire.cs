using UnityEngine;

/// <summary>
/// The vehicle's weapon. Once baseControl sets isStart, a tap on the HUD's shoot button fires one
/// projectile forward while ammo lasts.
/// </summary>
public class Weapon_Fire : MonoBehaviour {
	
	public bool isStart;
	public GameObject projectile;
	public GUITexture shootTexture;
	public float projectileSpeed = 150;
	
	// Update is called once per frame
	void Update () {
		// The shoot button is hidden on the bike, so its hit test fails there. Nothing fires while
		// the pause menu is open.
		if(isStart && GamePlayMenu.enableMenu && SpeedControl.ammo > 0 && Input.GetMouseButtonDown(0) && shootTexture.HitTest(Input.mousePosition))
		{
			// Spawned just ahead of the vehicle, so it does not start inside it.
			GameObject shot = Instantiate(projectile, transform.position + transform.TransformDirection(Vector3.forward) * 3, transform.rotation) as GameObject;
			shot.rigidbody.velocity = transform.TransformDirection(Vector3.forward) * projectileSpeed;
			SpeedControl.ammo--;
		}
	}
}
