using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Sits on the pursuer: each frame the Presence objects near him appear with the current state,
/// each again once its cooldown is over.
/// </summary>
public class SlenderOverlap : MonoBehaviour {

	public enum State
	{
		passive,
		active,
		violent
	}
	
	public State state = State.passive;
	public float radius = 3;
	
	void Update()
	{
		List<Presence> near = new List<Presence>();
		foreach (Collider c in Physics.OverlapSphere(transform.position, radius))
		{
			Presence p = c.GetComponent<Presence>();
			if (p == null || p.wait || near.Contains(p))
			continue;
			
			near.Add(p);
			// P_Gravity, P_Push and P_Animation answer the plain Appear; the others the state.
			if (p is P_Gravity || p is P_Push || p is P_Animation)
			p.Appear();
			else
			p.Appear(state);
		}
	}
	
	/// <summary>
	/// Each fuse found moves passive to active to violent, and it stays there.
	/// </summary>
	public void ChangeBehaviour()
	{
		if (state != State.violent)
		state++;
	}
}
