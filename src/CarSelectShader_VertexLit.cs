/*
 * Switches this object's shared material to the VertexLit shader.
 */
using UnityEngine;

public class CarSelectShader_VertexLit : MonoBehaviour
{
	private Shader shader_VertexLit;
	private void Start()
	{
		base.renderer.sharedMaterial.shader = Shader.Find("VertexLit");
	}
}
