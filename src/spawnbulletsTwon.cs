/*
 * Shoots for the character tracked by nucha and works as a pair with spawnbulletsTwo. Clicking
 * either character switches the active one by giving nucha and mucha opposite values. A shot fires
 * when Disparo is released, provided the game is unpaused, this character is active,
 * cargadortwo.energia is above zero and BuildingManager.canShoot is true.
 */
using UnityEngine;

public class spawnbulletsTwon : MonoBehaviour
{
		public float Cooldown;
		private float cd;
		public GameObject projectile;
		/// <summary>
		/// Starts true, so this character is active until a click switches. Being static, it keeps
		/// its value across scene loads.
		/// </summary>
		public static bool nucha = true;
		/// <summary>
		/// Set by the press that selects a character, so that its release does not fire.
		/// </summary>
		public static bool seleccion;
	
		void Start ()
		{
		
		}

		void Awake ()
		{
		}

		void OnMouseOver ()
		{
				if (Input.GetButtonDown ("Disparo")) {
						// Both classes' seleccion flags are set, so neither character fires on the
						// release that ends this click.
						seleccion = true;
						spawnbulletsTwo.seleccion = true;
						// Clicking this character flips it and always sets the other character's
						// flag to the opposite value.
						if (nucha == false) {
								nucha = true;
								spawnbulletsTwo.mucha = false;
						}else{
								nucha = false;
								spawnbulletsTwo.mucha = true;
						}
				}
		}

		void Update ()
		{
			
				if (!GameObject.Find ("Main Camera").GetComponent<BuildingManager> ().isPaused && Input.GetButtonUp ("Disparo")
					&& cargadortwo.energia > 0 && nucha == true && BuildingManager.canShoot && !seleccion) {
						Instantiate (projectile, transform.position, Quaternion.identity);
						cargadortwo.energia -= 1;
				} 
				// seleccion is cleared after the fire check, so exactly one release is skipped
				// after a selection click.
				if (Input.GetButtonUp ("Disparo"))
						seleccion = false;
		}
		void FixedUpdate ()
		{
		}
}
