/*
 * Selectable fuse box that, once enough fuses are collected, plays its animation and sound, lights
 * its lamp and hides the SlenderMan object.
 */
using UnityEngine;

public class BoitierElectrique : Selectable 
{
	private MasterScript master;

	public GameObject SlenderMan;
	public Light closeLight;

	public Animation anim;

	void Awake()
	{
		master = FindObjectOfType(typeof(MasterScript)) as MasterScript;
	}

	public override void Use()
	{
		base.Use();
		if(master.fusibles>=master.minFusibles)
		{
			print("you won");
			anim.Play();
			closeLight.enabled=true;
			SlenderMan.SetActive(false);
			audio.Play();
		}
	}
}
