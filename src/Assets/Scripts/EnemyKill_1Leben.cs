/*
 * Any collision with this object destroys the assigned object, whatever hit it.
 */
using UnityEngine;

public class EnemyKill_1Leben : MonoBehaviour
{
    public Object Objekt;
    private void OnCollisionEnter2D (Collision2D collision)
    {
        Destroy(Objekt);
    }
}
