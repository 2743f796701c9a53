/*
 * Presence whose passive state toggles its sound, whose active state knocks it over, and whose
 * violent state spawns an explosion, plays the explosion sound and hides the mesh.
 */
using UnityEngine;

public class P_Radio : Presence {

	public Vector3 forceVector;
	public AudioClip explosionSound;
	public GameObject explosionPrefab;

	public float forcePower=1000;


	public override void Passive()
	{
		// Once Active has enabled gravity, passive appearances no longer toggle the sound.
		if(rigidbody.useGravity)
			return;

		if(!audio.isPlaying)
			audio.Play();
		else
			audio.Stop();
	}
	
	public override void Active()
	{
		rigidbody.useGravity = true;
		rigidbody.isKinematic = false;
		rigidbody.AddForce(forceVector*forcePower);
	}
	
	public override void Violent()
	{
		Instantiate(explosionPrefab,transform.position,Quaternion.identity);
		activate=true;
		audio.Stop();
		audio.PlayOneShot(explosionSound);
		renderer.enabled=false;
	}
	
	void OnDrawGizmos()
	{
		Gizmos.color = Color.magenta;
		Gizmos.DrawLine(transform.position,transform.position+forceVector);
	}
}
