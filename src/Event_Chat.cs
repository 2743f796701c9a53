/*
 * A cat event. The creature branch swaps the watching cat for the hissing one and shows the
 * creature. The safe branch only plays the watching cat's sound. CloseEvent also disables the
 * event object and the influence.
 */
using UnityEngine;

public class Event_Chat : EventTrigger{
	
	public SlenderInfluence influence;
	
	public GameObject SlenderObject;
	
	public GameObject chat_regarde;
	public GameObject chat_feuler;
	
	public GameObject EventGameObject;
	
	protected override void SlenderAction ()
	{
		chat_regarde.SetActive(false);
		chat_feuler.SetActive(true);
		chat_feuler.audio.Play();
		SlenderObject.SetActive(true);
	}
	
	protected override void SafeAction ()
	{
		
		chat_regarde.audio.Play();
		
	}
	
	public override void CloseEvent ()
	{
		base.CloseEvent ();
		// On désactive l'event'
		EventGameObject.SetActive(false);
		// On coupe le son d'influence
		influence.setEnable(false);
	}
}
