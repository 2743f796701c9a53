using UnityEngine;

/// <summary>
/// Once the drawer is thrown, it sounds when it lands, once at a time.
/// </summary>
public class TiroirSound : MonoBehaviour {

	public bool jet;
	
	void OnCollisionEnter()
	{
		if (jet && !audio.isPlaying)
		audio.Play();
	}
}
