/*
 * Turns textCube green while MoveWinInconScript's icon y exactly equals this object's y plus
 * menuIconOffsetY, and blue otherwise. It starts blue.
 */
using UnityEngine;

public class levelsTextScript : MonoBehaviour {
public GameObject textCube; 

public void Awake () {
textCube.renderer.material.color = new Color(0,0,1);

}

	public void Update () {



if (MoveWinInconScript.playerIconPos.y == transform.position.y + MoveWinInconScript.menuIconOffsetY) {
textCube.renderer.material.color = new Color(0,1,0); } else {
textCube.renderer.material.color = new Color(0,0,1);
}

			



	}
}
