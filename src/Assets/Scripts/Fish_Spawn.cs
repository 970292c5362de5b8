/*
 * Spawns one fish prefab when the player enters the trigger and then disarms; the spawner rearms
 * whenever the player is left of the reset marker.
 */
using UnityEngine;

public class Fish_Spawn : MonoBehaviour
{
    public GameObject Fish;
    public Transform Fish_Spawnpoint;
    public bool spawn;
    private GameObject Player;

    public Transform Fish_Spawn_Reset;

    // Start is called before the first frame update
    void Start()
    {
        spawn = true;
        Player = GameObject.FindGameObjectWithTag("Player");
    }

    // Update is called once per frame
    void Update()
    {
        // This is checked every frame, so while the player stays left of the marker, every new
        // entry spawns again.
        if(Player.transform.position.x < Fish_Spawn_Reset.position.x)
        {
            spawn = true;
        }
    }

    void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.tag == "Player" && spawn)
        {
            Instantiate (Fish, Fish_Spawnpoint.position, Fish_Spawnpoint.rotation);
            spawn = false;
        }
    }
}
