/*
 * Adds cat reactions to the teleport event: hissing with feulement on the creature branch,
 * miaulement on the safe branch. Either way the cat may leave and its zones stop.
 */
using UnityEngine;

public class EventChatTeleporter : EventTeleportSlender {

	public Chat_reglage reglage;
	public AudioClip miaulement;
	public AudioClip feulement;
	
	protected override void SlenderAction ()
	{
		base.SlenderAction ();
		reglage.Feuler();
		reglage.PlaySound(feulement);
		reglage.canLeave = true;
		reglage.StopEvent();
	}
	
	protected override void SafeAction ()
	{
		base.SafeAction ();
		reglage.PlaySound(miaulement);
		reglage.canLeave = true;
		reglage.StopEvent();
	}
	
}
