/*
 * Provides a public Springen method that queries the Space key's press state.
 */
using UnityEngine;

public class MobileControl : MonoBehaviour
{
    public void Springen()
    {
        Input.GetKeyDown (KeyCode.Space);
    }
}
