/*
 * Spins the object about Y by 0.1 degrees per frame, so frame rate sets its speed.
 */
using UnityEngine;

public class rotate_modrl : MonoBehaviour
{

    void Start()
    {

    }


    void Update()
    {
        transform.Rotate(0, 0.1f, 0);
    }
}
