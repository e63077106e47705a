using UnityEngine;

/// <summary>
/// Makes its object draggable: while the player drags it, it follows the pointer in x and y.
/// Scripts destroy it to pin an object and add it to free one.
/// </summary>
public class Drag : MonoBehaviour {

	void OnMouseDrag () {
		Vector3 point = Camera.main.ScreenToWorldPoint (Input.mousePosition);
		transform.position = new Vector3 (point.x, point.y, transform.position.z);
	}
}
