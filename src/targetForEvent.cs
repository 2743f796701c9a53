/*
 * Lets eventSlender start only while this object is on screen, and draws a grey editor line to
 * that event.
 */
using UnityEngine;

public class targetForEvent : MonoBehaviour {

	public EventSlender eventSlender;
	
	void OnBecameVisible()
	{
		eventSlender.canStartEvent = true;
	}
	
	void OnBecameInvisible()
	{
		eventSlender.canStartEvent = false;
	}
	
	void OnDrawGizmos()
	{
		if (eventSlender == null)
		return;
		
		Gizmos.color = Color.grey;
		Gizmos.DrawLine(transform.position,eventSlender.transform.position);
	}
}
