/*
 * Adds one point to the score on the object tagged Logic whenever an object on layer 3 enters this
 * trigger.
 */
using UnityEngine;

public class MiddlePipe : MonoBehaviour
{
    public logic myLogic;

    void Start()
    {
       myLogic = GameObject.FindGameObjectWithTag("Logic").GetComponent<logic>();
    }

    private void OnTriggerEnter(Collider collision)
    {
        if (collision.gameObject.layer ==  3)
        {
            myLogic.addScore(1);
        }
    }
}
