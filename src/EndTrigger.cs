/*
 * When a Player-tagged collider enters the trigger, notifies the game manager, then Score, which
 * saves and resets the level score.
 */
using UnityEngine;

public class EndTrigger : MonoBehaviour
{
    public GameManager gameManager;
    public Score score;

    public void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player") 
        {
            gameManager.CompleteLevel();
            score.CompleteLevel();
        }
    }
}
