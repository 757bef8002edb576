/*
 * Declares two dialog display modes, which take implicit values 0 and 1.
 */
using UnityEngine;
using System.Collections;

public class tiempo : MonoBehaviour {
	public AudioClip[] victoria;
	public AudioClip[] derrota;
	public AudioClip[] frases_random;
	private AudioClip sonido;
	private bool endgame;
	public float timeLeft;
	// Use this for initialization
	private bool puedohablar = true;
	void Start () {
 		// Overrides any inspector value, so every round starts at 15 seconds.
 		timeLeft=15F; 
		print(timeLeft);
	}
	void win()
	{
	audio.clip=audioplay(1);
	audio.volume=1.0f;
	audio.Play();
	}
	void lose()
	{
	audio.clip=audioplay(0);
	audio.volume=1.0f;
	audio.Play();
	}
	public bool isEnded()
	{
	return endgame;
	}
	// Update is called once per frame
	public void Update () {

		if (timeLeft <= 0) {
						guiText.material.color = Color.blue;
						guiText.text = "Gañaches";
						GameObject.Find("Main Camera").GetComponent<facebooklogin>().ganaches=true;
						GameObject.Find("Main Camera").GetComponent<menu>().perdiches=true;
						Destroy(GameObject.FindWithTag("MuchaZapa"));
						Destroy(GameObject.FindWithTag("NuchaZapa"));
						Destroy(GameObject.FindWithTag("MuchaEsc"));
						Destroy(GameObject.FindWithTag("NuchaEsc"));
						// Only the clip is guarded; the destruction and camera flags above repeat
						// on every frame after time runs out.
						if(!endgame)
						{
						win();
						endgame=true;
						}
		}//fin if timeLeft
		else 
		if (VidaBarrera.salud<=0 || vidaBarreran.salud<=0)
		{
		guiText.material.color = Color.blue;
		guiText.text = "Perdiches";
		Destroy(GameObject.FindWithTag("enemy"));
		Destroy(GameObject.FindWithTag("MuchaZapa"));
		Destroy(GameObject.FindWithTag("NuchaZapa"));
		Destroy(GameObject.FindWithTag("MuchaEsc"));
		Destroy(GameObject.FindWithTag("NuchaEsc"));
		GameObject.Find("Main Camera").GetComponent<menu>().perdiches=true;
		GameObject.Find("Main Camera").GetComponent<menu>().perdiches2=true;
		if(!endgame)
						{
						lose();
						endgame=true;
						}
		}else
		{
			timeLeft -= Time.deltaTime;
			guiText.material.color = Color.red;
			guiText.text = "Aguanta "+(int)timeLeft+" segundos";
			// The integer Range excludes 2000, so values 0 to 49 out of 2000 give a 2.5% chance
			// per frame.
			if(Random.Range(0,2000)<50 && !endgame)
			{
			hablar();
			}
		}//fin if enemigo 
		// Repeats the loss handling every frame while time remains, without touching endgame.
		if (timeLeft > 0 && (VidaBarrera.salud<=0 || vidaBarreran.salud<=0))
		{
		guiText.material.color = Color.blue;
		guiText.text = "Perdiches";
		Destroy(GameObject.FindWithTag("enemy"));
		GameObject.Find("Main Camera").GetComponent<menu>().perdiches=true;
		GameObject.Find("Main Camera").GetComponent<menu>().perdiches2=true;
		}
	}//fin update
AudioClip audioplay(int mode)
	{
	switch(mode)
		{
		case 0:
		// The integer Range excludes its maximum, giving indices 0 to 9, so derrota needs at least
		// 10 clips.
		sonido=derrota[Random.Range(0,10)]; //selection of random sound
		break;
		case 1:
		sonido=victoria[Random.Range(0,9)]; //selection of random sound
		break;
		case 2:
		sonido=frases_random[Random.Range(0,22)]; //selection of random sound
		break;
		}//fin switch
		// A mode other than 0, 1 or 2 returns the previously picked clip, or null if none was
		// picked yet.
		return sonido;
	}//fin audioplay
	void hablar ()
	{
	// Skipping while a clip plays keeps a phrase from cutting off another phrase or the result
	// clip.
	if (audio.isPlaying) { return;}
	audio.clip=frases_random[Random.Range(0,22)];
	audio.Play();
	}
IEnumerator pausa(float delay)
	{
	yield return new WaitForSeconds(delay);//pausa
	}//end pause
}
