using UnityEngine;

public class FishDestroyMapEnd : MonoBehaviour
{

    GameObject[] Fish;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }


    /// <summary>
    /// Removes fish that collide with this object. Other colliders are left alone.
    /// </summary>
    void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.gameObject.tag == "Fish")
        {
            Destroy(collision.gameObject);
        }
    }
}
