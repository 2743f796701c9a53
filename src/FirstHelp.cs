/*
 * An empty component whose Start and Update do nothing.
 */
using UnityEngine;

public class FirstHelp : MonoBehaviour {
	
	void Start () {
		
	}
	
	void Update () {
		
	}
}
