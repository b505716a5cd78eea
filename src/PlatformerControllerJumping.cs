using UnityEngine;

/// <summary>
/// The player's jump settings and state, kept by PlatformerController. Heights are in units.
/// </summary>
[System.Serializable]
public class PlatformerControllerJumping
{
	public bool enabled = true;
	public float height = 2.0f;
	public float extraHeight = 1.0f; // rise without gravity while Jump is held
	public bool doubleJump = true;
	public float doubleJumpHeight = 1.5f;
	public float wallJumpHeight = 2.0f;
	public float wallJumpSpeed = 12.0f; // the push away from the wall
	public float repeatTime = 0.05f; // least time between two jumps
	public float timeout = 0.15f; // how long a press is kept for a jump

	[System.NonSerialized] public bool jumping = false;
	[System.NonSerialized] public bool reachedApex = false;
	[System.NonSerialized] public bool bCanJump = true;
	[System.NonSerialized] public bool bCanDoubleJump = true;
	[System.NonSerialized] public float lastButtonTime = -10.0f;
	[System.NonSerialized] public float lastTime = -1.0f;
	[System.NonSerialized] public float lastStartHeight = 0.0f;
}
