/*
 * Fades a monster in as the player nears. Within distanceMinToFade, _Alpha rises with closeness
 * and the event rolls once. Within distanceMinToDie, it kills the player or hides
 * gameObjectToDestroy.
 */
using UnityEngine;

public class EventMonstreQuiVient : EventSlender {

	public GameObject gameObjectToDestroy;
	
	public Renderer rend;
	
	public float distanceMinToFade = 5;
	public float distanceMinToDie = 2;
	
	Transform player;
	
	bool close;
	
	float distance;
	
	bool willDie;
	
	float inverseDistanceMinToFade;
	
	protected override void Awake()
	{
		base.Awake();
		
		player = GameObject.FindGameObjectWithTag("Player").transform;
		inverseDistanceMinToFade = 1f/distanceMinToFade;
	}
	
	
	void Update()
	{
		distance = Vector3.Distance(transform.position, player.position);
		
		if (distance > distanceMinToFade)
		return;
		
		if (!willDie)
		{
			// Alpha is 1 - distance / distanceMinToFade; at range 5 and distance 2, that gives
			// 0.6.
			rend.material.SetFloat("_Alpha",1- distance * inverseDistanceMinToFade);
			
		}
		
		if (distance < distanceMinToDie)
		{
			if (willDie)
			{
				master.Die();				
			}
			
			else
			{
				gameObjectToDestroy.SetActive(false);
			}
		}
		
		// The roll comes after the checks above, so the first frame in range still treats willDie
		// as false.
		if (!close)
		{
			DoRandom();
			close = true;
		}
	}
	
	
	
	protected override void SlenderAction ()
	{
		willDie = true;
	}
	
	protected override void SafeAction ()
	{
		willDie = false;
	}
}
