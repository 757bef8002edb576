/*
 * Counts trigger hits in a static salud shared by all instances, starting at 5. Once it reaches
 * zero, Update destroys one object tagged "Arado" and resets the count to 5.
 */
using UnityEngine;

public class VidaArado : MonoBehaviour {

	public static int salud = 5;
	
	void OnTriggerEnter(Collider other)
    {
        salud = salud - 1;

}
	

	void Update () 
	{
		if (salud <= 0) 
		{
			Destroy(GameObject.FindWithTag ("Arado"));
            salud =5;
		}
        
	}

}
