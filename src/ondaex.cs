/*
 * Makes a blast area that subtracts Danho from the Health of each enemy-tagged collider entering
 * it. It destroys itself about one second after its first Update, and a new wait coroutine starts
 * every frame.
 */
using UnityEngine;
using System.Collections;

public class ondaex : MonoBehaviour
{

		public float Danho;
		public Vector3 initpos;

		void Start ()
		{
				initpos = transform.position;
		}

		void Update ()
		{		
				StartCoroutine (destruccion (1.0f));
		}

		void OnTriggerEnter (Collider col)
		{
				if (col.tag == "enemy") {
						// Each entry deals damage once, so an enemy that stays inside is not
						// damaged again.
						col.GetComponent<Health> ().health -= Danho;

				}
		}

		IEnumerator destruccion (float destro)
		{
				yield return new WaitForSeconds (destro);
				Destroy (gameObject);
		}
	
}
