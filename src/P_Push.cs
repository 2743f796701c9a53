/*
 * Presence that, on Appear, enables physics and applies a single random push.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class P_Push : Presence {

	public Vector3 randomRange;

	public float force=100;

	public override void Appear () 
	{
		base.Appear();
		// The horizontal parts range over plus or minus randomRange, and the vertical part over 0
		// to randomRange.y, so the push never points down.
		Vector3 v = new Vector3();
		v.x = Random.Range(-randomRange.x, randomRange.x);
		v.y = Random.Range(0, randomRange.y);
		v.z = Random.Range(-randomRange.z, randomRange.z);
		rigidbody.useGravity = true;
		rigidbody.isKinematic = false;
		rigidbody.AddForce(v);
	}

	void OnCollisionEnter()
	{
		if(rigidbody.useGravity)
			if(!audio.isPlaying)
				audio.Play();
	}
}
