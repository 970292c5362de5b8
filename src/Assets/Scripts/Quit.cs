/*
 * Handler for a button that closes the application; it has no effect in the editor.
 */
using UnityEngine;

public class Quit : MonoBehaviour
{
    public void Press()
    {
        Application.Quit();
    }
}
