/*
 * Grows the sphere's radius by bleedSpeed each frame while its x and y stay unchanged, resets it
 * to 0.25 once it moves, and tints every object tagged "Cube" by its distance from the sphere.
 */
using UnityEngine;

public class Bleeder : MonoBehaviour {

	public SphereCollider sphere;
	public float bleedSpeed;
	GameObject[] cubes;
	Vector2 oldPos;
	
	void  Start (){
		cubes = GameObject.FindGameObjectsWithTag("Cube");

		oldPos.x = sphere.transform.position.x;
		oldPos.y = sphere.transform.position.y;
	}
	
	void  Update (){
		if(oldPos.x == sphere.transform.position.x && oldPos.y == sphere.transform.position.y){
			sphere.radius += bleedSpeed;
		}else{
			sphere.radius = 0.25f;
		}
		foreach(GameObject cube in cubes)
		{
			// Cubes closer than 1.1 turn blue; farther cubes inside the radius lose 0.01 red and
			// green per frame.
			if(Vector3.Distance(sphere.transform.position, cube.transform.position) < 1.1f)
				cube.gameObject.renderer.material.color = Color.blue;
			else if(Vector3.Distance(sphere.transform.position,cube.transform.position)<sphere.radius)
				cube.gameObject.renderer.material.color -= new Color(.01f, .01f, 0);
		}

		oldPos.x = sphere.transform.position.x;
		oldPos.y = sphere.transform.position.y;

	}
}
