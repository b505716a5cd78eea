/*
 * Turns textCube green while MoveWinInconScript's icon y exactly equals this object's y plus
 * menuIconOffsetY minus 1, and blue otherwise. It starts blue.
 */
using UnityEngine;

public class menuTextScript : MonoBehaviour {
public GameObject textCube; 

public void Awake () {
textCube.renderer.material.color = new Color(0,0,1);

}

	public void Update () {



if (MoveWinInconScript.playerIconPos.y == transform.position.y + MoveWinInconScript.menuIconOffsetY - 1) {
textCube.renderer.material.color = new Color(0,1,0); } else {
textCube.renderer.material.color = new Color(0,0,1);
}

			



	}
}
