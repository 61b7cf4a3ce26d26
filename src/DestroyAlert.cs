/*
 * Destroys its GameObject once more than Life seconds have passed since Start.
 */
using System;
using UnityEngine;

public class DestroyAlert : MonoBehaviour
{
	public float Life;
	private float time;
	private void Start()
	{
		this.time = 0f;
	}
	private void Update()
	{
		this.time += Time.deltaTime;
		if (this.time > this.Life)
		{
			UnityEngine.Object.Destroy(base.gameObject);
		}
	}
}
