using UnityEngine;

/// <summary>
/// Keeps this object at a fixed offset from the player, with no smoothing or rotation.
/// </summary>
public class FollowPlayer : MonoBehaviour
{
    public Transform player;
    public Vector3 offset;

    // Update is called once per frame
    void Update()
    {
        // Copied every frame, so the view never lags behind the player.
        transform.position = player.position + offset;
    }
}
