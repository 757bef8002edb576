/*
 * Runs the in-game pause menu and the lose screen. Update rescales the layout and handles keys:
 * Escape quits when not paused, the Menu key pauses, and either key resumes when paused. Pausing
 * sets Time.timeScale to 0 and copies the flag into BuildingManager on the same object. OnGUI
 * draws the pause icon, then the pause menu with restart, Facebook login or logout, credits and
 * quit. When perdiches and perdiches2 are both set, it draws a retry button instead. FB.Init is
 * called once, on the first GUI pass.
 */
using UnityEngine;


public class menu : MonoBehaviour
{
		Vector3 Scale = new Vector3 (0f, 0f, 0f); 
		private float status_gui_width = 128 * Screen.width / 1500;
		private float status_gui_heigh = 128 * Screen.width / 1500;
		private float margin_left = Screen.width / 20;
		private float margin_top = Screen.height / 20;
		private float PaddingTopFloat;
		private int PaddingTopInt;
		public GUIStyle MenuStyle;
		public GUIStyle MenuLooseStyle;
		public int FontSizeInt;
		private float margin_buttom;
		private bool isPaused = false;
		public bool perdiches = false;
		public bool perdiches2 = false;
		public bool ganaches = false;
		public Texture pausa;
		public Texture menu_button;
		public AudioClip sound_button_press_menu;
		private bool isInit2 = false;
		public bool isInit = false;


		void CallFBInit ()
		{
				FB.Init (OnInitComplete, null, null);
		}

		void OnInitComplete ()
		{
				Debug.Log ("FB.Init completado. Usuario Logueado? " + FB.IsLoggedIn);
				isInit = true;
		}

		//Este es el método de login al que llamaremos más adelante
		void CallFBLogin ()
		{
				FB.Login ("email,publish_actions", null);
		}

		void CallFBLogout ()
		{
				FB.Logout ();
		}
		
		void Start ()
		{
		}
		
		void Update ()
		{
				Scale.x = 530 * Screen.width / 1500; 
				Scale.y = 300 * Screen.height / 1500;
				Scale.z = 1; 
				PaddingTopFloat = 35 * Screen.height / 1500;
				status_gui_width = 128 * Screen.width / 1500;
				status_gui_heigh = 128 * Screen.width / 1500;
				margin_left = Screen.width / 20;
				margin_top = Screen.height / 20;
				// The first two branches need !isPaused, so the third one handles a key press only
				// while the game is paused.
				if (Input.GetKeyDown ("escape") && !isPaused) {
						Application.Quit ();
				} else if (Input.GetKeyDown (KeyCode.Menu) && !isPaused) {
						print ("Paused");
						Time.timeScale = 0;
						isPaused = true;
						gameObject.GetComponent<BuildingManager> ().isPaused = true;

				} else if (Input.GetKeyDown ("escape") || Input.GetKeyDown (KeyCode.Menu)) {
						if (isPaused) {
								print ("Unpaused");
								Time.timeScale = 1;
								isPaused = false;
								gameObject.GetComponent<BuildingManager> ().isPaused = false;
						}
				}
		}

		void play_button_down ()
		{
				audio.PlayOneShot (sound_button_press_menu, 10f);
		}

		void OnGUI ()
		{ 

				PaddingTopInt = System.Convert.ToInt32 (PaddingTopFloat);
				FontSizeInt = System.Convert.ToInt32 (Scale.x / 11);
				MenuStyle.fontSize = FontSizeInt;
				MenuStyle.padding.top = PaddingTopInt;
				MenuLooseStyle.fontSize = FontSizeInt;
				// Puts the pause icon one margin above the bottom edge; at 1500 x 1000 that is
				// 1000 - 50 - 128 = 822.
				margin_buttom = Screen.height - margin_top - status_gui_heigh;

				// The body sets isInit2, so FB.Init runs only on the first GUI pass.
				while (!isInit2) {
						CallFBInit ();	
						isInit2 = true;	
				}

				// The pause icon is hidden while paused or once perdiches is set.
				if (!isPaused && !perdiches && GUI.Button (new Rect (margin_left * 17, margin_buttom, status_gui_width, status_gui_heigh), pausa, GUIStyle.none)) {
						if (!isPaused) {
								print ("Paused");
								Time.timeScale = 0;
								isPaused = true;
								gameObject.GetComponent<BuildingManager> ().isPaused = true;
								play_button_down ();
						}
				}
				if (isPaused) {
						// The menu buttons stack at margin_left * 7, at heights of 0, 4, 8, 12 and
						// 16 twentieths of the screen height.
						if (GUI.Button (new Rect (margin_left * 7, 0, Scale.x, Scale.y), "Continuar", MenuStyle)) {
								print ("Continuar");
								play_button_down ();
								Time.timeScale = 1;
								isPaused = false;
								gameObject.GetComponent<BuildingManager> ().isPaused = false;
						}
						if (GUI.Button (new Rect (margin_left * 7, (margin_top * 4), Scale.x, Scale.y), "Reiniciar Nivel", MenuStyle)) {

								print ("Reiniciar");
								// enuso is static and keeps its value across a scene reload, so it
								// is cleared before the reload.
								licorca.enuso = false;
								play_button_down ();
								Application.LoadLevel (Application.loadedLevel);

								// Time.timeScale is global and persists across scene loads, so it
								// is set back to 1 here.
								Time.timeScale = 1;
								isPaused = false;
						}
						if (!FB.IsLoggedIn) {
								if (GUI.Button (new Rect (margin_left * 7, (margin_top * 8), Scale.x, Scale.y), "Conectar co Facebook", MenuStyle)) {
										print ("conectar_facebook");
										play_button_down ();
										CallFBLogin ();
										// isPaused stays true so the menu remains open while the
										// asynchronous login or logout runs.
										isPaused = true;
								}
						} else { 
								if (GUI.Button (new Rect (margin_left * 7, (margin_top * 8), Scale.x, Scale.y), "Desconectar Facebook", MenuStyle)) {
										print ("desconectar_facebook");
										play_button_down ();
										CallFBLogout ();
										isPaused = true;
								}
						}

					// Credits only logs and plays the sound, and the menu stays open.
					if (GUI.Button (new Rect (margin_left * 7, (margin_top * 12), Scale.x, Scale.y), "Créditos", MenuStyle)) {
					print ("Creditos");
					
					isPaused = true;
					play_button_down ();
				}
				if (GUI.Button (new Rect (margin_left * 7, (margin_top * 16), Scale.x, Scale.y), "Saír", MenuStyle)) {
								print ("Sair");
								play_button_down ();
								Application.Quit ();
						}
				}
				// Showing retry needs both flags. It pauses BuildingManager but leaves
				// Time.timeScale as it is until the button is pressed.
				if (perdiches && perdiches2) {
						gameObject.GetComponent<BuildingManager> ().isPaused = true;
						if (GUI.Button (new Rect (margin_left * 7, (margin_top * 7), Scale.x, Scale.y), "Volver Intentalo", MenuLooseStyle)) {	
								play_button_down ();
								print ("Reiniciar");
								Application.LoadLevel (Application.loadedLevel);
								Time.timeScale = 1;
								isPaused = false;

						}
				}
	
		}
}
