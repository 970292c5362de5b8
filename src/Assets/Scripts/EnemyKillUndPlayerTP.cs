/*
 * Any collider entering the trigger costs one life, and at zero or below the target object is
 * destroyed; the entering object is moved to the spawn point in every case.
 */
using UnityEngine;

public class EnemyKillUndPlayerTP : MonoBehaviour
{
    public GameObject Objekt;
    [SerializeField] private Transform Spawn;
    public int Leben;
    private void OnTriggerEnter2D (Collider2D collision)
    {
        Leben = Leben - 1;

        if (Leben <= 0)
        {
            Destroy (Objekt);
        }

        collision.transform.position = Spawn.position;
    }
}
