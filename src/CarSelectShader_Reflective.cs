/*
 * Switches this object's shared material to the Reflective/VertexLit shader.
 */
using UnityEngine;

public class CarSelectShader_Reflective : MonoBehaviour
{
	private Shader shader_Reflective;
	private void Start()
	{
		base.renderer.sharedMaterial.shader = Shader.Find("Reflective/VertexLit");
	}
}
