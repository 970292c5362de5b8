/*
 * Each trigger entry creates a new block at the invisible marker's position, so repeated entries
 * stack copies.
 */
using UnityEngine;

public class Kaizo : MonoBehaviour
{
    public GameObject InvisBlock;
    public GameObject KaizoBlock;

    public void OnTriggerEnter2D (Collider2D collision)
    {
        Instantiate(KaizoBlock, InvisBlock.transform.position, InvisBlock.transform.rotation);
    }
}
