/*
 * Presence that plays a child animation when passive and drops under gravity when active. When
 * violent it is pushed along forceVector times forcePower, and impacts play its sound once physics
 * is on.
 */
using UnityEngine;

public class P_Tableau : Presence {

	public Vector3 forceVector;

	private Animation anim;
	public float forcePower=1000;

	void Awake()
	{
		anim=GetComponentInChildren<Animation>();
	}

	public override void Passive()
	{
		anim.Play();
	}

	public override void Active()
	{
		rigidbody.useGravity = true;
		rigidbody.isKinematic = false;
	}

	public override void Violent()
	{
		rigidbody.useGravity = true;
		rigidbody.isKinematic = false;
		rigidbody.AddForce(forceVector*forcePower);
		// Blocks later stateless Appear calls, which the base class ignores while activate is set.
		activate=true;
	}

	void OnCollisionEnter()
	{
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
