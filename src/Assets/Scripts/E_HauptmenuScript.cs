/*
 * Handlers for menu buttons: each public method either loads one fixed scene by name
 * asynchronously, replacing the current scene, or quits. The named scenes must be in the build
 * settings for the loads to succeed.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class E_HauptmenuScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    //main menu button
    public void Lvl1()
    {
        SceneManager.LoadSceneAsync("E_Level1");
    }
    public void Lvl2()
    {
        SceneManager.LoadSceneAsync("E_Level2");
    }
    public void Lvl3()
    {
        SceneManager.LoadSceneAsync("E_Level3");
    }
    public void Lvl4()
    {
        SceneManager.LoadSceneAsync("E_Level4");
    }
    public void Lvl5()
    {
        SceneManager.LoadSceneAsync("E_Level5");
    }

    public void Speedrun()
    {
        SceneManager.LoadSceneAsync("E_Speedrun");
    }

    public void Back()
    {
        SceneManager.LoadSceneAsync("Start");
    }

    public void Quit()
    {
        // Application.Quit has no effect when running in the editor.
        Application.Quit();
    }
}
