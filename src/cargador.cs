/*
 * Keeps the shared energy for the first character and refills it over time up to energiamaxima. It
 * also draws a bar at that character's screen position, as reported by BuildingManager, and the
 * bar's width follows the energy.
 */
using UnityEngine;

public class cargador : MonoBehaviour
{
		public float spawnbullets;
		/// <summary>
		/// Static so the shooting scripts can read and spend it without a reference; Start resets
		/// it to full.
		/// </summary>
		public static float energia;
		public Texture2D fondo;
		public Texture2D frente;
		public GUIStyle barra;
		public float longitud;
		public float regeneration = 1.0f;
		public float energiamaxima = 20.0f;
	
		void Start ()
		{
				longitud = Screen.width / 2;
				energia = energiamaxima;
		}
	
		void Update ()
		{
				ajustemunicion (0);
		}
	
		void OnGUI ()
		{

				Vector3 coordenadasxogador = GameObject.Find ("Main Camera").GetComponent<BuildingManager> ().NuchaScreenPosition;
	
				GUI.BeginGroup (new Rect (coordenadasxogador.x, coordenadasxogador.y, longitud / 6, 7));
	
				GUI.Box (new Rect (0, 0, longitud, 32), fondo, barra);
				GUI.EndGroup ();
		}
	
		public void ajustemunicion (int adj)
		{
				if (energia < energiamaxima) {
						// Refills regeneration units per second, then clamps so a large frame time
						// cannot overshoot the maximum.
						energia += regeneration * Time.deltaTime;	
						if (energia > energiamaxima)
								energia = energiamaxima;
				}
				// Example: on a 1000 px wide screen with energy 10 of 20, longitud is 500 * 0.5 =
				// 250, and the GUI group clips the visible bar to 250 / 6.
				longitud = (Screen.width / 2) * (energia / energiamaxima);
		}
}
