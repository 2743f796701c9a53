/*
 * Shows this guiText when enabled, then hides it after delay seconds. If resetGameAfter is set, it
 * reloads the level first.
 */
using UnityEngine;

public class Help : MonoBehaviour {

	
	void OnEnable()
	{
		guiText.enabled = true;
	}
	public bool resetGameAfter;
	
	
	public float delay = 10f;
	
	void Update()
	{
		delay -= Time.deltaTime;
		
		if (delay > 0)
		return;
		
		if (resetGameAfter)
		{
			Application.LoadLevel(Application.loadedLevel);
		}
		
		guiText.enabled = false;
	}
	
	
}
