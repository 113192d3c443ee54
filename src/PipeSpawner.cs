/*
 * Spawns the pipe prefab every spawnRate seconds at this object's x, a random height between
 * lowestPoint and heightestPoint, and z of -125.
 */
using UnityEngine;

public class PipeSpawner : MonoBehaviour
{
    public GameObject pipe;

    public float spawnRate;
    private float Timer;
    public float heightestPoint;
    public float lowestPoint;
    
    // Update is called once per frame
    void Update()
    {
        void spawnPipe(){
            Instantiate(pipe, new Vector3(transform.position.x, Random.Range(lowestPoint, heightestPoint), -125), transform.rotation);        
        }

        if (Timer < spawnRate)
        {
            Timer = Timer + Time.deltaTime;
        }
        else
        {
            spawnPipe();
            // Resetting to zero discards any overshoot, so each interval runs slightly longer than
            // spawnRate.
            Timer = 0;
        }

    }
}
