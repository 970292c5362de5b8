/*
 * When the player enters this trigger, every object tagged "Fish" is destroyed and the player is
 * moved to the object tagged "Respawn". Both the player and the spawn are found by tag once in
 * Start.
 */
using UnityEngine;

public class FishKill : MonoBehaviour
{
    private GameObject Player;
    GameObject[] Fish;
    private GameObject Spawn;
    // Start is called before the first frame update
    void Start()
    {
        Player = GameObject.FindGameObjectWithTag("Player");
        Spawn = GameObject.FindGameObjectWithTag("Respawn");
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.tag == "Player")
        {
            // The fish are collected at contact time, so fish spawned after Start are included.
            Fish = GameObject.FindGameObjectsWithTag("Fish");
            for (int count = 0; count < Fish.Length; count++)
             {
                 Destroy (Fish[count]);
             }
            Player.transform.position = Spawn.transform.position;
        }
    }
}
