using UnityEngine;

public class Fish_Move : MonoBehaviour
{
    public Rigidbody2D Fish;
    private float x_move;
    // Start is called before the first frame update
    void Start()
    {          
        x_move = 1.5f;
    }

    // Update is called once per frame
    void Update()
    {
            // A leftward speed of 1.5 is reapplied every frame, replacing any velocity from
            // gravity or collisions.
            Fish.velocity = new Vector2(x_move * -1f, 0);

            Fish.transform.localScale = new Vector2(-1f, 1f);
    }
}
