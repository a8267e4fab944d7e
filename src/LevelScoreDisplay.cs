/*
 * When the scene starts, shows the last saved level score cut to a whole number.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System;
using UnityEngine.UI;

public class LevelScoreDisplay : MonoBehaviour
{

    public Text scoreText;

    void Start ()
    {
        scoreText.text = Convert.ToString ((int)GlobalControl.Instance.levelScoreTotal);
    }
}
