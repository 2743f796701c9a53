/*
 * Presence that plays its animation once per Appear, then waits delayToReactivate seconds before
 * it can play again. While armed with no request pending, it keeps the animation stopped.
 */
using UnityEngine;

[RequireComponent( typeof(Animation) )]
public class P_Animation : Presence 
{
	public bool canAnimate;

	public override void Appear ()
	{
		canAnimate=true;
	}

	public override void Update()
	{
		if(!activate)
		{
			cpt-=Time.deltaTime;
			if(cpt<=0)
			{
				activate=true;
				cpt=delayToReactivate;
			}
		}
		else
		{
			if(canAnimate)
			{
				animation.Play();
				canAnimate=false;
				activate=false;
			}
			else
				animation.Stop();
		}
	}
}
