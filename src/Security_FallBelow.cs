/*
 * Reloads the level when the player enters this trigger, and logs the fall as an error.
 */
using UnityEngine;

public class Security_FallBelow : MonoBehaviour {
	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Player")
		{
			Debug.LogError("the player fall back");
			Application.LoadLevel(Application.loadedLevel);
		}
	}
}
