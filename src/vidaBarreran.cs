using UnityEngine;

public class vidaBarreran : MonoBehaviour
{

	/// <summary>
	/// Static, so every instance shares one health value; Start resets it to 3 for each new round.
	/// </summary>
	public static int salud=3;
	void OnTriggerEnter
	(Collider other){
								// Every trigger entry costs one point, with no check on what
								// entered.
								salud--;
						}
	// Use this for initialization
	void Start () {
	salud=3;
	}
	
	// Update is called once per frame
	void Update () {
		if(salud<=0)
		{
		}
	}
}
