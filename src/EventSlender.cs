using UnityEngine;


/// <summary>
/// Base class for events. DoRandom rolls once: values up to RandomRange give the Slender outcome,
/// anything higher gives the safe one.
/// </summary>
public class EventSlender  : MonoBehaviour{
    [Range(0f, 1f)]
	public float RandomRange = .5f; // Répartition des slender Attaques. Si c'est 0.75 alors il y aura 75% de chance de se faire attaquer
	
	public bool end; // Si l'evenemnt est terminé
	
	public bool importantEvent; // Si l'event est important.
	
	public bool increasableEvent; // Si l'event peux être augmenté en occurence ou pas
	
	public bool canStartEvent = true;
	
	protected MasterScript master;
	
	
	protected virtual void Awake ()
	{
		 master =GameObject.FindGameObjectWithTag("Master").GetComponent<MasterScript>();
	}
	
	public virtual void DoRandom()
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
		
		
	
		// end is set whatever the outcome, so the base event fires only once.
		end = true;
		
		if (importantEvent)
		{
			master.EventPassed();
		}
	}
	
	
	// Si le events est un event ou l'on voit le slender
	protected virtual void SlenderAction()
	{
		
	}
	
	// Sinon
	protected virtual void SafeAction()
	{
		
	}
}
