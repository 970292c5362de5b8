/*
 * Any collision launches the assigned body straight up at m_JumpForce, replacing its whole
 * velocity, so horizontal speed drops to zero.
 */
using UnityEngine;

public class Jumpatcollision : MonoBehaviour
{
    public GameObject Player;
    [SerializeField] private float m_JumpForce = 20f;
    public Rigidbody2D m_Rigidbody2D;

    private void OnCollisionEnter2D(Collision2D collision)
    {
        m_Rigidbody2D.velocity = Vector2.up * m_JumpForce;
    }
}
