/*
 * When the object tagged Player enters, tells the master script the end is reached and disables
 * every listed object and component.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class EventMasterEnd : MonoBehaviour {

	public GameObject[] gameObjectsToDisable;
	public MonoBehaviour[] componentsToDisable;
	
	private MasterScript master;
	
	
	void Awake()
	{
		// Needs an object tagged Master carrying MasterScript at Awake.
		master =GameObject.FindGameObjectWithTag("Master").GetComponent<MasterScript>();
	}
	
	void OnTriggerEnter(Collider other)
	{
		if (other.tag != "Player")
		return;
		 
		// On dit au Master que l'on en a fini
		master.EverythingIsOk();
		
		
		
		foreach (GameObject g in gameObjectsToDisable) {
			g.SetActive(false);
		}
		
		foreach (MonoBehaviour g in componentsToDisable) {
			g.enabled = false;
		}
	}
}
