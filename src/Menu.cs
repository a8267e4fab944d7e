/*
 * Scene navigation actions for UI buttons, which Credits inherits.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Menu : MonoBehaviour
{
	public void StartGame()
	{
		// Loads the scene after the current one in build order.
		SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
	}

	public void GoToInstructionMenu()
	{
		SceneManager.LoadScene("Instructions");
	}

	public void GoToMainMenu()
	{
		SceneManager.LoadScene("MainMenu");
	}

    public void RestartGame()
    {
        // Clears the shared totals before returning to the main menu.
        GlobalControl.Instance.levelScoreTotal = 0;
        GlobalControl.Instance.gameScoreTotal = 0;
        SceneManager.LoadScene("MainMenu");
    }

}
