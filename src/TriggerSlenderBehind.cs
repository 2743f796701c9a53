/*
 * Tells the behind event whether this object is on screen; the event only spawns the creature
 * while it is.
 */
using UnityEngine;

public class TriggerSlenderBehind : MonoBehaviour {


	public EventSlenderBehind behind;
	
	void OnBecameVisible()
	{
		behind.seeInTheRightDirection = true;
	}
	
	void OnBecameInvisible()
	{
		behind.seeInTheRightDirection = false;
	}
}
