/*
 * Base class for trigger-volume events: a Player-tagged entry rolls DoRandom, and CloseEvent
 * clears the player's influence.
 */
using UnityEngine;

public class EventTrigger : EventSlender { 
	
	public Material wallMaterial;
	
	protected PlayerControl control;
	
	protected override void Awake ()
	{
		base.Awake ();
		// Needs an object tagged Player carrying PlayerControl at Awake.
		control =GameObject.FindGameObjectWithTag("Player").GetComponent<PlayerControl>();
	}
	
	void OnTriggerEnter(Collider other)
	{
		if (other.tag != "Player")
		return;
		
		DoRandom();
	}
	
	public virtual void CloseEvent()
	{
		control.SetInfluence(Vector3.zero);
	}
}
