/*
 * Presence that, on Appear, lets its rigidbody fall under gravity and plays its sound on impact.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class P_Gravity : Presence {

	public override void Appear () 
	{
		base.Appear();
		rigidbody.useGravity = true;
		rigidbody.isKinematic = false;
	}

	void OnCollisionEnter()
	{
		if(rigidbody.useGravity)
			if(!audio.isPlaying)
				audio.Play();
	}
}
