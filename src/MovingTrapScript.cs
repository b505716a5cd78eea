using UnityEngine;

/// <summary>
/// Declares a component whose Update does nothing each frame.
/// </summary>
public class movingTrapScript : MonoBehaviour {

public void Update () {

	}
}
