/*
 * An empty component whose Start and Update do nothing.
 */
using UnityEngine;

public class Event_TeteChat : MonoBehaviour {

	
	void Start () {
		
	}
	
	void Update () {
		
	}
}
