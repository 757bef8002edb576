/*
 * Makes a power-up that reacts to an enemy-tagged collider. It hides itself, spawns particula,
 * sets the static enuso flag, and sets EnemyMove.speed to 3. After three seconds it clears enuso
 * and destroys itself.
 */
using UnityEngine;
using System.Collections;

public class licorca : MonoBehaviour
{
		public static bool enuso = false;
		public GameObject particula;
		void Start ()
		{
		
		}
	
		void OnTriggerEnter (Collider col)
		{
				if (col.tag == "enemy") {
						StartCoroutine (wait ());
				}
		}

		IEnumerator wait ()
		{
				renderer.enabled = false;
				Instantiate (particula, transform.position, Quaternion.identity);
				enuso = true;
				// The speed change is never reverted here, so it lasts after this object is gone.
				EnemyMove.speed = 3;
				yield return new WaitForSeconds (3);
		enuso = false;
		Destroy (gameObject);
		}

}
