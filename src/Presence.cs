/*
 * Base class for objects that react to the pursuer. Appear starts a cooldown of delayToReactivate
 * seconds, during which further Appear calls are ignored, and the overload that takes a state
 * dispatches to Passive, Active or Violent. Update counts the cooldown down and clears wait when
 * it ends.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody))]
public class Presence : MonoBehaviour
{

	public bool wait;
	protected bool activate;
	protected float cpt;
	public float delayToReactivate = 10;

	void Awake()
	{
		cpt=delayToReactivate;
	}

	public virtual void Appear() 
	{
		// The stateless overload also stays blocked for good once activate is set.
		if(wait || activate) return;
		SetWait();
	}
	
	public virtual void Appear(SlenderOverlap.State s) 
	{
		if(wait) return;

		SetWait();
		if(s==SlenderOverlap.State.passive)
			Passive();
		else if(s==SlenderOverlap.State.active)
			Active();
		else if (s==SlenderOverlap.State.violent)
			Violent();
	}

	public virtual void Passive() { }
	public virtual void Active() { }
	public virtual void Violent() { }

	public virtual void Update()
	{
		if(!wait)return;

		cpt-=Time.deltaTime;
		
		if(cpt>0)return;

		wait=false;
	}

	public void SetActivate(bool b)
	{
		activate=b;
	}

	public void SetWait()
	{
		wait=true;
		cpt=delayToReactivate;
	}
}
