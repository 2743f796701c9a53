/*
 * Pushes the player when the creature branch fires, using Force or a random vector within ±Force
 * on each axis and a random pitch. Update then shrinks the push each frame until it falls to 10%
 * and clears it.
 */
using UnityEngine;

public class EventPush : EventTrigger {

	public Vector3 Force;
	public bool randomForce = true;
	public bool isPush;
	public float lerpSpeed = 1;
	public float randomPitch = 0;
	
	Vector3 randForce;
		
	float normFactor = 1;
	
	void Update()
	{
		if (!isPush)
		return;
		
		normFactor = Mathf.Lerp(normFactor,0,Time.deltaTime *lerpSpeed);
		
		control.SetPush(randForce * normFactor);
		
		// With lerpSpeed 1 at 60 fps, each frame keeps about 98.3% of the factor, so reaching 0.1
		// takes roughly 2.3 seconds.
		if (normFactor <= .1f)
		{
			control.SetPush(Vector3.zero);
			isPush = false;
		}
		
	}
	
	public override void DoRandom ()
	{
		// Unlike the base DoRandom, end is neither checked nor set, so every entry can push again.
		if (!canStartEvent)
		return;
		
		float aleatoire = Random.Range(0f,1f);
		
		if (aleatoire <= RandomRange)
		SlenderAction();
		
		else
		SafeAction();		
	}
		
	protected override void SlenderAction()
	{
		randForce = Force;

		if (randomForce)
		{
			randForce.x = Random.Range(-Force.x,Force.x);
			randForce.y = Random.Range(-Force.y,Force.y);
			randForce.z = Random.Range(-Force.z,Force.z);		
		}
		
		audio.pitch = Random.Range(1-randomPitch,1+randomPitch);
		audio.Play();
		
		normFactor = 1;
		
		control.SetPush(randForce);
		
		

		
		isPush = true;	
	}
}
