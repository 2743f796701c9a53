using UnityEngine;

/// <summary>
/// Both methods are empty.
/// </summary>
public class Event_TeteChat : MonoBehaviour {

	
	void Start () {
		
	}
	
	void Update () {
		
	}
}
