/*
 * Spins this object steadily around the world's vertical axis.
 */
using UnityEngine;

public class RotateHummer : MonoBehaviour
{
    void Start()
    {
    }
    void Update()
    {
        // Scaling by deltaTime gives 16 degrees per second at any frame rate.
        transform.Rotate(Vector3.up * (Time.deltaTime * 16), Space.World);
    }
}
