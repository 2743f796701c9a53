/*
 * Selectable curtain that, on its first use only, triggers its random event, sound and animation,
 * and after that no longer changes its selection highlight.
 */
using UnityEngine;

public class Rideau : Selectable {

	public bool open;

	public EventRideau rideau;

	public override void Use()
	{
		base.Use();
		if(!open)
		{
			rideau.DoRandom();
			audio.Play();
			animation.Play();
			open=true;
		}
	}


	// a desactiver après la première ouverture
	protected override void Select()
	{
		if(!open)
			rend.material.SetFloat("_Selection",1);
	}
	
	protected override void Unselect()
	{
		if(!open)
			rend.material.SetFloat("_Selection",0);
	}
}
