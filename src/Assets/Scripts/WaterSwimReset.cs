/*
 * Clears the shared swimming flag on a button press or on any trigger entry.
 */
using UnityEngine;

public class WaterSwimReset : MonoBehaviour
{
    public void Press()
    {
        WaterSwim.inWater = false;
    }
    void OnTriggerEnter2D(Collider2D collision)
    {
        WaterSwim.inWater = false;
    }
}
