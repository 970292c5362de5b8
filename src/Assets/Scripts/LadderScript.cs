/*
 * Lets the player climb while inside the ladder trigger. Entering sets the flag and zeroes
 * gravity, Update then drives vertical velocity from input, and leaving restores gravity to 2.5.
 */
using UnityEngine;

public class LadderScript : MonoBehaviour
{   
    // Den Spieler + sein Script holen
    private Rigidbody2D Spieler;
    private float StandartGravity = 2.5f;
    public bool OnLadder;
    public float ClimbSpeed = 5f;
    private float climbvelocity;
    void Start()
    {
        Spieler = GameObject.FindGameObjectWithTag("Player").GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        if (OnLadder)
        {
            climbvelocity = ClimbSpeed * Input.GetAxisRaw("Vertical");
            // Horizontal velocity is forced to 0 while climbing. Example: a vertical axis of 1
            // with ClimbSpeed 5 gives (0, 5), and no input gives (0, 0), holding the player in
            // place.
            Spieler.velocity = new Vector2 (0.0f, climbvelocity);
        }
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.tag == "Player")
        {
            OnLadder = true;
            Spieler.gravityScale = 0f;
        }
    }

     void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            OnLadder = false;
            Spieler.gravityScale = StandartGravity;
        }
    }
}
