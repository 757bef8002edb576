/*
 * Shows the level-complete screen once ganaches is set. It pauses BuildingManager and initialises
 * the Facebook SDK once. It then offers login, a screenshot post to the player's photos, a friend
 * invite, and a button that loads the next scene. OnGUI picks which buttons to draw from
 * FB.IsLoggedIn and the publicado and capturando flags, and TakeScreenshot clears capturando once
 * the upload is requested. Start derives the next scene index and the level number shown in the
 * texts from the loaded scene index.
 */
using UnityEngine;
using System;
using System.Collections;

public sealed class facebooklogin : MonoBehaviour
{

		private float PaddingTopFloat;
		private int PaddingTopInt;
		public int FontSizeInt;
		private int level;
		private int NextLevel;
		private float margin_buttom;
		public GUIStyle WinStyle;
		public GUIStyle MenuFacebookStyle;
		public bool ganaches;
		private int nivel;
		public AudioClip sound_button_press_menu;

		public bool isInit = false;

		string AccessFacebook;

		void play_button_down ()
		{
				audio.PlayOneShot (sound_button_press_menu, 10f);
		}
	
	
		Vector3 Scale = new Vector3 (0f, 0f, 0f); 
		/// <summary>
		/// Update recomputes these sizes every frame, so they follow changes in resolution.
		/// </summary>
		private float status_gui_width = 128 * Screen.width / 1500;
		private float status_gui_heigh = 128 * Screen.width / 1500;
		private float margin_left = Screen.width / 20;
		private float margin_top = Screen.height / 20;

		public Texture login;
		public Texture publicar;
		public Texture amigos;

		/// <summary>
		/// isInit2 guards the one-time FB.Init call in OnGUI, while isInit only turns true when the
		/// SDK reports that it has finished initialising.
		/// </summary>
		private bool isInit2 = false;

		/// <summary>
		/// publicado turns true on Compartir and is never cleared here, so sharing happens at most
		/// once per scene load. capturando stays true until the upload is queued, and while it is
		/// set no action buttons are drawn.
		/// </summary>
		private bool publicado = false;
		private bool capturando = false;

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
				// Login has no callback here, so its outcome shows up only through FB.IsLoggedIn
				// on later GUI passes.
				FB.Login ("email,publish_actions", null);
		}

		void CallFBLogout ()
		{
				FB.Logout ();
		}

		IEnumerator TakeScreenshot ()
		{
				/* La cámara tiene que copiar la imagen en una textura
		         * y el codigo de esta funcion tiene que ser llamada al final
		         */
            
				// Esperamos a que el framebuffer termine
				yield return new WaitForEndOfFrame ();
            
				int width = Screen.width;
				int height = Screen.height;
            
				// Creamos la textura que vamos a usar para salvar la imagen
				Texture2D tex = new Texture2D (width, height, TextureFormat.RGB24, false);
				// ReadPixels copies from the current render target into the texture, and Apply
				// uploads the copied pixels.
				tex.ReadPixels (new Rect (0, 0, width, height), 0, 0);
				tex.Apply ();
		
				byte[] screenshot = tex.EncodeToPNG ();
				// The PNG bytes are already held in screenshot, so the texture can be destroyed
				// before the upload.
				Destroy (tex);
		
				var wwwForm = new WWWForm ();
          	            
				wwwForm.AddBinaryData ("image", screenshot, "acasadaconexa.png");
				wwwForm.AddField ("message", "Acabo de superar o Nivel " + nivel + " no http://URL_DO_XOGO");
		
				FB.API ("me/photos", Facebook.HttpMethod.POST, Callback, wwwForm);
				// capturando is cleared once the request is sent rather than when Callback runs,
				// so CONTINUAR! and the invite button come back on the next GUI pass.
				capturando = false;
		}

		public string FriendSelectorTitle = string.Empty;
		public string FriendSelectorMessage = "Derp";
		public string FriendSelectorFilters = "[\"all\",\"app_users\",\"app_non_users\"]";
		public string FriendSelectorData = "{}";
		public string FriendSelectorExcludeIds = string.Empty;
		public string FriendSelectorMax = string.Empty;
		public string status = "Ready";


		void CallAppRequestAsFriendSelector ()
		{
				// maxRecipients stays null when FriendSelectorMax is empty or fails to parse. A
				// parse failure stores the exception message in status, and the request is still
				// sent.
				int? maxRecipients = null;
				if (FriendSelectorMax != string.Empty) {
						try {
								maxRecipients = int.Parse (FriendSelectorMax);
						} catch (Exception e) {
								status = e.Message;
						}
				}
				// Example: "1,2" becomes the array ["1", "2"], while an empty string sends null.
				string[] exclude_ids = (FriendSelectorExcludeIds == string.Empty) ? null : FriendSelectorExcludeIds.Split (',');
				FB.AppRequest (
			FriendSelectorMessage,
			null,
			FriendSelectorFilters,
			exclude_ids,
			maxRecipients,
			FriendSelectorData,
			FriendSelectorTitle,
			Callback
		);
		}

		void Start ()
		{
				level = Application.loadedLevel;
				NextLevel = level + 1;
				// Example: scene index 5 gives NextLevel 6 and nivel 2, because integer division
				// drops the remainder.
				nivel = level / 2;
			
		}

		void Update ()
		{
				// Example: at 1500 x 1000, Scale becomes 450 x 183 and the margins become 75 and
				// 50.
				Scale.x = 450 * Screen.width / 1500; 
				Scale.y = 275 * Screen.height / 1500;
				Scale.z = 1; 
				PaddingTopFloat = 5 * Screen.height / 1500;
				status_gui_width = 128 * Screen.width / 1500;
				status_gui_heigh = 128 * Screen.width / 1500;
				margin_left = Screen.width / 20;
				margin_top = Screen.height / 20;
		
	
		}

		void OnGUI ()
		{
				if (ganaches) {
						gameObject.GetComponent<BuildingManager> ().isPaused = true;
						PaddingTopInt = System.Convert.ToInt32 (PaddingTopFloat);
						// 450 / 11 is about 40.9, which Convert.ToInt32 rounds to 41; the win
						// banner uses twice that size.
						FontSizeInt = System.Convert.ToInt32 (Scale.x / 11);
						MenuFacebookStyle.fontSize = FontSizeInt;
						MenuFacebookStyle.padding.top = PaddingTopInt;
						WinStyle.fontSize = FontSizeInt * 2;

						// The body sets isInit2, so the loop runs at most once and FB.Init is
						// called only on the first GUI pass after winning.
						while (!isInit2) {
								CallFBInit ();	
								isInit2 = true;	
						}

					// The win banner is drawn as a button, and pressing it does nothing.
					if (GUI.Button (new Rect (0, (margin_top * 6), Scale.x * 3.5f, Scale.y*2.5f), "SUPERACHES O" + System.Environment.NewLine + "NIVEL " + nivel, WinStyle)) {
						

				}
			
				if (!FB.IsLoggedIn) {
							
						AccessFacebook = "Entra no Facebook";
						AccessFacebook += System.Environment.NewLine;
						AccessFacebook += "e compárteo";
						
						if (GUI.Button (new Rect (margin_left * 3, (margin_top * 15), Scale.x, Scale.y), AccessFacebook, MenuFacebookStyle)) {
								CallFBLogin ();
								play_button_down ();
						}
			
						if (GUI.Button (new Rect (margin_left * 10.5f, (margin_top * 15), Scale.x, Scale.y), "CONTINUAR", MenuFacebookStyle)) {
								play_button_down ();
								Application.LoadLevel (NextLevel);
						}

				} else {

						if (!publicado) {
						
							
								if (GUI.Button (new Rect (margin_left * 1.5f, (margin_top * 15), Scale.x, Scale.y), "Compartir", MenuFacebookStyle)) {
										play_button_down ();
										StartCoroutine (TakeScreenshot ());	
										// The coroutine waits for the end of the frame before
										// capturing, so the flags set here are in place before the
										// screenshot is taken.
										publicado = true;
										capturando = true;
								}

								if (GUI.Button (new Rect (margin_left * 7.5f, (margin_top * 15), Scale.x, Scale.y), "CONTINUAR", MenuFacebookStyle)) {
										play_button_down ();
										Application.LoadLevel (NextLevel);
								}
						} else if (!capturando) {
				
								if (GUI.Button (new Rect (margin_left * 1.5f, (margin_top * 15), Scale.x, Scale.y), "CONTINUAR!", MenuFacebookStyle)) {
										play_button_down ();
										Application.LoadLevel (NextLevel);
								}
						}

						//Boton que invoca a nuestra acción de llamada a la UI
						//de selección de amigos fuera.
						if (!capturando && GUI.Button (new Rect (margin_left * 13.5f, (margin_top * 15), Scale.x, Scale.y), "Convidar aos amigos", MenuFacebookStyle)) {
								play_button_down ();
								CallAppRequestAsFriendSelector ();
						}

				}
		}
		}

		/// <summary>
		/// Receives the results of both the photo upload and the friend request, and ignores them.
		/// </summary>
		void Callback (FBResult result)
		{
		}

	
}
