/*
 * Draws two rows of four clickable item icons, player 1 at the top and player 2 at the bottom,
 * each followed by a status icon and two health images. Clicking an icon plays a sound and marks
 * that slot as selected by showing the empty texture, while the slot selected before gets its own
 * texture back, so each player has at most one blanked slot. The layout sizes are static fields
 * filled by Main from the screen size. OnGUI reads them every GUI pass, and until Main has run
 * they stay 0, so every rect has zero size.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;

[Serializable]
public class ui_set : MonoBehaviour
{
    public Texture p1_health01_gui;

    public Texture p1_health02_gui;

    public Texture p1_icon_status_gui;

    public Texture p2_icon_status_gui;

    public Texture[] p1_iconos;

    public Texture[] p2_iconos;

    /// <summary>
    /// Slot index last blanked for player 1. It is static, so every ui_set instance shares it, and
    /// it starts at 0.
    /// </summary>
    [NonSerialized]
    private static int anterior_item_p1;

    [NonSerialized]
    private static int anterior_item_p2;

    private int indice;

    public Texture empty_status_gui;

    /// <summary>
    /// Original texture of the slot currently blanked for player 1; it stays null until the first
    /// press, so the restore step is skipped then.
    /// </summary>
    private Texture texture_swap_p1;

    private Texture texture_swap_p2;

    public AudioClip sound_button_press;

    [NonSerialized]
    private static float status_gui_width;

    [NonSerialized]
    private static float status_gui_heigh;

    [NonSerialized]
    private static float margin_left;

    [NonSerialized]
    private static float margin_top;

    [NonSerialized]
    private static float margin_bottom;

    private bool pressed_shotgun;

    public ui_set()
    {
        this.p1_iconos = new Texture[4];
        this.p2_iconos = new Texture[4];
    }

    static ui_set()
    {
    }

    public virtual void Start()
    {
    }

    /// <summary>
    /// Example: press 2 stores icon 2 and blanks slot 2, then press 0 puts icon 2 back and blanks
    /// slot 0. Pressing the same slot twice restores it and blanks it again, so it stays selected.
    /// </summary>
    public virtual void press_p1(object indice)
    {
        this.audio.PlayOneShot(sound_button_press);
        if (this.texture_swap_p1 != null)
        {
            this.p1_iconos[ui_set.anterior_item_p1] = this.texture_swap_p1;
        }

        // The argument must be a boxed int from 0 to 3, or the array access fails.
        this.texture_swap_p1 = this.p1_iconos[RuntimeServices.UnboxInt32(indice)];
        this.p1_iconos[RuntimeServices.UnboxInt32(indice)] = this.empty_status_gui;
        ui_set.anterior_item_p1 = RuntimeServices.UnboxInt32(indice);
    }

    /// <summary>
    /// Same swap logic as press_p1, working on player 2's row, saved texture and shared index.
    /// </summary>
    public virtual void press_p2(object indice)
    {
        this.audio.PlayOneShot(sound_button_press);
        if (this.texture_swap_p2 != null)
        {
            this.p2_iconos[ui_set.anterior_item_p2] = this.texture_swap_p2;
        }

        this.texture_swap_p2 = this.p2_iconos[RuntimeServices.UnboxInt32(indice)];
        this.p2_iconos[RuntimeServices.UnboxInt32(indice)] = this.empty_status_gui;
        ui_set.anterior_item_p2 = RuntimeServices.UnboxInt32(indice);
    }

    public virtual void FixedUpdate()
    {
    }

    public virtual void play_button_down()
    {
        this.audio.PlayOneShot(sound_button_press);
    }

    public virtual void OnGUI()
    {
        if (GUI.Button(new Rect(margin_left, margin_top, status_gui_width, status_gui_heigh), this.p1_iconos[0], GUIStyle.none))
        {
            this.press_p1(0);
        }
        if (GUI.Button(new Rect(margin_left + status_gui_width, margin_top, status_gui_width, status_gui_heigh), this.p1_iconos[1], GUIStyle.none))
        {
            this.press_p1(1);
        }
        if (GUI.Button(new Rect(margin_left + status_gui_width * 2, margin_top, status_gui_width, status_gui_heigh), this.p1_iconos[2], GUIStyle.none))
        {
            this.press_p1(2);
        }
        if (GUI.Button(new Rect(margin_left + status_gui_width * 3, margin_top, status_gui_width, status_gui_heigh), this.p1_iconos[3], GUIStyle.none))
        {
            this.press_p1(3);
        }
        // The status icon starts half a cell past column 4; the two health images fill the left
        // half of column 4, stacked.
        GUI.DrawTexture(new Rect(margin_left + status_gui_width * 4 + status_gui_width / 2, margin_top, status_gui_width, status_gui_heigh), this.p1_icon_status_gui);
        GUI.DrawTexture(new Rect(margin_left + status_gui_width * 4, margin_top, status_gui_width / 2, status_gui_heigh / 2), this.p1_health01_gui);
        // The vertical offset uses half the width, which equals half the height because Main makes
        // both sides equal.
        GUI.DrawTexture(new Rect(margin_left + status_gui_width * 4, margin_top + status_gui_width / 2, status_gui_width / 2, status_gui_heigh / 2), this.p1_health01_gui);

        // The player 2 row repeats the same layout, with margin_bottom as the top edge.
        if (GUI.Button(new Rect(margin_left, margin_bottom, status_gui_width, status_gui_heigh), this.p2_iconos[0], GUIStyle.none))
        {
            this.press_p2(0);
        }
        if (GUI.Button(new Rect(margin_left + status_gui_width, margin_bottom, status_gui_width, status_gui_heigh), this.p2_iconos[1], GUIStyle.none))
        {
            this.press_p2(1);
        }
        if (GUI.Button(new Rect(margin_left + status_gui_width * 2, margin_bottom, status_gui_width, status_gui_heigh), this.p2_iconos[2], GUIStyle.none))
        {
            this.press_p2(2);
        }
        if (GUI.Button(new Rect(margin_left + status_gui_width * 3, margin_bottom, status_gui_width, status_gui_heigh), this.p2_iconos[3], GUIStyle.none))
        {
            this.press_p2(3);
        }
        GUI.DrawTexture(new Rect(margin_left + status_gui_width * 4 + status_gui_width / 2, margin_bottom, status_gui_width, status_gui_heigh), this.p2_icon_status_gui);
        GUI.DrawTexture(new Rect(margin_left + status_gui_width * 4, margin_bottom, status_gui_width / 2, status_gui_heigh / 2), this.p1_health01_gui);
        GUI.DrawTexture(new Rect(margin_left + status_gui_width * 4, margin_bottom + status_gui_width / 2, status_gui_width / 2, status_gui_heigh / 2), this.p1_health01_gui);
    }

    public virtual void Main()
    {
        // The product is divided as ints before the value is stored as a float: a width of 1920
        // gives 245760 / 1500 = 163, not 163.84.
        ui_set.status_gui_width = 128 * Screen.width / 1500;
        ui_set.status_gui_heigh = ui_set.status_gui_width;
        ui_set.margin_top = Screen.height / 20;
        ui_set.margin_left = Screen.width / 20;
        // With a height of 1080, margin_top is 54, so margin_bottom is 1080 - 54 - 163 = 863,
        // leaving the same gap below the bottom row as above the top row.
        ui_set.margin_bottom = Screen.height - ui_set.margin_top - ui_set.status_gui_heigh;
    }

}
