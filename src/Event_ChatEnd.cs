/*
 * Closes trig when the player enters, but only after it has ended.
 */
using UnityEngine;

public class Event_ChatEnd : MonoBehaviour {

	
	public EventTrigger trig;
	
	void OnTriggerEnter(Collider other)
	{
		if (other.tag != "Player")
		return;
		
		if (!trig.end)
		return;
				
		trig.CloseEvent();
	}
}
