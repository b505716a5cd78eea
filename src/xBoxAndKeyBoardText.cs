/*
 * Drives the controls-instruction menu entry. While the shared instruction icon is on this entry's
 * row, the entry turns red and swaps the z depths of the controller and keyboard instruction
 * objects; otherwise it shows white. Update also refreshes the per-frame offsets that
 * createExplosion adds to each red splat it spawns.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class xBoxAndKeyBoardText : MonoBehaviour
{
	public AudioClip sound;

	public int paintBlobSpeed;

	public float paintBlobHeight;

	public GameObject splatBlob;

	public GameObject xBoxAndKeyBoardCubeText;

	public GameObject xBoxControls;

	public GameObject keyBoardControls;

	public GameObject keyBoardControlsIns;

	public GameObject xBoxControlsIns;

	private object amtToMove;

	private object amtHeight;

	private Color paintColor;

	private Color subColor;

	public static int moveIcon;

	public virtual void Awake()
	{
		renderer.material.color = new Color(1, 1, 1);
	}

	public virtual void Update()
	{
		// These are per-frame offsets, not speeds, recomputed every frame: a paintBlobSpeed of 10
		// at a deltaTime of 0.02 gives 0.2.
		amtHeight = paintBlobHeight * Time.deltaTime;
		amtToMove = paintBlobSpeed * Time.deltaTime;
		if (MoveInstructionIconScript.playerIconPos.y == xBoxAndKeyBoardCubeText.transform.position.y + MoveInstructionIconScript.menuIconOffsetY)
		{
			// These checks are nested under the entry check, so a panel swap needs the icon's y to
			// match both this entry and the xBoxControls or keyBoardControls row.
			if (MoveInstructionIconScript.playerIconPos.y == xBoxControls.transform.position.y + MoveInstructionIconScript.menuIconOffsetY)
			{
				Vector3 xBoxPos = xBoxControlsIns.transform.position;
				xBoxPos.z = 40.02352f;
				xBoxControlsIns.transform.position = xBoxPos;
				Vector3 keyBoardPos = keyBoardControlsIns.transform.position;
				keyBoardPos.z = 40.48661f;
				keyBoardControlsIns.transform.position = keyBoardPos;
			}
			if (MoveInstructionIconScript.playerIconPos.y == keyBoardControls.transform.position.y + MoveInstructionIconScript.menuIconOffsetY)
			{
				Vector3 xBoxPos = xBoxControlsIns.transform.position;
				xBoxPos.z = 40.48661f;
				xBoxControlsIns.transform.position = xBoxPos;
				Vector3 keyBoardPos = keyBoardControlsIns.transform.position;
				keyBoardPos.z = 40.02352f;
				keyBoardControlsIns.transform.position = keyBoardPos;
			}
			renderer.material.color = new Color(1, 0, 0);
		}
		else
		{
			renderer.material.color = new Color(1, 1, 1);
		}
	}

	public virtual void createExplosion(int size)
	{
		int i = 0;
		while (i < size)
		{
			// Splats start 4 above the entry text and 4 lower in z, then shift by the offsets from
			// the last Update.
			GameObject splat = (GameObject)UnityEngine.Object.Instantiate(splatBlob, new Vector3(xBoxAndKeyBoardCubeText.transform.position.x, xBoxAndKeyBoardCubeText.transform.position.y + 4, xBoxAndKeyBoardCubeText.transform.position.z - 4), Quaternion.identity);
			Vector3 position = splat.transform.position;
			position.x = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", splat.transform.position.x, amtToMove));
			splat.transform.position = position;
			position = splat.transform.position;
			position.y = RuntimeServices.UnboxSingle(RuntimeServices.InvokeBinaryOperator("op_Addition", splat.transform.position.y, amtHeight));
			splat.transform.position = position;
			splat.renderer.material.color = new Color(1, 0, 0);
			i++;
		}
	}

	public virtual void Main()
	{
	}
}
