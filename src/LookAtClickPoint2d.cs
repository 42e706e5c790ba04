/*
 * Drags player with the left mouse button and keeps the offset from where the press began. On
 * press it stores the pointer's world position and the player's position. While the button is
 * held, it places the player at that start position plus the pointer's movement since the press.
 */
using UnityEngine;

public class LookAtClickPoint2d : MonoBehaviour
{
	public GameObject player;

    private bool dragging = false;
    private Vector3 mouseStartPos;
    private Vector3 playerStartPos;

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            dragging = true;
            // Example: the press is at world (1,2) with the player at (5,5); when the pointer
            // later reaches (3,2), the player moves to (7,5).
            mouseStartPos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
			playerStartPos = player.transform.position;
        }
        else if (Input.GetMouseButtonUp(0))
        {
            dragging = false;
        }
        // Also runs in the same frame as the press, with a zero delta, so the player does not
        // jump.
        if (dragging)
        {
            Vector3 mouseDelta = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0)) - mouseStartPos;
			player.transform.position = playerStartPos + mouseDelta;
        }
    }
}
