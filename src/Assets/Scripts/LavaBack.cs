/*
 * When the player enters the trigger, the object tagged "Lava" is moved back to LavaPos; the lava
 * is found once in Start.
 */
using UnityEngine;

public class LavaBack : MonoBehaviour
{
    private GameObject Lava;

    public Transform LavaPos;
    // Start is called before the first frame update
    void Start()
    {          
        Lava = GameObject.FindGameObjectWithTag("Lava");
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.tag == "Player")
        {
            Lava.transform.position = LavaPos.position;
        }
    }
}
