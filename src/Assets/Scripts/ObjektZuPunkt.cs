/*
 * Any collision moves the assigned object to the target point's position.
 */
using UnityEngine;

public class ObjektZuPunkt : MonoBehaviour
{
    public GameObject Objekt;
    public GameObject Punkt;
    private void OnCollisionEnter2D(Collision2D collision)
    {
        Objekt.transform.position = Punkt.transform.position;
    }
}
