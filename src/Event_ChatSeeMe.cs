/*
 * Lets trig start only while this object is on screen.
 */
using UnityEngine;

public class Event_ChatSeeMe : MonoBehaviour {
	
	
	public EventTrigger trig;
	
	void OnBecameVisible()
	{
		trig.canStartEvent = true;
	}
	
	void OnBecameInvisible()
	{
		trig.canStartEvent = false;
	}
}
