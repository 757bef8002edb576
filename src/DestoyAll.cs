/*
 * After a 15-second countdown set in Start, destroys one object tagged "enemy" every frame,
 * finding a new one each time.
 */
using UnityEngine;

public class DestoyAll : MonoBehaviour {

    public float timeLeft;

   void Start () {
        timeLeft = 15.0f;
	}
	
	// Update is called once per frame
   public void Update()
    {
        if (timeLeft <= 0)
        {
            Destroy(GameObject.FindWithTag("enemy"));
           
            
        }
        else
        {
            timeLeft -= Time.deltaTime;
        }
    }
}
