/*
 * Makes a projectile that picks one of two outcomes at random on any trigger. It either vanishes
 * on an enemy, or damages an enemy and always destroys itself with a sound and a blast object.
 * Each left click also starts a timer that removes it after five seconds, spawning a blast first
 * half of the time.
 */
using UnityEngine;
using System.Collections;

public class pimiento : MonoBehaviour
{

		public float MovementSpeed;
		public float Damage;
		public Vector3 initpos;
		public GameObject expolsion;
		public GameObject OndaExpansiva;
		public AudioClip sonido;

		void OnTriggerEnter (Collider col)
		{

				// Integer Random.Range(0, 2) yields 0 or 1, each about half of the time.
				int number = Random.Range (0, 2);
				
				switch (number) {
				case 0 :
						{	
								if (col.tag == "enemy") {
										Destroy (gameObject);
								}
								break;
						}
				case 1 :
						{
								if (col.tag == "enemy") {
										col.GetComponent<Health> ().health -= Damage;
								}
								// Destroy takes effect at the end of the frame, so the sound and
								// the blast below still run.
								Destroy (gameObject);		
								AudioSource.PlayClipAtPoint (sonido, initpos, 10f);
								Instantiate (OndaExpansiva, transform.position, Quaternion.identity);
								// show effect
								break;
						}

				}
				
		}

		IEnumerator tiempo (float time, float timeOut)
		{
				int number = Random.Range (0, 2);
				
				switch (number) {
				case 0 :
						{
								yield return new WaitForSeconds (time);
								Instantiate (OndaExpansiva, transform.position, Quaternion.identity);
								yield return new WaitForSeconds (timeOut);
								Destroy (gameObject);
								break;
						}
				case 1 :
						{
								yield return new WaitForSeconds (time);
								Destroy (gameObject);
								break;
						}

				}
		}

		void Update ()
		{
				
				// Pimiento clicking
				if (Input.GetMouseButtonDown (0)) {
						// Each click starts its own timer, so several clicks leave several pending
						// removals, and the first one to finish wins.
						StartCoroutine (tiempo (5.0f, 0.0f));
				}
		}
	
}
