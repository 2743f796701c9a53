using UnityEngine;

/// <summary>
/// The pursuer's body: the agent goes after the player each frame, and the body jumps to the agent
/// every delay of the current state.
/// </summary>
public class SlenderFollower : MonoBehaviour {

	[System.Serializable]
	public class State
	{
		public float delay = 1;
	}
	
	public State follow = new State();
	public State S_Summon = new State();
	
	public NavMeshAgent agent;
	public Transform player;
	
	State state;
	float cpt;
	
	void Awake()
	{
		SetState(follow);
	}
	
	/// <summary>
	/// Switches the state and restarts the count.
	/// </summary>
	public void SetState(State s)
	{
		state = s;
		cpt = s.delay;
	}
	
	void Update()
	{
		agent.SetDestination(player.position);
		
		cpt -= Time.deltaTime;
		if (cpt > 0)
		return;
		
		// After a summon the body stays where it appeared; then it follows again.
		if (state == follow)
		transform.position = agent.transform.position;
		
		SetState(follow);
	}
}
