/*
 * While the bird is alive, Space makes it flap up and plays a sound. Entering a Pipe-tagged
 * trigger calls gameOver on the Logic object and stops further flaps.
 */
using UnityEngine;

public class movement : MonoBehaviour
{
    public bool bridIsAlive = true;
    public Rigidbody myRigidbody;
    public logic myLogic;
    public float flapPower;
    public AudioSource flop;
    // Start is called before the first frame update
    void Start()
    {
        myLogic = GameObject.FindGameObjectWithTag("Logic").GetComponent<logic>();
    }

    // Update is called once per frame
    void Update()
    {
         if (Input.GetKeyDown(KeyCode.Space) && bridIsAlive == true)
            {
                // Setting the velocity instead of adding force gives every flap the same upward
                // speed, however fast the bird is falling.
                myRigidbody.velocity = Vector3.up * flapPower;
            }

        if (Input.GetKeyDown(KeyCode.Space) && bridIsAlive == true)
        {
            flop.Play();
        }

    }

    private void OnTriggerEnter(Collider collision)
        {
            if (collision.gameObject.tag == "Pipe") 
            {
                myLogic.gameOver();
                bridIsAlive = false;
            }
        }
}
