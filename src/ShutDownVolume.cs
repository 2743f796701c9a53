using UnityEngine;

/// <summary>
/// Once enabled, eases its sound's volume down to 0.
/// </summary>
public class ShutDownVolume : MonoBehaviour {

	public float lerpSpeed = 1;
	
	void Update()
	{
		audio.volume = Mathf.Lerp(audio.volume, 0, Time.deltaTime * lerpSpeed);
	}
}
