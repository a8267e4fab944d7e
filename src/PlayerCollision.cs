/*
 * Hitting an Obstacle-tagged collider adds a 100-point penalty to the scene's Score.
 */
using UnityEngine;

public class PlayerCollision : MonoBehaviour
{
    public PlayerMovement movement;
    void OnCollisionEnter (Collision collisionInfo)
    {
        if (collisionInfo.collider.tag == "Obstacle")
        {
            FindObjectOfType<Score>().SubtractFromScore(100);
        }
    }

}
