/*
 * Moves the player to the spawn point whenever the player's collider enters this trigger.
 */
using UnityEngine;

public class Teleport : MonoBehaviour
{
    [SerializeField] private Transform spawnpoint;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.tag == "Player")
        {
            collision.transform.position = spawnpoint.position;
        }
    }
}
