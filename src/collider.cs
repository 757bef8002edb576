/*
 * Adds another BoxCollider to this object on each left mouse press, keeping the latest one in bx.
 */
using UnityEngine;

public class collider : MonoBehaviour
{
		public BoxCollider bx;
	
		void Start ()
		{
		
		}
	
		void Update ()
		{
				if (Input.GetMouseButtonDown (0)) {
						bx = gameObject.AddComponent ("BoxCollider") as BoxCollider;
				}
		}
}
