/*
 * When the roll picks the creature and the follower is enabled, moves the agent and the follower
 * to the teleporter and sets the summon state. Because end is never set, an important event
 * reports to the master on every entry.
 */
using UnityEngine;

public class EventTeleportSlender  : EventTrigger {

	public Transform SlenderAgent;
	public Transform teleporter; // Endroit ou l'agent apparait
	public SlenderFollower follower;
	
	public override void DoRandom ()
	{
		if (!canStartEvent)
		return;
		
		float aleatoire = Random.Range(0f,1f);
		
		if (aleatoire <= RandomRange)
		SlenderAction();
		
		else
		SafeAction();
		
		if (importantEvent)
		{
			master.EventPassed();
		}
	}
	
	
	protected override void SlenderAction ()
	{
		
		if (!follower.enabled)
		return;
		
		
		SlenderAgent.position = teleporter.position;
		follower.transform.position = SlenderAgent.position;
		follower.SetState(follower.S_Summon);
	}
	
	void OnDrawGizmos()
	{
		if (teleporter == null)
		return;
		
		Gizmos.color = Color.yellow;

		 
		 Gizmos.DrawLine(transform.position,teleporter.position);
		
		Gizmos.color = new Color(0f,.5f,0f,.2f);
		
		// Draws the trigger as a translucent green box sized by its local scale.
		Gizmos.DrawCube(transform.position,transform.localScale);
		
	}

}
