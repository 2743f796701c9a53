/*
 * Presence that throws its rigidbody with one of three direction and power pairs, chosen by the
 * state passed to Appear, and plays its sound on impact.
 */
using UnityEngine;

public class P_Chaise : Presence {

	public Vector3 passiveVector;
	public Vector3 activeVector;
	public Vector3 violentVector;

	public float passivePower=100;
	public float activePower=200;
	public float violentPower=400;

	public override void Passive()
	{
		rigidbody.useGravity = true;
		rigidbody.isKinematic = false;
		rigidbody.AddForce(passiveVector*passivePower);
	}

	public override void Active()
	{
		rigidbody.useGravity = true;
		rigidbody.isKinematic = false;
		rigidbody.AddForce(activeVector*activePower);
	}

	public override void Violent()
	{
		rigidbody.useGravity = true;
		rigidbody.isKinematic = false;
		rigidbody.AddForce(violentVector*violentPower);
	}

	/// <summary>
	/// Only the throws turn gravity on, so collisions before any throw stay silent. The isPlaying
	/// check avoids restarting the clip.
	/// </summary>
	void OnCollisionEnter()
	{
		if(rigidbody.useGravity)
			if(!audio.isPlaying)
				audio.Play();
	}
}
