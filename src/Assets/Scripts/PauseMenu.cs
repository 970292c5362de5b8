/*
 * Manages the pause overlay. The scene starts paused with the menu shown, Escape toggles between
 * Pause and Resume, and buttons restart the level, open the main menu or quit. Pausing sets
 * Time.timeScale to 0, which halts physics steps and scaled time; resuming sets it back to 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseMenu : MonoBehaviour
{

    /// <summary>
    /// Because the flag is static, every instance shares it and it persists across scene loads.
    /// </summary>
    public static bool GameIsPaused = false;

    public GameObject pauseMenuUI;
	public string HauptmenuToLoad;
	public string SceneToLoad;


	void Start()
	{
        Cursor.visible = true;
        Time.timeScale = 0f;
        pauseMenuUI.SetActive (true);
        GameIsPaused = true;
	}
	// Update is called once per frame
	void Update()
    {
        // Pause function
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (GameIsPaused)
            {
                Cursor.visible = false;
                Resume();
            }
            else
            {
                Cursor.visible = true;
                Pause();
            }
        }
        
    }

	// Resume function
	public void Resume()
	{   
        Cursor.visible = false;
		pauseMenuUI.SetActive(false);
		Time.timeScale = 1f;
		GameIsPaused = false;
	}


	// Pause function
	void Pause()
	{   
        Cursor.visible = true;
		pauseMenuUI.SetActive (true);
		Time.timeScale = 0f;
		GameIsPaused = true;
	}

	public void Quit()
	{   
        Application.Quit();
	}

	public void Restart()
	{
        Cursor.visible = false;
		GameIsPaused = true;
        SceneManager.LoadSceneAsync (SceneToLoad);
    }

	// Buttons for loading scenes
	
	public void Hauptmenu()
	{
		SceneManager.LoadSceneAsync(HauptmenuToLoad);
	}
}
