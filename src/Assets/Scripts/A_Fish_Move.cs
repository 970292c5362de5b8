/*
 * Steers a fish diagonally toward the player each frame. Update compares the fish's position with
 * the player's on both axes, sets a fixed-speed velocity on the assigned Rigidbody2D and mirrors
 * the sprite to face left or right. The player is found once by tag in Start.
 */
using UnityEngine;

public class A_Fish_Move : MonoBehaviour
{
    public Rigidbody2D A_Fish;
    private GameObject Player;
    private float x_move;
    private float y_move;

    // Start is called before the first frame update
    void Start()
    {          
        Player = GameObject.FindGameObjectWithTag("Player");
        x_move = 1f;
        y_move = 0.5f;
    }

    // Update is called once per frame
    void Update()
    {
        // Velocity is rewritten only when both axes differ; if x or y exactly equals the player's,
        // the last velocity stays. Example: fish at (0,0) and player at (3,-2) give velocity (1,
        // -0.5) and scale (1,1).
        if (A_Fish.transform.position.x < Player.transform.position.x)
        {
            if (A_Fish.transform.position.y < Player.transform.position.y)
            { 
                A_Fish.velocity = new Vector2(x_move, y_move);

                A_Fish.transform.localScale = new Vector2(1f, 1f);
            }
            else if (A_Fish.transform.position.y > Player.transform.position.y)
            {
                A_Fish.velocity = new Vector2(x_move, y_move * -1);

                A_Fish.transform.localScale = new Vector2(1f, 1f);
            }
        }
        else if (A_Fish.transform.position.x > Player.transform.position.x)
        {
            if (A_Fish.transform.position.y < Player.transform.position.y)
            {
                A_Fish.velocity = new Vector2(x_move * -1, y_move);
                
                A_Fish.transform.localScale = new Vector2(-1f, 1f);
            }
            else if (A_Fish.transform.position.y > Player.transform.position.y)
            {
                A_Fish.velocity = new Vector2(x_move * -1, y_move * -1);

                A_Fish.transform.localScale = new Vector2(-1f, 1f);
            }
        }
    }
}
