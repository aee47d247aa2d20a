/*
 * Menu button handlers: play loads scene 22, and quit closes the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class main_Menu : MonoBehaviour
{
public void PlayGame()
{
	SceneManager.LoadScene(22);
}

public void QuitGame()
{
	Application.Quit();
}
}
