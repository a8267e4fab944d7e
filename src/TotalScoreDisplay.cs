/*
 * When the scene starts, shows the summed score of all saved levels cut to a whole number.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using UnityEngine.UI;

public class TotalScoreDisplay : MonoBehaviour
{

    public Text scoreText;

    void Start ()
    {
        scoreText.text = Convert.ToString ((int)GlobalControl.Instance.gameScoreTotal);
    }
}
