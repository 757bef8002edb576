/*
 * Shows this sprite only while spawnbulletsTwon.nucha is true, which marks that character as
 * active. The flag is checked every frame.
 */
using UnityEngine;

public class personajeseleccion : MonoBehaviour
{
		public GameObject personaje2;

		void Update ()
		{
			
				// Both branches fetch the SpriteRenderer, and only the enabled value differs
				// between them.
				if (spawnbulletsTwon.nucha == true) {
						SpriteRenderer sprite = GetComponent<SpriteRenderer> ();
						sprite.renderer.enabled = true;
				} else {
						SpriteRenderer sprite = GetComponent<SpriteRenderer> ();
						sprite.renderer.enabled = false;
				}
		}
}
