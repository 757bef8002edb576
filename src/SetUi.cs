using UnityEngine;

/// <summary>
/// Computes the same layout as BuildingManager, but into its own private statics, and only once in
/// Start.
/// </summary>
public class SetUi : MonoBehaviour {

    // first button
    public Texture p1_first_status_gui;
    // second button
    public Texture p1_second_status_gui;
    // third button
    public Texture p1_third_status_gui;
    // fourth button
    public Texture p1_fourth_status_gui;
    // table icon
    public Texture p1_icon_status_gui;
    //another table icon
    public Texture p2_icon_status_gui;
    // health bar blocks
    public Texture p1_health01_gui;
    public Texture p1_health02_gui;
    // sound for each button press
    public AudioClip sound_button_press;
    // size of each status gui = button
    private static float status_gui_width = 0;
    // size of each status gui = button, but only for heigh
    private static float status_gui_heigh;
    // where do the buttons begin?
    private static float margin_left;
    private static float margin_top;
    private static float margin_bottom;
    // item showing for each player
    private static int anterior_item_p1;
    private static int anterior_item_p2;
    // button identification (in the buttons or shapes array)
    private int indice;

    // place the empty texture in here, for a empty button
    public Texture empty_status_gui;   // default = None
    // player 1 button swaper
    private Texture texture_swap_p1;
    // player 2 button swaper
    private Texture texture_swap_p2;
    // a way for the player 1 to shotgun ammo
    private bool pressed_shotgun;

    // identifications of arrays for buttons, shapes, textures and more
    public Texture[] p1_iconos = new Texture[4];
    public Texture[] p2_iconos = new Texture[4];

    void Start()
    {

        // Integer division again: 128*1280/1500 truncates to 109 px on a 1280-wide screen.
        status_gui_width = (128 * Screen.width) / 1500;
        status_gui_heigh = status_gui_width;
        margin_top = Screen.height / 20;
        margin_left = Screen.width / 20;
        margin_bottom = Screen.height - margin_top - status_gui_heigh;
    }

    void Update()
    {
        
    }

}
