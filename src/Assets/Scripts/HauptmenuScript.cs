/*
 * Handlers for menu buttons: each level button loads "Level1" to "Level5" or "Speedrun"
 * asynchronously, Back loads "Start" and Quit closes the application. The scene names must be in
 * the build settings.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class HauptmenuScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    //main menu button
    public void Lvl1()
    {
        SceneManager.LoadSceneAsync("Level1");
    }
    public void Lvl2()
    {
        SceneManager.LoadSceneAsync("Level2");
    }
    public void Lvl3()
    {
        SceneManager.LoadSceneAsync("Level3");
    }
    public void Lvl4()
    {
        SceneManager.LoadSceneAsync("Level4");
    }
    public void Lvl5()
    {
        SceneManager.LoadSceneAsync("Level5");
    }

    public void Speedrun()
    {
        SceneManager.LoadSceneAsync("Speedrun");
    }

    public void Back()
    {
        SceneManager.LoadSceneAsync("Start");
    }

    public void Quit()
    {
        Application.Quit();
    }
}
