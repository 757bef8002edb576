/*
 * Checks its own Health every frame. Once health is zero or below, it plays one random death_shout
 * clip at its position at volume 10, destroys the object and spawns asado where it stood. Both
 * esJugador branches do this in the same way.
 */
using UnityEngine;


public class Death : MonoBehaviour
{
    public bool esJugador;
    private bool chickendead;
    private Health hp;
    public GameObject asado;
    public AudioClip[] death_shout;

	// Use this for initialization
	void Start ()
    {
        hp = gameObject.GetComponent<Health>();
    }

    void playaudio()
    {
        AudioSource.PlayClipAtPoint(death_shout[Random.Range(0, death_shout.Length)], transform.position, 10f);
    }
	
	// Update is called once per frame
	void Update ()
    {

        if (hp.health <= 0)
        {
            // chickendead limits the clip to one play if Update runs again before the destroy
            // takes effect.
            if (!chickendead)
            {
                playaudio();
                chickendead = true;
            }
            if (esJugador)
            {
                Destroy(gameObject);
                
                Instantiate(asado, transform.position, Quaternion.identity);
        
            }
            else
            {
                Destroy(gameObject);
                Instantiate(asado, transform.position, Quaternion.identity);
               
            }

        }
      
    }

}
