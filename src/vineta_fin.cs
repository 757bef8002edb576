/*
 * Waits six seconds after the scene starts, then loads build scene 0.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class vineta_fin : MonoBehaviour
{
    public Sprite[] spriteImage;

    public vineta_fin()
    {
    }

    public virtual void Start()
    {
        // Runs the wait as a coroutine so that Start returns at once.
        this.StartCoroutine_Auto(this.espera());
    }

    public virtual IEnumerator espera()
    {
        yield return new WaitForSeconds(6f);
        Application.LoadLevel(0);
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }

}
