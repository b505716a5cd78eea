/*
 * Highlights one level-menu text object in blue while the options-menu icon sits on its row, and
 * in white otherwise. It can also spray blue copies of a splat prefab near that icon. Update
 * refreshes the highlight and stores per-frame offsets that createExplosion reads later. Both use
 * the icon position and row offset that MoveIconOnOptionsScript exposes as statics.
 */
using System;
using UnityEngine;

[Serializable]
public class LevelTextScript : MonoBehaviour
{
	public AudioClip sound;
	public int paintBlobSpeed;
	public float paintBlobHeight;
	public GameObject splatBlob;
	public GameObject levelCubeText;
	private object amtToMove;
	private object amtHeight;
	private Color paintColor;
	private Color subColor;
	public static int moveIcon;
	public virtual void Awake()
	{
		this.renderer.material.color = new Color(1, 1, 1);
	}
	
	public virtual void Update()
	{
		amtHeight = this.paintBlobHeight * Time.deltaTime;
		// These are per-frame distances: a paintBlobSpeed of 10 at a deltaTime of 0.02 gives 0.2.
		// They are stored as object, so createExplosion adds them through RuntimeServices.
		amtToMove = this.paintBlobSpeed * Time.deltaTime;
		if (MoveIconOnOptionsScript.playerIconPos.y == this.levelCubeText.transform.position.y + MoveIconOnOptionsScript.menuIconOffsetY) {
			this.renderer.material.color = new Color(0, 0, 1);
		}
		else {
			this.renderer.material.color = new Color(1, 1, 1);
		}
	}
	
	public virtual void createExplosion (int size)
	{
		for (int i = 0; i < size; ++i) {
			GameObject g = (GameObject)UnityEngine.Object.Instantiate(this.splatBlob, new Vector3(MoveIconOnOptionsScript.playerIconPos.x, MoveIconOnOptionsScript.playerIconPos.y + 5, MoveIconOnOptionsScript.playerIconPos.z - 9), Quaternion.identity);
			Vector3 pos = g.transform.position;
			pos.x = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", g.transform.position.x, this.amtToMove));
			g.transform.position = pos;
			pos = g.transform.position;
			pos.y = Boo.Lang.Runtime.RuntimeServices.UnboxSingle(Boo.Lang.Runtime.RuntimeServices.InvokeBinaryOperator("op_Addition", g.transform.position.y, this.amtHeight));
			g.transform.position = pos;
			g.renderer.material.color = new Color(0, 0, 1);
		}
	}
}
