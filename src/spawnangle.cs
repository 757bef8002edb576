/*
 * When it spawns, rotates the object around z to face the mouse. It does this only when the mouse
 * is on its right, at an angle between -90 and 90 degrees.
 */
using UnityEngine;

public class spawnangle : MonoBehaviour
{
		void Start ()
		{
				Vector3 pos = Camera.main.WorldToScreenPoint (transform.position);
				Vector3 dir = Input.mousePosition - pos;
				// Atan2 returns degrees in the range -180 to 180 after conversion; for example, a
				// mouse straight above gives 90.
				float angle = Mathf.Atan2 (dir.y, dir.x) * Mathf.Rad2Deg;
				if ((angle >= 0 && angle <= 90) || (angle <= 0 && angle >= -90))
						transform.rotation = Quaternion.AngleAxis (angle, Vector3.forward);
		}
}
