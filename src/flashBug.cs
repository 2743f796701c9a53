using UnityEngine;

/// <summary>
/// Each enable shows the flash for delay seconds, then hides it and disables this component.
/// </summary>
public class flashBug : MonoBehaviour {

	public GameObject flash;
	public float delay = .2f;
	
	float cpt;
	
	void OnEnable()
	{
		flash.SetActive(true);
		cpt = delay;
	}
	
	void Update()
	{
		cpt -= Time.deltaTime;
		if (cpt > 0)
		return;
		
		flash.SetActive(false);
		enabled = false;
	}
}
