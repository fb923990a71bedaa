/*
 * Main-menu button handlers that load scene 1 or scene 2 by build index, or quit the running
 * application.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Start : MonoBehaviour
{
    public Button Play;
    public Button HowToPlay;
    public Button Quit;
    void Awake()
    {
        
    }

    public void PlayGame()
    {
        SceneManager.LoadScene(1);
    }
    public void quitGame()
    {
        Application.Quit();
    }
    public void howToPlay()
    {
        SceneManager.LoadScene(2);
    }

    
}
