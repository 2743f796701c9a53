using UnityEngine;

/// <summary>
/// The torch's running animation plays while run is set.
/// </summary>
public class runTorche : MonoBehaviour {

	public bool run;
	
	void Update()
	{
		if (run)
		animation.Play();
		else
		animation.Stop();
	}
}
