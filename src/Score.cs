using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using UnityEngine.UI;

/// <summary>
/// Level score is distance along z minus the penalties taken.
/// </summary>
public class Score : MonoBehaviour
{

    public Transform player; //reference to the player
    public Text scoreText; //reference to text mesh
    public float scorePenaltyTotal; //amount of penalties taken
    float levelScoreTotal; //total level score
    public float gameScoreTotal;

    void Start ()
    {
        // Copies the running total at level start and does not track later changes.
        gameScoreTotal = GlobalControl.Instance.gameScoreTotal;
    }

    public void SaveScore()
    {
        //save level score to global variables
        GlobalControl.Instance.gameScoreTotal += levelScoreTotal;
        GlobalControl.Instance.levelScoreTotal = levelScoreTotal;
    }

    void Update ()
    {
        CalculateScore(); //calculate the score based on penalties
        scoreText.text = "Score: " + Convert.ToString((int)levelScoreTotal); //show it on the UI
    }

    public void SubtractFromScore(float scorePenalty)
    {
        scorePenaltyTotal = scorePenaltyTotal + scorePenalty; //add to the penalty count
    }

    /// <summary>
    /// Saves before zeroing; the other order would save 0.
    /// </summary>
    public void CompleteLevel()
    {
        SaveScore();
        scorePenaltyTotal = 0;
        levelScoreTotal = 0;
        
    }

    public float GetLevelScore()
    {
        return levelScoreTotal;
    }


    void CalculateScore()
    {
        // Example: z = 250 after two hits of 100 gives 250 - 200 = 50.
        levelScoreTotal = player.position.z - scorePenaltyTotal; //save the score in a more user friendly way
    }
}
