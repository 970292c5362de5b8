/*
 * Runs a level timer shown in a UI text. Start sets timeScale to 0, so the count only advances
 * once time is resumed, and it freezes while the player is above y 1000.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimeStop : MonoBehaviour
{
    private bool ende = true;
    string ZeitStopp;
    public float stopper;
    private float bildschirm;
    public Transform Player;
    public Text TextBox;
    // Start is called before the first frame update
    void Start()
    {
        Time.timeScale = 0;
        stopper = 0;
        bildschirm = Screen.width * 0.95f;
    }

    // Update is called once per frame
    void Update()
    {
        if(Player.position.y > 1000)
        {
            stopper += 0;
            ZeitStopp = stopper.ToString();
        }
        else 
        {
            // Time.deltaTime is scaled by timeScale, so it is 0 while time is stopped.
            stopper += Time.deltaTime;
            ZeitStopp = stopper.ToString();
        }
        
    }

    public void OnGUI()
    {
        TextBox.text = ZeitStopp;
    }
}
