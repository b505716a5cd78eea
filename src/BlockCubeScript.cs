/*
 * Holds nine object references, set in the inspector, named for the cells of a three-by-three
 * grid; its per-frame update does nothing.
 */
using UnityEngine;

public class BlockCubeScript : MonoBehaviour {

	public GameObject topLeft;
	public GameObject midLeft;
	public GameObject lowLeft;
	public GameObject topMid;
	public GameObject midMid;
	public GameObject lowMid;
	public GameObject topRight;
	public GameObject midRight;
	public GameObject lowRight;

	void Update () {
	}
}
