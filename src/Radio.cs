/*
 * Selectable radio whose use toggles its audio source between playing and stopped.
 */
using UnityEngine;

public class Radio : Selectable {

	public override void Use()
	{
		base.Use();

		if(audio.isPlaying)
			audio.Stop();
		else
			audio.Play();
	}
}
