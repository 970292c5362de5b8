/*
 * While the player stands in the trigger, pressing the direction chosen by buttontopress teleports
 * them to the spawn point; entering and leaving the trigger switch this on and off.
 */
using UnityEngine;

public class Trapdoor : MonoBehaviour
{

    public GameObject Player;
    public GameObject Spawnpoint;
    /// <summary>
    /// 1 means S or Down, 2 means A or Left, 3 means W or Up and 4 means D or Right; any other
    /// value never teleports.
    /// </summary>
    public int buttontopress;
    private bool triggered;

    public void Update()
    {
        if (triggered)
        {
            // GetKeyDown is true only on the frame a key goes down, so holding a key teleports
            // once per press.
            if(buttontopress == 1 && (Input.GetKeyDown(KeyCode.S) || Input.GetKeyDown(KeyCode.DownArrow)))
            {
                Player.transform.position = Spawnpoint.transform.position;
            }
            else if (buttontopress == 2 && (Input.GetKeyDown(KeyCode.A) || Input.GetKeyDown(KeyCode.LeftArrow)))
            {             
                Player.transform.position = Spawnpoint.transform.position;
            }
            else if (buttontopress == 3 && (Input.GetKeyDown(KeyCode.W) || Input.GetKeyDown(KeyCode.UpArrow)))
            {
                Player.transform.position = Spawnpoint.transform.position;
            }

            else if (buttontopress == 4 && (Input.GetKeyDown(KeyCode.D) || Input.GetKeyDown(KeyCode.RightArrow)))
            {
                Player.transform.position = Spawnpoint.transform.position;
            }
        }
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            triggered = true;
        }
    }

    void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            triggered = false;
        }
    }
}
