/*
 * Button handler that loads the scene at build index 0 and logs the click.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class HowToPlay : MonoBehaviour
{
    public Button BackToMainMenu;
    
    void Awake()
    {
        
    }

    public void backToMainMenu()
    {
        SceneManager.LoadScene(0);
        Debug.Log("Clicked");
    }
}
