using UnityEngine;
using System.Collections;

public class vaca_moo : MonoBehaviour {

public AudioClip moo;//sonido de la vaca
	// Use this for initialization
	void Start () {
	StartCoroutine(play_moo());
	}

	/// <summary>
	/// Waits four seconds, then plays the moo at volume scale 10.
	/// </summary>
	IEnumerator play_moo()
	{
	yield return new WaitForSeconds(4);//pausa
	audio.PlayOneShot(moo,10);
	}

	void Update () {
	}//fin update
}
