/*
 * Moves the object left at MovementSpeed units per second. While licorca.enuso is true, the shared
 * static speed overwrites each instance's own speed, including values set by setSpeed.
 */
using UnityEngine;

public class EnemyMove : MonoBehaviour {

    public static float speed;
    public float MovementSpeed = 7;


	// Update is called once per frame
	void Update ()
    {

        if (licorca.enuso)
        {
            MovementSpeed = speed;
        }
        transform.Translate(Vector3.left * MovementSpeed * Time.deltaTime);
	}

    public void setSpeed(float newSpeed)
    {
        MovementSpeed = newSpeed;
    }
}
