/*
 * Moves this particle system's renderer onto the Foreground sorting layer at start.
 */
using UnityEngine;

public class particulas_inicio : MonoBehaviour
{
	
		void Start ()
		{
				particleSystem.renderer.sortingLayerName = "Foreground";
		}
	
		void Update ()
		{
		}
}
