/*
 * Each OnDrag call moves this object to the pointer, projected 10 units in front of the main
 * camera.
 */
using UnityEngine;

public class DragAndDrop : MonoBehaviour {

	public void OnDrag()
	{
		gameObject.transform.position = Camera.main.ScreenToWorldPoint(new Vector3(
			Input.mousePosition.x,
			Input.mousePosition.y, 10));
	}
}
