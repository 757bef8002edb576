/*
 * Spawns one projectile at this position for each Disparo press while cargador.energia is above
 * zero, spending one unit per shot.
 */
using UnityEngine;

public class spawnbullets : MonoBehaviour
{
		public float Cooldown;
		private float cd;
		public GameObject projectile;

		void Start ()
		{
		}
	
		void Update ()
		{
			
				if (Input.GetButtonDown ("Disparo") && cargador.energia > 0) {

						Instantiate (projectile, transform.position, Quaternion.identity);
						// Energy can drop below zero only when it was between 0 and 1, and the
						// check above then blocks further shots.
						cargador.energia -= 1;
				}
		}
}
