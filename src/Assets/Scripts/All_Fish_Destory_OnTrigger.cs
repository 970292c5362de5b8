using UnityEngine;

public class All_Fish_Destory_OnTrigger : MonoBehaviour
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
        /// On player contact, this destroys every object tagged "Fish". With none present, the loop
        /// does nothing.
        /// </summary>
        void OnTriggerEnter2D(Collider2D collision)
    {
        if(collision.gameObject.tag == "Player")
        {
            Fish = GameObject.FindGameObjectsWithTag("Fish");
            for (int count = 0; count < Fish.Length; count++)
             {
                 Destroy (Fish[count]);
             }
        }
    }
}
