/*
 * Shows a comic panel, waits a delay that depends on the current scene index, then loads the next
 * scene. Scenes 3, 7 and 15 first switch to a second panel, play a message clip and wait eight
 * more seconds. When the next index would be 22, the target becomes scene 0.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class vineta_std : MonoBehaviour
{
    public Sprite[] spriteImage;

    private int level;

    private int NextLevel;

    private int continue_game;

    private bool second_slide;

    public AudioClip mensaje;

    public vineta_std()
    {
    }

    public virtual void Start()
    {
        this.continue_game = 1;
        level = Application.loadedLevel;
        this.NextLevel = level + 1;
        // continue_game multiplies the target later, so a next level of 22 gives 22 * 0 = 0 and
        // loads scene 0.
        if (this.NextLevel == 22)
        {
            this.continue_game = 0;
        }

        this.StartCoroutine_Auto(this.espera());
    }

    public virtual IEnumerator espera()
    {
        // Delay table: scenes 1, 3 and 9 wait 6 s, 5, 11 and 13 wait 9 s, 15 and 19 wait 7 s, 7
        // and 17 wait 11 s, 21 waits 25 s, and any other scene waits 1 s.
        if (level == 3 || level == 1 || level == 9)
        {
            yield return new WaitForSeconds(6f);
        }
        else if (level == 5 || level == 11 || level == 13)
        {
            yield return new WaitForSeconds(9f);
        }
        else if (level == 15 || level == 19)
        {
            yield return new WaitForSeconds(7f);
        }
        else if (level == 7 || level == 17)
        {
            yield return new WaitForSeconds(11f);
        }
        else if (level == 21)
        {
            yield return new WaitForSeconds(25f);
        }
        else
        {
            yield return new WaitForSeconds(1f);
        }
        // The same method that Unity calls on a click is started here, so a click during the delay
        // advances early.
        this.StartCoroutine_Auto(this.OnMouseDown());
    }

    public virtual int showSecondSlide()
    {
        // Needs an object tagged MainCamera that has an AudioSource; its clip is replaced and
        // played once, without looping.
        var cameraAudio = (AudioSource)GameObject.FindWithTag("MainCamera").GetComponent(typeof(AudioSource));
        cameraAudio.clip = this.mensaje;
        cameraAudio.loop = false;
        cameraAudio.Play();
        var spriteRenderer = (SpriteRenderer)GetComponent(typeof(SpriteRenderer));
        spriteRenderer.sprite = this.spriteImage[0];
        return 6;
    }

    /// <summary>
    /// The second_slide flag lets the extra panel show only once; any later call loads the next
    /// scene straight away.
    /// </summary>
    public virtual IEnumerator OnMouseDown()
    {
        if (level == 3 || level == 7 || level == 15)
        {
            if (!this.second_slide)
            {
                this.second_slide = true;
                this.showSecondSlide();
                yield return new WaitForSeconds(8f);
            }
        }
        Application.LoadLevel(this.NextLevel * this.continue_game);
    }

    public virtual void Update()
    {
    }

    public virtual void Main()
    {
    }

}
