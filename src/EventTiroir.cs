/*
 * The creature branch drops the drawer under gravity with a push of force, plays anim's sound,
 * flags tSound and blocks further starts.
 */
using UnityEngine;

public class EventTiroir : EventTrigger {

	public Animation anim;
	public Rigidbody tiroir;
	
	public Vector3 force;
	
	public TiroirSound tSound;
	
	
	protected override void SlenderAction ()
	{
		tiroir.useGravity = true;
		tiroir.AddForce(force);
		
		
		anim.audio.Play();
		
		canStartEvent = false;
		
		tSound.jet = true;
		
	}
	
	void OnDrawGizmos()
	{
		Gizmos.color = Color.blue;
		Gizmos.DrawLine(transform.position,transform.position+force);	
	}

}
