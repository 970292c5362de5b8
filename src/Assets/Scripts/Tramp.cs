/*
 * Any trigger entry launches the player straight up at m_JumpForce, replacing its velocity.
 */
using UnityEngine;

public class Tramp : MonoBehaviour
{
    public Rigidbody2D Player;
    public float m_JumpForce = 20f;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        Player.velocity = Vector2.up * m_JumpForce;
    }
}
