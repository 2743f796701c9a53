/*
 * Hides the system cursor as soon as the player object wakes.
 */
using UnityEngine;

public class Player : MonoBehaviour 
{
	void Awake()
	{
		Screen.showCursor = false;
	}
}
