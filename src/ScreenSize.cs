/*
 * Stretches this object's sprite so it exactly fills the main orthographic camera's view, scaling
 * width and height independently, so the aspect ratio is not kept. Start fits the sprite once and
 * then records the screen size as boxed values. Update compares the live size with that record
 * every frame. The record is written only in Start, so after any change the resize runs again on
 * every later frame.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ScreenSize : MonoBehaviour
{
    /// <summary>
    /// Holds a boxed int after Start; Update compares it through the Boo runtime equality helper
    /// rather than with a typed int comparison.
    /// </summary>
    public object FirstScreenWidth;

    public object FirstScreenHeight;

    public ScreenSize()
    {
    }

    public virtual void Start()
    {
        ResizeSpriteToScreen();
        FirstScreenWidth = Screen.width;
        FirstScreenHeight = Screen.height;
    }

    public virtual void Update()
    {
        int currentWidth = Screen.width;
        int currentHeight = Screen.height;
        if (!RuntimeServices.EqualityOperator(currentWidth, FirstScreenWidth) || !RuntimeServices.EqualityOperator(currentHeight, FirstScreenHeight))
        {
            ResizeSpriteToScreen();
        }
    }

    public virtual void ResizeSpriteToScreen()
    {
        var spriteRenderer = (SpriteRenderer)GetComponent(typeof(SpriteRenderer));
        if (spriteRenderer == null)
        {
            return;
        }

        transform.localScale = new Vector3(1f, 1f, 1f);
        float spriteWidth = spriteRenderer.sprite.bounds.size.x;
        float spriteHeight = spriteRenderer.sprite.bounds.size.y;
        float worldScreenHeight = Camera.main.orthographicSize * 2f;
        // Derives the view width from the height and the pixel aspect: orthographicSize 5 on
        // 1920x1080 gives a height of 10 and a width of 10 / 1080 * 1920 ≈ 17.78 world units.
        float worldScreenWidth = worldScreenHeight / Screen.height * Screen.width;
        Vector3 scale = transform.localScale;
        // A sprite 4 units wide then gets scale.x ≈ 4.44; this needs a nonzero sprite size and
        // Camera.main to exist.
        scale.x = worldScreenWidth / spriteWidth;
        transform.localScale = scale;
        scale = transform.localScale;
        scale.y = worldScreenHeight / spriteHeight;
        transform.localScale = scale;
    }

    public virtual void Main()
    {
    }

}
