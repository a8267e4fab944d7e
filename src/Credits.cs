/*
 * Adds a Quit button action to the scene navigation inherited from Menu.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Credits : Menu
{
	

	public void Quit()
	{
		Application.Quit();
	}
}
