/*
 * When the player enters the trigger, shows the cursor and loads the configured scene
 * asynchronously, replacing the current one.
 */
using UnityEngine;

using UnityEngine.SceneManagement;

public class SceneLoader : MonoBehaviour
{
    public string Scene;

    public void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            Cursor.visible = true;
            SceneManager.LoadSceneAsync(Scene);
        }
    }
}
