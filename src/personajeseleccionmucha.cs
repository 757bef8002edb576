/*
 * Shows this sprite only while spawnbulletsTwo.mucha is true, which marks that character as
 * active. The flag is checked every frame.
 */
using UnityEngine;

public class personajeseleccionmucha : MonoBehaviour
{
		public GameObject personaje1;

		void Update ()
		{
				
				// Both branches fetch the SpriteRenderer, and only the enabled value differs
				// between them.
				if (spawnbulletsTwo.mucha == true) {
						SpriteRenderer sprite = GetComponent<SpriteRenderer> ();
						sprite.renderer.enabled = true;
				} else {
						SpriteRenderer sprite = GetComponent<SpriteRenderer> ();
						sprite.renderer.enabled = false;
				}
		}
}
