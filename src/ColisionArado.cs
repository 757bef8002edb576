/*
 * Subtracts Danho from the Health of any collider tagged "enemy" each time it enters this object's
 * trigger.
 */
using UnityEngine;

public class ColisionArado : MonoBehaviour
{

    public float Danho;


    void OnTriggerEnter(Collider col)
    {

        if (col.tag == "enemy")
        {

            col.GetComponent<Health>().health = col.GetComponent<Health>().health - Danho;
        }
    }
}
