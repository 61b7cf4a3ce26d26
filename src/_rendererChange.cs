using UnityEngine;

/// <summary>
/// Turns this object's material red at start.
/// </summary>
public class _rendererChange : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
        renderer.material.color = Color.red;
    }

    // Update is called once per frame
    void Update()
    {

    }
}
