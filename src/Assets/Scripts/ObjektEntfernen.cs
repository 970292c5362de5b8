/*
 * Any collider entering this trigger destroys the assigned object.
 */
using UnityEngine;

public class ObjektEntfernen : MonoBehaviour
{
    public Object Objekt;
    private void OnTriggerEnter2D (Collider2D collision)
    {
        Destroy(Objekt);
    }
}
