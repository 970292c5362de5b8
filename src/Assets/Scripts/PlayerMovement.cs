/*
 * Reads input in Update and hands it to CharacterController2D in FixedUpdate. Speed halves while
 * the shared WaterSwim.inWater flag is set, and jumping is blocked in water.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour
{
    public CharacterController2D controller;
    public Animator animator;

    public float runSpeed = 40f;
    private float swimSpeed;
    private float horizontalMove;

    private bool jump = true;
    private bool crouch;

    void Start() 
    {
        // Computed once, so later runSpeed changes do not affect swimming.
        swimSpeed = runSpeed / 2;
    }

    // Update is called once per frame
    void Update()
    {
        if (WaterSwim.inWater)
        {
            horizontalMove = Input.GetAxisRaw("Horizontal") * swimSpeed;  
        }
        else if (!WaterSwim.inWater)
        {
            horizontalMove = Input.GetAxisRaw("Horizontal") * runSpeed;
        }

        animator.SetFloat("Speed", Mathf.Abs(horizontalMove));

        if (Input.GetButtonDown("Jump") && !WaterSwim.inWater)
        {
            jump = true;
        }

        if (Input.GetButtonDown("Vertical"))
        {
            crouch = true;
        }
        else if (Input.GetButtonUp("Vertical"))
        {
            crouch = false;
        }
    }

    /// <summary>
    /// Example: an axis of 1 with runSpeed 40 and a 0.02 fixed step passes 0.8 to Move, which
    /// targets 8 units per second.
    /// </summary>
    void FixedUpdate ()
    {
        // Move our character
        controller.Move(horizontalMove * Time.fixedDeltaTime, crouch, jump);
        // Cleared after each physics step, so one press gives one jump.
        jump = false;
    }
}
