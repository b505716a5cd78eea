/*
 * Gives its object a mesh of one triangle, spanning x 0 to 10 with its apex at (5, 0.5), with uv
 * coordinates per vertex.
 */
using System;
using UnityEngine;

[Serializable]
public class TriTrail : MonoBehaviour
{
	private GameObject player;

	public virtual void Awake()
	{
		this.player = GameObject.FindGameObjectWithTag("Player");
		base.gameObject.AddComponent("MeshFilter");
		base.gameObject.AddComponent("MeshRenderer");
		Mesh mesh = ((MeshFilter)base.GetComponent(typeof(MeshFilter))).mesh;
		mesh.Clear();
		Vector3[] vertices = new Vector3[]
		{
			new Vector3(0f, 0f, 0f),
			new Vector3(5f, 0.5f, 0f),
			new Vector3(10f, 0f, 0f)
		};
		mesh.vertices = vertices;
		Vector2[] uv = new Vector2[]
		{
			new Vector2(0f, 0f),
			new Vector2(0f, 1f),
			new Vector2(1f, 1f)
		};
		mesh.uv = uv;
		// Vertices in array order, which winds clockwise seen looking along +Z, Unity's front-face
		// order.
		int[] triangles = new int[]
		{
			0,
			1,
			2
		};
		mesh.triangles = triangles;
	}

	public virtual void Main()
	{
	}
}
