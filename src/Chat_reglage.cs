/*
 * Drives one cat: it can switch to the hissing model, play a clip and stop its teleport zones.
 * Once canLeave is set, it hides itself when off screen and hands parent to MasterScript.NextCat.
 */
using UnityEngine;

public class Chat_reglage : MonoBehaviour {


	public bool canLeave = false;
	
	public GameObject chatNormal;
	public GameObject chatCrache;
	
	public GameObject parent;
	
	
	private MasterScript master;
	
	public EventChatTeleporter[] zones;

	
	void Awake()
	{
		master = FindObjectOfType(typeof(MasterScript)) as MasterScript;
	}
	
	
	void OnBecameInvisible()
	{
		// Until an event sets canLeave, going off screen does nothing.
		if (!canLeave)
		return;
		
		gameObject.SetActive(false);
		
		master.NextCat(parent);
	}

	public void Feuler()
	{
		chatNormal.SetActive(false);
		chatCrache.SetActive(true);
	}
	
	public void StopEvent()
	{
		foreach (EventChatTeleporter e in zones) {
			e.canStartEvent = false;
		}
	}
	
	public void PlaySound(AudioClip c)
	{
		audio.clip = c;
		audio.Play();
	}
}
