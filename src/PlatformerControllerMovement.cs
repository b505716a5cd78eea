using UnityEngine;

/// <summary>
/// The player's running, falling and sliding state, kept by PlatformerController. Speeds are in
/// units per second; the frictions multiply the speed on each frame without input.
/// </summary>
[System.Serializable]
public class PlatformerControllerMovement
{
	public float runSpeed = 10.0f; // top of the run speed on the ground
	public float groundSpeedSmoothing = 3.0f; // how fast the run speed is reached
	public float airSpeed = 6.0f;
	public float airSpeedSmoothing = 3.0f;
	public float floorFriction = 0.9f;
	public float airFriction = 0.98f;
	public float maxXSpeed = 10.0f;
	public float rotationSmoothing = 10.0f;

	public float gravity = 40.0f;
	public float maxFallSpeed = 20.0f; // lowered to wallSlideSpeed while sliding down a wall
	public float tmaxFallSpeed = 20.0f; // the terminal fall speed that maxFallSpeed goes back to
	public float wallSlideSpeed = 2.0f;
	public float ceilingDropSpeed = -1.0f; // the slow fall after a cube is hit from below

	[System.NonSerialized] public Vector3 direction = Vector3.zero;
	[System.NonSerialized] public float verticalSpeed = 0.0f;
	[System.NonSerialized] public float speed = 0.0f;
	[System.NonSerialized] public Vector3 inAirVelocity = Vector3.zero;
	[System.NonSerialized] public Vector3 velocity;
	[System.NonSerialized] public CollisionFlags collisionFlags;
	[System.NonSerialized] public float hangTime = 0.0f;

	/// <summary>
	/// Moving while the run speed is above half a unit per second, either way.
	/// </summary>
	public bool isMoving {
		get { return Mathf.Abs(speed) > 0.5f; }
	}
}
