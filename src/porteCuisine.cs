/*
 * When called, plays the object's default animation and its sound together.
 */
using UnityEngine;

public class porteCuisine : MonoBehaviour {

	public void PlayAnimation()
	{
		animation.Play();
		audio.Play();
	}
}
