using UnityEngine;

public class EventSlenderBehind : EventTrigger {

	public bool seeInTheRightDirection;
	public GameObject SlenderMan;
	
	public override void DoRandom ()
	{
		
		if (!canStartEvent)
		return;

		float aleatoire = Random.Range(0f,1f);
		
		if (aleatoire <= RandomRange)
		SlenderAction();
		
		else
		SafeAction();
				
	}
	
			
	/// <summary>
	/// A slender roll made while looking away does nothing, and because end is never set, the event
	/// can trigger again.
	/// </summary>
	protected override void SlenderAction ()
	{
		if (!seeInTheRightDirection)
		return;
		
		// Si un Slender est déjà là, on ne fait rien
		if (master.SlenderExist)
		return;
		
		
		// Sinon on l'active
		SlenderMan.SetActive(true);
		
		master.SlenderExist = true;
	}
}
