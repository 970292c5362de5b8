/*
 * Handles swimming. Entering the water trigger sets the static inWater flag, which PlayerMovement
 * reads to slow movement and block jumps. While that flag is set, Update gives the player a
 * vertical-only velocity from the "Swim" input axis.
 */
using UnityEngine;


public class WaterSwim : MonoBehaviour
{
    private Rigidbody2D Player;
    private float high_low;
    private float speed_verti = 2.5f;
    private float stand_grav = 2.5f;
    public static bool inWater;

    public CharacterController2D controller;

    // Start is called before the first frame update
    void Start()
    {
        Player = GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {

        // Example: a Swim axis of -1 gives -2.5, sinking at 2.5 units per second, while 0 gives a
        // vertical velocity of 0.
        high_low = Input.GetAxisRaw("Swim") * speed_verti;
        

        if (inWater)
        {
            Player.velocity = new Vector2(0f, high_low);
        }
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.tag == "Player")
        {
            inWater = true;
            Player.gravityScale = 2.5f;
        }
    }
     void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            inWater = false;
            Player.gravityScale = stand_grav;
        }
    }
}
