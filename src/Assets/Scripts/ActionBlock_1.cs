/*
 * Spawns a prefab at a spawn point once the player moves left of a reset marker, and removes it
 * when the player touches this object; the spawning flag limits each cycle to one copy.
 */
using UnityEngine;

public class ActionBlock_1 : MonoBehaviour
{
    public GameObject Destroyed;
    private GameObject Destroying;
    private GameObject Player;
    public Transform Reset;
    public Transform spawn;
    public bool spawning;

    // Start is called before the first frame update
    void Start()
    {          
        Player = GameObject.FindGameObjectWithTag("Player");
        Destroying = GameObject.FindGameObjectWithTag("Destroyed");
        spawning = true;
    }

    // Update is called once per frame
    void Update()
    {
        
        if(Player.transform.position.x < Reset.position.x && spawning)
        {
            Instantiate (Destroyed, spawn.position, spawn.rotation);
            spawning = false;
        }
    }

    private void OnCollisionEnter2D (Collision2D collision)
    {
        if(collision.gameObject.tag == "Player")
        {
            // The tagged object is looked up again at contact, so an instance created by
            // Instantiate can be found, provided the prefab carries the "Destroyed" tag.
            Destroying = GameObject.FindGameObjectWithTag("Destroyed");
            Destroy (Destroying);
            spawning = true;
        }
    }
}
