/*
 * Keeps the shared energy for the second character and refills it over time up to energiamaxima.
 * It also draws a bar at MuchaScreenPosition, taken from BuildingManager, and the bar's width
 * follows the energy.
 */
using UnityEngine;

public class cargadortwo : MonoBehaviour
{
		public float spawnbullets;
		/// <summary>
		/// Static so spawnbulletsTwon can spend it directly; Start resets it to full on each scene
		/// load.
		/// </summary>
		public static float energia;
		public Texture2D fondo;
		public Texture2D frente;
		public GUIStyle barra;
		public float longitud;
		public float regeneration = 1.0f;
		public float energiamaxima = 20;
	
		void Start ()
		{
				energia = energiamaxima;	
				longitud = Screen.width / 2;
		}
	
		void Update ()
		{
				ajustemunicion (0);
		}
	
		void OnGUI ()
		{
				Vector3 coordenadasxogador = GameObject.Find ("Main Camera").GetComponent<BuildingManager> ().MuchaScreenPosition;
	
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
				// Example: on a 1000 px wide screen with energy 5 of 20, longitud is 500 * 0.25 =
				// 125, and the group shows 125 / 6 of it.
				longitud = (Screen.width / 2) * (energia / energiamaxima);
		}
}
