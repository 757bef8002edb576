/*
 * Counts down the static salud by one on every trigger entry, whatever the collider, after Start
 * resets it to 3.
 */
using UnityEngine;

public class VidaBarrera : MonoBehaviour
{
		public static int salud = 3;

		void OnTriggerEnter (Collider other)
		{
				salud--;
		}
		
		void Start ()
		{
				salud = 3;
		}
		
		void Update ()
		{
		}


}
