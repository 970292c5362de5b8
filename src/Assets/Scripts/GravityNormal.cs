/*
 * On any trigger entry, restores downward world gravity and sets the player's scale upright,
 * keeping the sign of x so the facing direction survives.
 */
using UnityEngine;

public class GravityNormal : MonoBehaviour
{
    public GameObject Player;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        Physics2D.gravity = new Vector3(0, -9.81f, 0);
        if (Player.transform.localScale.x > 0.01)
        {
            Player.transform.localScale = new Vector3(3.5373f, 3.5373f, 1.1791f);
        }
        else if (Player.transform.localScale.x < 0.01)
        {
            Player.transform.localScale = new Vector3(-3.5373f, 3.5373f, 1.1791f);
        }

    }
}
