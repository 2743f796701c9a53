using UnityEngine;

public class EventPorte : EventSlender {
	
	
	[System.NonSerialized]
	public bool bugFix;
	[System.NonSerialized]
	public bool nePasUtiliser;
	
	public GameObject SlenderObject;
	public float delayBugFix = 10;
	
	public SideDoor side1,side2;
	
	/// <summary>
	/// Unlike the base class, this override never sets end and never checks canStartEvent, so every
	/// call rolls again.
	/// </summary>
	public override void DoRandom ()
	{
		float aleatoire = Random.Range(0f,1f);
		
		if (aleatoire <= RandomRange)
		SlenderAction();
		
		else
		SafeAction();		
	}
	
	
	protected override void SlenderAction ()
	{
		
		// Si un Slender est déjà là, on ne fait rien
		if (master.SlenderExist)
		return;
		
		
		// Sinon on l'active
		SlenderObject.SetActive(true);
		
		// On indique au slender qu'il faut quil marche vers la porte Cuisine
		side1.SlenderIsBehind = true;
		side2.SlenderIsBehind = true; 
		
		
		master.SlenderExist = true;
	}
	
	protected override void SafeAction ()
	{
		
	}
}
