/*
 * Destroys its object three seconds after its first Update. Each frame starts another waiting
 * coroutine, and the first one to finish removes the object.
 */
using UnityEngine;
using System.Collections;

public class destroyparticle : MonoBehaviour
{
		void Start ()
		{
		
		}

		void Update ()
		{
				StartCoroutine (wait (3.0f));
		}
	
		IEnumerator wait (float esperar)
		{
				yield return new WaitForSeconds (esperar);
				Destroy (gameObject);
		}
	
}
