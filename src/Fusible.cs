/*
 * Selectable pickup that, when used, adds one fuse to the MasterScript count and then hides
 * itself.
 */
using UnityEngine;

public class Fusible : Selectable {
	
	private MasterScript master;
	
	void Awake()
	{
		master = FindObjectOfType(typeof(MasterScript)) as MasterScript;
	}

	public override void Use()
	{
		base.Use();
		master.GetFusible();
		gameObject.SetActive(false);
	}
}
