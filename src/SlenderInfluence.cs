using UnityEngine;

/// <summary>
/// While enabled, pulls the player toward this object and plays its sound.
/// </summary>
public class SlenderInfluence : MonoBehaviour {

	public PlayerControl control;
	public float force = 1;
	
	void OnEnable()
	{
		audio.Play();
	}
	
	void Update()
	{
		control.SetInfluence((transform.position - control.transform.position).normalized * force);
	}
	
	void OnDisable()
	{
		audio.Stop();
		control.SetInfluence(Vector3.zero);
	}
	
	public void setEnable(bool b)
	{
		enabled = b;
	}
}
