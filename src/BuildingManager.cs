/*
 * Draws two rows of four item buttons with OnGUI: the top row drives the Mucha objects and the
 * bottom row the Nucha objects. Each row also gets a status icon and up to three health blocks.
 * Start reads the scene index to choose how many slots are live, caches BuildingPlacement and
 * spawns both starting objects. Update recomputes the shared pixel layout every frame, and OnGUI
 * reads that layout. Slots one and two swap a character prefab and call press_p1/press_p2 to swap
 * icons. Slots three and four pass a building prefab to BuildingPlacement and start espera, which
 * holds the static canShoot flag false for 0.7 seconds.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// Script that instantiate a building to each press
/// </summary>

public class BuildingManager : MonoBehaviour {
    /// <summary>
    /// When true, OnGUI draws nothing, so no button, status icon or health block is shown or
    /// clickable.
    /// </summary>
    public bool isPaused;
    /// <summary>
    /// Unlock tier, set once in Start by escoger_botones. At 0 only slot one shows, as a static
    /// icon; 1 enables slots one and two, 2 enables one to three, and 3 enables all four. Slots
    /// above the tier show the placeholder at icon index 4.
    /// </summary>
    private int avance;
	/// <summary>
	/// Prefabs handed to BuildingPlacement: index 1 by slot three and index 2 by slot four, on
	/// either row. The array's length also sets how many times OnGUI's loop redraws the whole bar,
	/// so an empty array draws nothing.
	/// </summary>
	public GameObject[] buildings;

	/// <summary>
	/// Sibling component fetched in Start. OnGUI calls SetItem on it, so the same GameObject must
	/// carry one.
	/// </summary>
	private BuildingPlacement buildingPlacement;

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
    /// <summary>
    /// Static like the other layout values, so every BuildingManager instance shares them and
    /// overwrites them each frame.
    /// </summary>
    private static float margin_top;
    private static float margin_bottom;

    //2013
    private static float margin_topDown;
    /// <summary>
    /// Lower origin used only by the tier-0 static icon. At 1080 px high, margin_topDown is 1080 /
    /// 15 = 72, so with a 163 px slot this is 1080 - 72 - 163 = 845.
    /// </summary>
    private static float margin_bottomDown;

    //level
    private int level;

    // item showing for each player
    private static int anterior_item_p1;
    /// <summary>
    /// Static, so the last pressed slot of each row is shared across instances. press_p1/press_p2
    /// use it to know which slot to refill.
    /// </summary>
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
    /// <summary>
    /// Indices 0 to 3 hold the icons for slots two, three, four and one, in that order. OnGUI also
    /// reads index 4 for locked slots, so these arrays need five entries whenever a slot is locked.
    /// </summary>
    public Texture[] p2_iconos = new Texture[4];

    /// <summary>
    /// Top-row prefab pair: slot one keeps one MuchaZapa instance alive, and slot two swaps it for
    /// MuchaEsc. Each instance is found again by a tag with the same name as its prefab.
    /// </summary>
    public GameObject MuchaZapa;
    /// <summary>
    /// Bottom-row counterpart, spawned at (-6, -1, 0) by Start and by bottom slot one.
    /// </summary>
    public GameObject NuchaZapa;

    public GameObject MuchaEsc;
    /// <summary>
    /// Bottom slot two destroys the NuchaZapa-tagged object and spawns this prefab at (-6, -1, 0)
    /// if no object tagged NuchaEsc exists.
    /// </summary>
    public GameObject NuchaEsc;

    /// <summary>
    /// Fixed world point, reset every Update; its screen projection is kept in NuchaScreenPosition.
    /// </summary>
    public Vector3 NuchaPosition;
    /// <summary>
    /// Pixel coordinates from WorldToScreenPoint on this object's camera, recomputed each frame so
    /// they follow camera moves and window resizes.
    /// </summary>
    public Vector3 NuchaScreenPosition;

    public Vector3 MuchaPosition;
    public Vector3 MuchaScreenPosition;


    public static bool overGUI;

    /// <summary>
    /// Static, so one flag is shared by every script that reads it. Slots one and two set it true,
    /// and espera clears it for its delay.
    /// </summary>
    public static bool canShoot;
    void Start()
    {
        // Build index of the loaded scene. escoger_botones reads it on the next line, so this must
        // come first.
        level = Application.loadedLevel;
        escoger_botones();
        canShoot = true;
		// Start another class
		buildingPlacement = GetComponent<BuildingPlacement>();

		// Slots scale with screen width, 128 px per 1500 px of width. Screen.width is an int, so
		// this is integer division: a 1920-wide screen gives 245760 / 1500 = 163, not 163.84.
		status_gui_width = (128 * Screen.width) / 1500;
        status_gui_heigh = status_gui_width;
        // Also integer division: 1080 high gives a 54 px top margin, and 1920 wide gives a 96 px
        // left margin.
        margin_top = Screen.height / 20;
        margin_left = Screen.width / 20;
        // Top edge of the lower row, placed so the row ends one margin above the bottom edge: 1080
        // - 54 - 163 = 863.
        margin_bottom = Screen.height - margin_top - status_gui_heigh;

        //2013
        margin_topDown = Screen.height / 15;
        margin_bottomDown = Screen.height - margin_topDown - status_gui_heigh;

        // Spawns the starting characters. The slot-one buttons spawn the same prefabs at the same
        // points again if their tag is absent.
        Instantiate(NuchaZapa, new Vector3(-6f, -1f, 0f), Quaternion.identity);
        NuchaPosition = new Vector3(-4.75f, -2f, 0f);
        // camera is this GameObject's Camera component, so the script has to sit on the camera
        // object.
        NuchaScreenPosition = camera.WorldToScreenPoint(NuchaPosition);


        Instantiate(MuchaZapa, new Vector3(-3f, 2f, 0f), Quaternion.identity);
        MuchaPosition = new Vector3(-5f, 1f, 0f);
        MuchaScreenPosition = camera.WorldToScreenPoint(MuchaPosition);
    }

    public bool _canShoot()
    {
        return canShoot;
    }

    /// <summary>
    /// Flips the flag rather than setting it, so two calls cancel each other out.
    /// </summary>
    public void setShoot()
    {
        canShoot = !canShoot;
    }
    
    /// <summary>
    /// Maps the scene index to a tier: 2 gives 0, 4 gives 1, even 6 to 14 give 2, and any other
    /// index, including 0 and odd ones, gives 3.
    /// </summary>
    private void escoger_botones()
    {
        switch (level)
        {
            case 2:
                avance = 0;
            break;
            case 4:
                avance = 1;
            break;
            case 6:
            case 8:
            case 10:
            case 12:
            case 14:
                avance = 2;
            break;
            default:
                avance = 3;
            break;
        }
    }

    /// <summary>
    /// Repeats Start's layout maths every frame so the bar follows window resizes; OnGUI only reads
    /// these values.
    /// </summary>
    void Update()
    {
        status_gui_width = (128 * Screen.width) / 1500;
        status_gui_heigh = status_gui_width;
        margin_top = Screen.height / 20;
        margin_left = Screen.width / 20;
        margin_bottom = Screen.height - margin_top - status_gui_heigh;

        //2013
        margin_topDown = Screen.height / 15;
        margin_bottomDown = Screen.height - margin_topDown - status_gui_heigh;

        // The world points are constant; only their screen projection changes, with the camera or
        // the window.
        NuchaPosition = new Vector3(-4.75f, -2f, 0f);
        NuchaScreenPosition = camera.WorldToScreenPoint(NuchaPosition);


        MuchaPosition = new Vector3(-5f, 1f, 0f);
        MuchaScreenPosition = camera.WorldToScreenPoint(MuchaPosition);

    }

    /// <summary>
    /// Top-row icon swap: the pressed slot shows empty_status_gui, and its icon waits in
    /// texture_swap_p1 until another slot is pressed, when it goes back. Example, press 3 then 0:
    /// the first press stores icon 3 and blanks slot 3. The second press restores slot 3, stores
    /// icon 0 and blanks slot 0.
    /// </summary>
    void press_p1(int indice)
    {
        audio.PlayOneShot(sound_button_press);

        // Null before the first press, when there is nothing to give back.
        if (texture_swap_p1 != null)
        {
            // get the previous texture and send into anterior_item's button
            p1_iconos[anterior_item_p1] = texture_swap_p1;
        }
        // put the new button into cache (texture_swap)
        texture_swap_p1 = p1_iconos[indice];
        // new button is empty
        p1_iconos[indice] = empty_status_gui;
        // get previous button indice from previous button
        anterior_item_p1 = indice;
    }

    /// <summary>
    /// Same swap as press_p1 for the bottom row, using its own cache and last index.
    /// </summary>
    void press_p2(int indice)
    {
        audio.PlayOneShot(sound_button_press);

        if (texture_swap_p2 != null)
        {
            // get the previous texture and send into anterior_item's button
            p2_iconos[anterior_item_p2] = texture_swap_p2;
        }
        // put the new button into cache (texture_swap)
        texture_swap_p2 = p2_iconos[indice];
        // new button is empty
        p2_iconos[indice] = empty_status_gui;
        // get previous button indice from previous button
        anterior_item_p2 = indice;
    }

	void FixedUpdate()
	{
	}

	/// <summary>
	/// Fires when a collider on this object is clicked, separately from the OnGUI buttons.
	/// </summary>
	void OnMouseDown()
	{
		audio.PlayOneShot (sound_button_press);
	}

	IEnumerator pausa (float delay)
	{
		yield return new WaitForSeconds(delay);
	}


	/// <summary>
	/// Unity calls this for each GUI event, possibly several times a frame. GUI.Button returns true
	/// only on the event that completes a click.
	/// </summary>
	private void OnGUI()
    {
        if (isPaused == false)
        {
            // The whole bar is drawn once per buildings entry, at the same rectangles each time.
            for (var b = 0; b < buildings.Length; b++)
            {
                //zafa

                //1
                if (avance == 0) //solo
                {
                    // At tier 0, slot one is a plain picture at 5/6 size, placed at margin_topDown
                    // instead of margin_top, and it cannot be clicked.
                    GUI.DrawTexture(new Rect(margin_left, margin_topDown, status_gui_width*5/6, status_gui_heigh*5/6), p1_iconos[3]);
                }
                else if (GUI.Button(new Rect(margin_left, margin_top, status_gui_width, status_gui_heigh), p1_iconos[3], GUIStyle.none))
                {
                    // Switches to MuchaZapa: the other form is removed first, then one is spawned
                    // only if none tagged MuchaZapa remains, so repeated presses never stack
                    // copies.
                    Destroy(GameObject.FindWithTag("MuchaEsc"));

                    if (GameObject.FindWithTag("MuchaZapa") == null)
                        Instantiate(MuchaZapa, new Vector3(-3f, 2f, 0f), Quaternion.identity);

                    canShoot = true;

                    // Top-row presses set mucha and clear nucha, and bottom-row presses do the
                    // reverse, so only the last pressed row's flag is left true.
                    spawnbulletsTwo.mucha = true;
                    spawnbulletsTwon.nucha = false;

                    // Index 3 holds slot one's icon, so this blanks it and restores whichever slot
                    // was pressed before.
                    press_p1(3);
                }

                //2
                if (avance == 1 || avance == 2 || avance == 3)
                {
                    // Slot two sits one slot width right of margin_left; slot n starts at
                    // margin_left + (n - 1) * width on both rows.
                    if (GUI.Button(new Rect(margin_left + status_gui_width, margin_top, status_gui_width, status_gui_heigh), p1_iconos[0], GUIStyle.none))
                    {
                        // Mirror of slot one: MuchaZapa is removed and a single MuchaEsc is
                        // spawned.
                        Destroy(GameObject.FindWithTag("MuchaZapa"));

                        if (GameObject.FindWithTag("MuchaEsc") == null)
                            Instantiate(MuchaEsc, new Vector3(-3f, 2f, 0f), Quaternion.identity);

                        canShoot = true;

                        spawnbulletsTwo.mucha = true;
                        spawnbulletsTwon.nucha = false;

                        press_p1(0);
                    }
                }
                else if (avance == 0)
                {
                    // Placeholder from index 4 for a slot above the current tier.
                    GUI.DrawTexture(new Rect(margin_left + status_gui_width, margin_top, status_gui_width, status_gui_heigh), p1_iconos[4]);
                }


                //3
                if (avance == 2 || avance == 3)
                {
                    if (GUI.Button(new Rect(margin_left + status_gui_width * 2, margin_top, status_gui_width, status_gui_heigh), p1_iconos[1], GUIStyle.none))
                    {
                        // Holds canShoot false for 0.7 s. Slots one and two set the same static
                        // flag true, so pressing them within that window reopens shooting early.
                        StartCoroutine(espera(0.7f));
                        // Passes buildings[1] to BuildingPlacement; slot three uses the same
                        // prefab on both rows.
                        buildingPlacement.SetItem(buildings[1]);
                        audio.PlayOneShot(sound_button_press);

                        spawnbulletsTwo.mucha = true;
                        spawnbulletsTwon.nucha = false;
                    }
                }
                else if(avance == 1 || avance == 0)
                {
                    GUI.DrawTexture(new Rect(margin_left + status_gui_width * 2, margin_top, status_gui_width, status_gui_heigh), p1_iconos[4]);
                }

                //4
                if (avance == 3)
                {
                    if (GUI.Button(new Rect(margin_left + status_gui_width * 3, margin_top, status_gui_width, status_gui_heigh), p1_iconos[2], GUIStyle.none))
                    {
                        audio.PlayOneShot(sound_button_press);

                        StartCoroutine(espera(0.7f));

                        // buildings[2] is read only when this tier-3 button is clicked.
                        buildingPlacement.SetItem(buildings[2]);
                        spawnbulletsTwo.mucha = true;
                        spawnbulletsTwon.nucha = false;
					}

                 }
                else if (avance == 2 || avance == 1 || avance == 0)
                {
                    GUI.DrawTexture(new Rect(margin_left + status_gui_width * 3, margin_top, status_gui_width, status_gui_heigh), p1_iconos[4]);
                }


                //nuche
                //1
                if (avance == 0)
                {
                    // The bottom tier-0 icon sits at margin_bottomDown scaled by 29/28. At 1080 px
                    // high that is 845 * 29 / 28, about 875, lower than the clickable row at 863.
                    GUI.DrawTexture(new Rect(margin_left, margin_bottomDown * 29 / 28, status_gui_width * 5 / 6, status_gui_heigh * 5 / 6), p2_iconos[3]);
                }
                else if (GUI.Button(new Rect(margin_left, margin_bottom, status_gui_width, status_gui_heigh), p2_iconos[3], GUIStyle.none))
                {
                    // Bottom-row copy of slot one, for the Nucha objects at (-6, -1, 0).
                    Destroy(GameObject.FindWithTag("NuchaEsc"));

                    if (GameObject.FindWithTag("NuchaZapa") == null)
                        Instantiate(NuchaZapa, new Vector3(-6f, -1f, 0f), Quaternion.identity);

                    spawnbulletsTwon.nucha = true;
                    spawnbulletsTwo.mucha = false;
                    canShoot = true;

                    press_p2(3);
                }

                //2
                if (avance == 1 || avance == 2 || avance == 3)
                {
                    if (GUI.Button(new Rect(margin_left + status_gui_width, margin_bottom, status_gui_width, status_gui_heigh), p2_iconos[0], GUIStyle.none))
                    {
                        Destroy(GameObject.FindWithTag("NuchaZapa"));

                        if (GameObject.FindWithTag("NuchaEsc") == null)
                            Instantiate(NuchaEsc, new Vector3(-6f, -1f, 0f), Quaternion.identity);

                        canShoot = true;
                        spawnbulletsTwon.nucha = true;
                        spawnbulletsTwo.mucha = false;

                        press_p2(0);
                    }
                }
                else if (avance == 0)
                {
                    GUI.DrawTexture(new Rect(margin_left + status_gui_width, margin_bottom, status_gui_width, status_gui_heigh), p2_iconos[4]);
                }

                //3
                if (avance == 2 || avance == 3)
                {
                    if (GUI.Button(new Rect(margin_left + status_gui_width * 2, margin_bottom, status_gui_width, status_gui_heigh), p2_iconos[1], GUIStyle.none))
                    {
                        audio.PlayOneShot(sound_button_press);
                        // Same 0.7 s hold on canShoot as the top row's slot three.
                        StartCoroutine(espera(0.7f));

                        pausa(3.5f);

                        spawnbulletsTwon.nucha = true;
                        spawnbulletsTwo.mucha = false;

                        buildingPlacement.SetItem(buildings[1]);

                        
                    }
                }
                else if (avance == 1 || avance == 0)
                {
                    GUI.DrawTexture(new Rect(margin_left + status_gui_width * 2, margin_bottom, status_gui_width, status_gui_heigh), p2_iconos[4]);
                }

                //4
                if (avance == 3)
                {
                    if (GUI.Button(new Rect(margin_left + status_gui_width * 3, margin_bottom, status_gui_width, status_gui_heigh), p2_iconos[2], GUIStyle.none))
                    {
                        audio.PlayOneShot(sound_button_press);
                        StartCoroutine(espera(0.7f));
                        
                        spawnbulletsTwon.nucha = true;
                        spawnbulletsTwo.mucha = false;
                        buildingPlacement.SetItem(buildings[2]);
                    }
                }
                else if (avance == 2 || avance == 1 || avance == 0)
                {
                    GUI.DrawTexture(new Rect(margin_left + status_gui_width * 3, margin_bottom, status_gui_width, status_gui_heigh), p2_iconos[4]);
                }


                // actual status players

                GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4)+ (status_gui_width/4), margin_top, status_gui_width, status_gui_heigh), p1_icon_status_gui);
                // Both status icons start at margin_left + 4 * width + width / 4. The quarter-slot
                // gap before them holds the health column drawn below.
                GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4) + (status_gui_width/4), margin_bottom, status_gui_width, status_gui_heigh), p2_icon_status_gui);
                //2013
                //vida
                
                if (VidaBarrera.salud == 3 && vidaBarreran.salud == 3)
                {
                    //gallina
                    GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4), margin_top, status_gui_width / 4, status_gui_heigh / 4), p1_health01_gui);
                    GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4), margin_top + status_gui_width / 2, status_gui_width / 4, status_gui_heigh / 4), p1_health01_gui);
                    GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4), margin_top + status_gui_width / 4, status_gui_width / 4, status_gui_heigh / 4), p1_health01_gui);
                    //pollo
                    GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4), margin_bottom, status_gui_width / 4, status_gui_heigh / 4), p1_health01_gui);
                    GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4), margin_bottom + status_gui_width / 2, status_gui_width / 4, status_gui_heigh / 4), p1_health01_gui);
                    GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4), margin_bottom + status_gui_width / 4, status_gui_width / 4, status_gui_heigh / 4), p1_health01_gui);
                    
                }


                // Nine cases cover each pair of values 1 to 3 from VidaBarrera.salud (top row) and
                // vidaBarreran.salud (bottom row). Any other value on either side draws no blocks
                // for either row. Blocks stack at offsets 0, width / 4 and width / 2 below the
                // row's top edge: 3 draws all three, 2 drops offset 0, and 1 keeps only width / 2.
                if (VidaBarrera.salud == 2 && vidaBarreran.salud == 3 )
                {
                    //gallina
                    GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4), margin_top + status_gui_width / 2, status_gui_width / 4, status_gui_heigh / 4), p1_health01_gui);
                    GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4), margin_top + status_gui_width / 4, status_gui_width / 4, status_gui_heigh / 4), p1_health01_gui);
                    //pollo
                    GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4), margin_bottom, status_gui_width / 4, status_gui_heigh / 4), p1_health01_gui);
                    GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4), margin_bottom + status_gui_width / 2, status_gui_width / 4, status_gui_heigh / 4), p1_health01_gui);
                    GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4), margin_bottom + status_gui_width / 4, status_gui_width / 4, status_gui_heigh / 4), p1_health01_gui);
                }
                
                
                // Top at 1 and bottom full: with a 163 px slot, the top row keeps one block about
                // 41 px square at margin_top + 81.5.
                if (VidaBarrera.salud == 1 && vidaBarreran.salud == 3)
                {
                    //gallina
                    GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4), margin_top + status_gui_width / 2, status_gui_width / 4, status_gui_heigh / 4), p1_health01_gui);
                    //pollo
                    GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4), margin_bottom, status_gui_width / 4, status_gui_heigh / 4), p1_health01_gui);
                    GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4), margin_bottom + status_gui_width / 2, status_gui_width / 4, status_gui_heigh / 4), p1_health01_gui);
                    GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4), margin_bottom + status_gui_width / 4, status_gui_width / 4, status_gui_heigh / 4), p1_health01_gui);
                }

                if (VidaBarrera.salud == 3 && vidaBarreran.salud == 2)
                {
                    //gallina
                    GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4), margin_top, status_gui_width / 4, status_gui_heigh / 4), p1_health01_gui);
                    GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4), margin_top + (status_gui_width / 2), status_gui_width / 4, status_gui_heigh / 4), p1_health01_gui);
                    GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4), margin_top + status_gui_width / 4, status_gui_width / 4, status_gui_heigh / 4), p1_health01_gui);
                    //pollo
                    GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4), margin_bottom + status_gui_width / 2, status_gui_width / 4, status_gui_heigh / 4), p1_health01_gui);
                    GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4), margin_bottom + status_gui_width / 4, status_gui_width / 4, status_gui_heigh / 4), p1_health01_gui);
                }



                if (VidaBarrera.salud == 2 && vidaBarreran.salud == 2)
                {
                    //gallina
                    GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4), margin_top+ status_gui_width/2, status_gui_width / 4, status_gui_heigh / 4), p1_health01_gui);
                    GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4), margin_top + status_gui_width / 4, status_gui_width / 4, status_gui_heigh / 4), p1_health01_gui);
                    //pollo
                    GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4), margin_bottom + status_gui_width / 2, status_gui_width / 4, status_gui_heigh / 4), p1_health01_gui);
                    GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4), margin_bottom + status_gui_width / 4, status_gui_width / 4, status_gui_heigh / 4), p1_health01_gui);
                }
                if (VidaBarrera.salud == 1 && vidaBarreran.salud == 2)
                {
                    //gallina
                    GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4), margin_top + status_gui_width / 2, status_gui_width / 4, status_gui_heigh / 4), p1_health01_gui);
                    //pollo
                    GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4), margin_bottom + status_gui_width / 2, status_gui_width / 4, status_gui_heigh / 4), p1_health01_gui);
                    GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4), margin_bottom + status_gui_width / 4, status_gui_width / 4, status_gui_heigh / 4), p1_health01_gui);
                }



                if (VidaBarrera.salud == 3 && vidaBarreran.salud == 1)
                {
                    //gallina
                    GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4), margin_top, status_gui_width / 4, status_gui_heigh / 4), p1_health01_gui);
                    GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4), margin_top + status_gui_width / 2, status_gui_width / 4, status_gui_heigh / 4), p1_health01_gui);
                    GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4), margin_top + status_gui_width / 4, status_gui_width / 4, status_gui_heigh / 4), p1_health01_gui);
                    //pollo
                    GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4), margin_bottom + status_gui_width / 2, status_gui_width / 4, status_gui_heigh / 4), p1_health01_gui);
                }

                if (VidaBarrera.salud == 2 && vidaBarreran.salud == 1)
                {
                    //gallina
                    GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4), margin_top + status_gui_width / 2, status_gui_width / 4, status_gui_heigh / 4), p1_health01_gui);
                    GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4), margin_top + status_gui_width / 4, status_gui_width / 4, status_gui_heigh / 4), p1_health01_gui);
                    //pollo
                    GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4), margin_bottom + status_gui_width / 2, status_gui_width / 4, status_gui_heigh / 4), p1_health01_gui);
                }


                // Both at 1: each row shows a single block at offset width / 2.
                if (VidaBarrera.salud == 1 && vidaBarreran.salud == 1)
                {
                    //gallina
                    GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4), margin_top + status_gui_width / 2, status_gui_width / 4, status_gui_heigh / 4), p1_health01_gui);
                    //pollo
                    GUI.DrawTexture(new Rect(margin_left + (status_gui_width * 4), margin_bottom + status_gui_width / 2, status_gui_width / 4, status_gui_heigh / 4), p1_health01_gui);
                    
                }
                
			}

		}
	}

 
	/// <summary>
	/// Coroutine that clears canShoot, waits the given seconds of scaled game time, then sets it
	/// true whatever other code did in the meantime.
	/// </summary>
	IEnumerator espera(float esperar)
	{
        canShoot = false;
		yield return new WaitForSeconds(esperar);
        canShoot = true;
    }
}
