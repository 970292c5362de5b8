using UnityEngine;

public class EnemyKill_2Leben : MonoBehaviour
{
    public GameObject Objekt_1;
    public GameObject Objekt_2;
    private void OnCollisionEnter2D (Collision2D collision)
    {
        // Destroy is deferred to the end of the frame, so the next line can still read Objekt_1's
        // position.
        Destroy (Objekt_1);
        Objekt_2.transform.position = Objekt_1.transform.position;
    }
}
