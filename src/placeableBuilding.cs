using UnityEngine;
using System.Collections.Generic;

public class placeableBuilding : MonoBehaviour
{
		bool isSelected = false;
		public string bName;
		[HideInInspector]
		public List<Collider>
				colliders = new List<Collider> ();

		//creamos la funcion donde estará el GUI o lo que nos muestra la pantalla que por nuestra parte sera un boton y texto.
		void OnGUI ()
		{
				if (isSelected) {
			GUI.Button (new Rect (Screen.width / 2, Screen.height / 20, 100, 30), bName);
			//en el boton haremos que nos aparesca el texto
				}
		}

		/// <summary>
		/// Tracks overlapping colliders tagged arado. A collider destroyed while inside never fires
		/// exit and stays in the list.
		/// </summary>
		void OnTriggerEnter (Collider c)
		{
				if (c.tag == "arado") {
						colliders.Add (c);
						
				}
		}

		void OnTriggerExit (Collider c)
		{
				if (c.tag == "arado") {
						colliders.Remove (c);
						
				}
		}
	
		/// <summary>
		/// Controls whether the name button is drawn in OnGUI.
		/// </summary>
		public void SetSelected (bool s)
		{
				isSelected = s;
		}

}
