/*
 * Walks the object back and forth along its local x axis at mov units per second. When tiempo
 * reaches tiempoMax, it mirrors the x scale, reverses mov and flips recuento, which tracks which
 * direction comes next.
 */
using UnityEngine;

public class MovSecundario : MonoBehaviour {

    public float speed;
    private float mov;
    public float tiempo;
    public float tiempoMax;
    public bool recuento = true;

    void Start ()
    {
        mov = speed;
    }
    void Update ()
    {
        tiempo = tiempo + 1 * Time.deltaTime;
        transform.Translate (Vector3.left * mov * Time.deltaTime);



        if (tiempo >= tiempoMax)
        {
            Debug.Log ("tiempo 55555555555555555555555555555555555555555");
            if (recuento == true)
            {
                Debug.Log ("trueeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeee");
                Vector3 cambioEjeY = transform.localScale;
                cambioEjeY.x *= -1;
                transform.localScale = cambioEjeY;
                mov = -speed;
                // Restarts at 1, not 0, so every leg after the first lasts tiempoMax - 1 seconds.
                // With tiempoMax 5 and a starting tiempo of 0, the first leg lasts 5 s and later
                // legs 4 s.
                tiempo = 1;
                recuento = false;
            }
            else
            {
                Vector3 cambioEjeY = transform.localScale;
                cambioEjeY.x *= -1;
                transform.localScale = cambioEjeY;
                Debug.Log("falseeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeee");
                mov = speed;
                tiempo = 1;
                recuento = true;
            }
        }
    }

}
