/*
 * Switches a configured set of components on or off together. SetMonoToControl takes the state as
 * a parameter, while the other two methods fix it.
 */
using UnityEngine;

public class MonoToControlPlayer : MonoBehaviour {

	public MonoBehaviour[] monoToControl;

	public void SetMonoToControl(bool b)
	{
		foreach(MonoBehaviour mono in monoToControl)
			mono.enabled = b;
	}

	public void monoActive()
	{
		foreach(MonoBehaviour mono in monoToControl)
			mono.enabled = true;
	}

	public void monoDesactive()
	{
		foreach(MonoBehaviour mono in monoToControl)
			mono.enabled = false;
	}
}
