using UnityEngine;

/// <summary>
/// Carries the item that BuildingManager hands in with the mouse, and puts it down with a click.
/// </summary>
public class BuildingPlacement : MonoBehaviour
{
		private Transform currentBuilding;
		private placeableBuilding placeable;

		void Update ()
		{
				if (currentBuilding != null) {
						// Follows the mouse in world space, through this object's camera.
						Vector3 raton = camera.ScreenToWorldPoint (Input.mousePosition);
						currentBuilding.position = new Vector3 (raton.x, raton.y, 0);
						// A click puts it down where it is, unless it stands on an arado.
						if (Input.GetMouseButtonDown (0) && placeable.colliders.Count == 0) {
								placeable.SetSelected (false);
								currentBuilding = null;
						}
				}
		}

		/// <summary>
		/// Makes a copy of the item that follows the mouse and shows its name until it is put down.
		/// </summary>
		public void SetItem (GameObject b)
		{
				currentBuilding = ((GameObject)Instantiate (b)).transform;
				placeable = currentBuilding.GetComponent<placeableBuilding> ();
				placeable.SetSelected (true);
		}
}
