using UnityEngine;

public class spawnbulletsTwo : MonoBehaviour
{
		public float Cooldown;
		private float cd;
		public GameObject projectile;
		public static bool mucha = false;
		/// <summary>
		/// Set by the press that selects a character, so that its release does not fire.
		/// </summary>
		public static bool seleccion;
		public bool isPaused = false;
	
		void Start ()
		{
		}

		/// <summary>
		/// Clicking this character selects it and deselects the other, so only one shooter is
		/// active at a time.
		/// </summary>
		void OnMouseOver ()
		{
				if (Input.GetButtonDown ("Disparo")) {
						seleccion = true;
						spawnbulletsTwon.seleccion = true;
						if (mucha == false) {
								mucha = true;
								spawnbulletsTwon.nucha = false;
						}else{
								mucha = false;
								spawnbulletsTwon.nucha = true;
						}

				}
		
		}

		void Update ()
		{
	
				// Fires on button release, and only when unpaused, this character is selected,
				// energy remains, BuildingManager allows shooting and the click selected no character.
				if (!GameObject.Find ("Main Camera").GetComponent<BuildingManager> ().isPaused && Input.GetButtonUp ("Disparo")
						&& cargador.energia > 0 && mucha == true && BuildingManager.canShoot && !seleccion) {
						Instantiate (projectile, transform.position, Quaternion.identity);
						// Spends from cargador energy, the pool whose bar follows Nucha's
						// position.
						cargador.energia -= 1;
				} 
				if (Input.GetButtonUp ("Disparo"))
						seleccion = false;
		}
}
