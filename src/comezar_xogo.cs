/*
 * Draws the start button for the opening menu. Update sizes and centres it from the screen size
 * each frame, and OnGUI draws it. Pressing it plays a sound and loads scene index 1 after a
 * 0.5-second wait run by MyLoadLevel.
 */
using UnityEngine;
using System.Collections;

public class comezar_xogo : MonoBehaviour
{
		public Texture boton;
		public GUIStyle MenuStyle;
		public AudioClip sound_button_press_menu;
		Vector3 Scale = new Vector3 (0f, 0f, 0f); 
		private float PaddingTopFloat;
		private int PaddingTopInt;
		public int FontSizeInt;
		private float margin_left;
		private float margin_top;

		void Start ()
		{
		}

		void Update ()
		{
				// Example: on a 1500 x 1000 screen the button is 530 x 200, placed at x = 750 -
				// 265 = 485 and y = 1000 - 300 = 700.
				Scale.x = 530 * Screen.width / 1500; 
				Scale.y = 300 * Screen.height / 1500;
				Scale.z = 1;
				margin_left = Screen.width / 2 - Scale.x / 2;
				margin_top = Screen.height - Scale.y * 1.5f;

		}
	
		IEnumerator MyLoadLevel (float delay, int level)
		{
				yield return new WaitForSeconds (delay);
				Application.LoadLevel (level);
		}

		void OnGUI ()
		{
				PaddingTopInt = System.Convert.ToInt32 (PaddingTopFloat);
				// The font size is a fifth of the button width, so 106 for a 530-wide button.
				FontSizeInt = System.Convert.ToInt32 (Scale.x / 5);
				MenuStyle.fontSize = FontSizeInt;
				MenuStyle.padding.top = PaddingTopInt;
				if (GUI.Button (new Rect (margin_left, margin_top, Scale.x, Scale.y), "COMEZAR", MenuStyle)) {
						audio.PlayOneShot (sound_button_press_menu, 1.0f);
						// The level loads from a coroutine, so OnGUI returns at once and the click
						// sound plays during the wait.
						StartCoroutine (MyLoadLevel (0.5f, 1));
				}
		}
}
