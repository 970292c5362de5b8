/*
 * Draws an editable text field in the top-left corner showing a close hint, capped at 50
 * characters.
 */
using UnityEngine;

public class CloseOnALTF4 : MonoBehaviour 
{
	private string Close = "Close with Alt + F4";
	
	
	public void OnGUI()
	{
		Close = GUI.TextField(new Rect(20, 20, 120, 20), Close, 50);
	}
}
