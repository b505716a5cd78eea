using UnityEngine;

/// <summary>
/// Holds per-object camera hints; it only stores values and does no work itself.
/// </summary>
public class CameraTargetAttributes : MonoBehaviour
{
    public float heightOffset;

    public float distanceModifier = 1f;

    /// <summary>
    /// Camera moves in the direction object is velocity times this number away from center.
    /// </summary>
    public float velocityLookAhead = 0.15f;

    /// <summary>
    /// Maximum distance that the camera should move in (X and Y) from the default after
    /// being given the velocity lookahead.
    /// </summary> 
    public Vector2 maxLookAhead = new Vector2(3.0f, 3.0f);
}
