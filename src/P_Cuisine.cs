/*
 * Presence that plays a passive or active animation clip. In the violent state it stops animating,
 * becomes a solid physics object and is pushed along forceVector times forcePower.
 */
using UnityEngine;

public class P_Cuisine : Presence {

	public AnimationClip PassiveClip;
	public AnimationClip ActiveClip;
	public AudioClip audioClip;

	public Vector3 forceVector;

	public float forcePower=1000;


	public override void Passive()
	{
		animation.clip = PassiveClip;
		animation.Play();
	}

	public override void Active()
	{
		animation.clip = ActiveClip;
		animation.Play();
	}

	public override void Violent()
	{
		animation.Stop();
		audio.clip = audioClip;
		collider.isTrigger = false;
		rigidbody.useGravity = true;
		rigidbody.isKinematic = false;
		rigidbody.AddForce(forceVector*forcePower);
		// While activate is set, the base stateless Appear returns early.
		activate=true;
	}

	void OnCollisionEnter()
	{
		// Impacts make a sound only after Violent has enabled gravity.
		if(rigidbody.useGravity)
			if(!audio.isPlaying)
				audio.Play();
	}

	void OnDrawGizmos()
	{
		Gizmos.color = Color.magenta;
		Gizmos.DrawLine(transform.position,transform.position+forceVector);
	}
}
