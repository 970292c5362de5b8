/*
 * Drives the lava's rise and fall. Entering the trigger makes it rise at 1.5, leaving makes it
 * sink at 1, and once it drops below y -5.2 it stops and snaps to LavaPos.
 */
using UnityEngine;

public class LavaHigh : MonoBehaviour
{
    private Rigidbody2D Lava;

    public bool starten;
    public float lavahaste;
    public Transform LavaPos;

    // Start is called before the first frame update
    void Start()
    {          
        Lava = GameObject.FindGameObjectWithTag("Lava").GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {

        if(Lava.transform.position.y < -5.2f)
        {
            lavahaste = 0f;
            Lava.transform.position = LavaPos.position;
        }
        // Velocity is reassigned every frame, so the lava keeps a constant speed whatever gravity
        // or collisions do.
        Lava.velocity = new Vector2(0, lavahaste);
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.tag == "Player")
        {
            starten = true;
            lavahaste = 1.5f;
        }
    }
    void OnTriggerExit2D(Collider2D collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            starten = false;
            lavahaste = -1f;
        }
    }
}
