/*
 * Plays an intro slideshow: after 6 s it shows sprite 1, after 7 s more it shows sprite 2, and
 * after another 7 s (20 s in all) it loads build scene 2.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class vinetas : MonoBehaviour
{
    public Sprite[] spriteImage;

    public int i;

    public vinetas()
    {
    }

    public virtual void Start()
    {
        this.i = 0;
        this.StartCoroutine_Auto(this.espera());
    }

    public virtual IEnumerator espera()
    {
        yield return new WaitForSeconds(6f);
        ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = this.spriteImage[1];
        // spriteImage needs at least three entries; index 0 is never set here, so the first panel
        // is the renderer's own sprite.
        yield return new WaitForSeconds(7f);
        ((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = this.spriteImage[2];
        yield return new WaitForSeconds(7f);
        Application.LoadLevel(2);
    }

    public virtual void OnMouseDown()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }

}
