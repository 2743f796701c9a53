/*
 * First-person movement on a CharacterController. Each frame it builds a velocity from forward and
 * side input, optional running, accumulated gravity or a jump, and the influence and push vectors
 * set by other scripts. It plays footsteps and a head animation while moving.
 */
using UnityEngine;

public class PlayerControl : MonoBehaviour 
{

	private CharacterController controller;

	public float ForwardSpeed;
	public float runFactor;
	public float sideWalkSpeed;
	public float jumpSpeed;
	public float gravity;

	private Vector3 sideWalk;
	private Vector3 forward;

	private Vector3 influence;
	private Vector3 push;
	private Vector3 gravityP;
	public AudioSource pas;
	public Animation headAnimation;
	private float cptPas;

	public bool canRun = true;
	public float delayPas = 0.5f;
	public runTorche runScript;

	void Awake () 
	{
		controller=GetComponent<CharacterController>();
	}
	
	// Update is called once per frame
	void Update ()
	{
		float Vert = Input.GetAxisRaw("Vertical");
		float Horiz = Input.GetAxisRaw("Horizontal");


		forward = transform.forward*Vert*ForwardSpeed;

		float delayP = delayPas;

		if(Input.GetKey(KeyCode.LeftShift) && canRun)
		{
			forward*=runFactor;
			// Running also multiplies the footstep interval by runFactor, so with a runFactor
			// above 1 the steps come less often.
			delayP *= runFactor;
			runScript.run = true;
		}
		else	
			runScript.run = false;

		sideWalk = transform.right*Horiz*sideWalkSpeed;
		if(Vert !=0 || Horiz != 0)
		{
			headAnimation.Play();
			// The footstep timer counts down only while there is input, so the first step after
			// stopping waits for the remainder.
			cptPas-=Time.deltaTime;
			if(cptPas<=0)
			{
				cptPas=delayP;
				pas.Play();
			}
		}
		else
		{
			headAnimation.Stop();
		}

		// Gravity builds up while airborne. On the ground the vertical speed resets to zero, so a
		// jump always starts from exactly jumpSpeed.
		gravityP.y-=Time.deltaTime*gravity;
		if(controller.isGrounded)
		{
			gravityP.y=0;
			if(Input.GetButtonDown("Jump"))
			{
				gravityP.y = jumpSpeed;
			}
		}

		// Every term is a velocity, and all of them are scaled by frame time once, here.
		controller.Move((sideWalk+forward+influence+gravityP+push)*Time.deltaTime);


	}

	public void SetInfluence(Vector3 v)
	{
		influence=v;
	}

	public void SetPush(Vector3 v)
	{
		push=v;
	}

	void OnDrawGizmos()
	{
		Gizmos.color = Color.red;
		Gizmos.DrawLine(transform.position,transform.position+influence);
	}
}
