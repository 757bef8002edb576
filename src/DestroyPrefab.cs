/*
 * After a 15-second countdown set in Start, destroys one object tagged "muerte" every frame,
 * finding a new one each time.
 */
using UnityEngine;

public class DestroyPrefab : MonoBehaviour {

    public float timeLeft;

   void Start () {
        timeLeft = 15.0f;
	}
	
	// Update is called once per frame
   public void Update()
    {
        if (timeLeft <= 0)
        {
            Destroy(GameObject.FindWithTag("muerte"));
           
            
        }
        else
        {
            timeLeft -= Time.deltaTime;
        }
    }
}
