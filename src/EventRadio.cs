/*
 * On trigger, the creature branch plays each door's animation, shows the creature and activates
 * the zones; the safe branch shows the cat.
 */
using UnityEngine;

public class EventRadio : EventTrigger {

	
	public porteCuisine[] portes;
	
	public GameObject SlenderMan;
	
	public GameObject chat;
	
	public GameObject[] zones;
	
	
	protected override void SlenderAction()
	{
		base.SlenderAction ();
		Debug.Log("slended");
		
		
		foreach (porteCuisine p in portes) {
			p.PlayAnimation();
		}
		
		SlenderMan.SetActive(true);
		
		foreach (GameObject g in zones) {
			g.SetActive(true);
		}
	}
	
	protected override void SafeAction()
	{
		base.SafeAction ();
		
		chat.SetActive(true);
		
		Debug.Log ("safe");
		
	}
}
