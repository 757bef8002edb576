/*
 * Draws a 512x1024 borderless image button and loads build scene 1 when it is clicked.
 */
using System;
using UnityEngine;

[Serializable]
public class dortalor_button_play : MonoBehaviour
{
    public Texture button_play;

    public dortalor_button_play()
    {
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
    }

    public virtual void OnGUI()
    {
        // Subtracting 256 centres the button horizontally; its top edge sits at the vertical
        // middle of the screen.
        if (GUI.Button(new Rect(Screen.width / 2 - 256, Screen.height / 2, 512f, 1024f), this.button_play, GUIStyle.none))
        {
            Application.LoadLevel(1);
        }
    }

    public virtual void Main()
    {
    }

}
