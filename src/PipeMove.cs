/*
 * Moves the pipe along +z at pipeMoveSpeed units per second and destroys it once its z passes
 * pipeMoveDistance.
 */
using UnityEngine;

public class PipeMove : MonoBehaviour
{
    public float pipeMoveSpeed;
    public float pipeMoveDistance;

    void Update()
    {
        transform.position = transform.position + (Vector3.forward * pipeMoveSpeed) * Time.deltaTime;

        if (transform.position.z > pipeMoveDistance)
        {
            Destroy(gameObject);
        }
    }
}
