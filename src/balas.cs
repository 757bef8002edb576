/*
 * Moves a projectile along its local right axis. It subtracts Danho from an enemy-tagged
 * collider's Health and destroys itself on contact. It also destroys itself once it is more than
 * 15 units from where it spawned. audioplay maps four sound events to clips.
 */
using UnityEngine;
using System.Collections;

public class balas : MonoBehaviour
{
		public float Velocidad;
		public float Danho;
		public Vector3 initpos;
		public GameObject particula;
		private AudioClip sonido;
		public AudioClip lanza_bala;
		public AudioClip impacto;
		public AudioClip[] missed;
		public AudioClip[] hit;
		private bool gameEnded;

		void Start ()
		{
				initpos = transform.position;
				audio.PlayOneShot (audioplay (1));
		}
	
		void Update ()
		{
				
				transform.Translate (Vector3.right * Velocidad * Time.deltaTime);
		
				if (Vector3.Distance (transform.position, initpos) > 15.0f) {
						// Integer Random.Range excludes its upper bound, so 199 of the 1999
						// possible values pass, about a one-in-ten chance of the extra clip.
						if (Random.Range (1, 2000) < 200) {
								AudioSource.PlayClipAtPoint (audioplay (2), initpos, 10f);
						}
						Destroy (gameObject);
				}
		}

		IEnumerator pausa (float delay)
		{
				yield return new WaitForSeconds (delay);
		}

		void OnTriggerEnter (Collider col)
		{
				if (col.tag == "enemy") {
						AudioSource.PlayClipAtPoint (audioplay (4), transform.position, 1f);
						col.GetComponent<Health> ().health -= Danho;
						if (Random.Range (1, 2000) < 200) {
								
								AudioSource.PlayClipAtPoint (audioplay (3), initpos, 10f);
						}
						Destroy (gameObject);
				}

		}

		AudioClip audioplay (int mode)
		{
				switch (mode) {
				case 1 :
						{
								sonido = lanza_bala;
								break;
						}
				case 2 :
						{
								// Random.Range(0, 3) yields 0, 1 or 2, so missed and hit each need
								// at least three clips.
								sonido = missed [Random.Range (0, 3)];
								break;
						}
				case 3 :
						{
								sonido = hit [Random.Range (0, 3)];
								break;
						}
			
				case 4 :
						{
								sonido = impacto;
								break;
						}
				}
		
				// A mode outside 1 to 4 returns whatever clip the previous call left in sonido.
				return sonido;
		}
	
}
