/*
 * Handler for a button that asynchronously loads the scene named in SceneToLoad.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class SceneLoaderButton : MonoBehaviour
{
	public string SceneToLoad;
	public void Press()
	{
		SceneManager.LoadSceneAsync (SceneToLoad);
	}
}
