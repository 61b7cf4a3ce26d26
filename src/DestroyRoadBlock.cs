/*
 * Breaks a road block after two rocket hits or five bullet hits, or at once on touching the
 * player. An explosion effect is spawned slightly above it each time.
 */
using System;
using UnityEngine;

public class DestroyRoadBlock : MonoBehaviour
{
	public GameObject Explosion_RoadBlock;
	private float time;
	private int bulletHit;
	private int rocketHit;
	private void OnCollisionEnter(Collision collision)
	{
		if (collision.gameObject.name == "Rocket(Clone)")
		{
			this.rocketHit++;
			if (this.rocketHit >= 2)
			{
				UnityEngine.Object.Instantiate(this.Explosion_RoadBlock, base.transform.position + new Vector3(0f, 0.1f, 0f), base.transform.rotation);
				// The destroy is delayed by 0.12 s, so hits that land within that time can still
				// count or spawn more explosions.
				UnityEngine.Object.Destroy(base.gameObject, 0.12f);
				this.rocketHit = 0;
			}
		}
		if (collision.gameObject.name == "Bullet(Clone)")
		{
			// The count is checked before it is raised. Hits one to four move it from 0 to 4, and
			// the fifth hit sees 4 and destroys the block.
			if (this.bulletHit >= 4)
			{
				UnityEngine.Object.Instantiate(this.Explosion_RoadBlock, base.transform.position + new Vector3(0f, 0.1f, 0f), base.transform.rotation);
				UnityEngine.Object.Destroy(base.gameObject, 0.12f);
				this.bulletHit = 0;
			}
			this.bulletHit++;
		}
		if (collision.gameObject.tag == "Player")
		{
			UnityEngine.Object.Instantiate(this.Explosion_RoadBlock, base.transform.position + new Vector3(0f, 0.1f, 0f), base.transform.rotation);
			// Player contact destroys the block with no delay.
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
