/*
 * Shows the silhouette only if a creature roll lands while it is in view. Only then is end set, so
 * entries keep rolling until it appears.
 */
using UnityEngine;

public class EventSilhouette : EventTrigger {

	public GameObject silhouette;
	
	public bool seeInTheRightDirection;
	
	
	public override void DoRandom ()
	{
		
		if (!canStartEvent)
		return;
		
		if (end)
		return;
		
		float aleatoire = Random.Range(0f,1f);
		
		if (aleatoire <= RandomRange)
		SlenderAction();
		
		else
		SafeAction();
				
	}
	
			
	protected override void SlenderAction ()
	{
		if (!seeInTheRightDirection)
		return;
		
		
		silhouette.SetActive(true);
		
		end = true;
	}
}
