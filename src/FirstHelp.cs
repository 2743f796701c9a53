using UnityEngine;

/// <summary>
/// Both methods are empty.
/// </summary>
public class FirstHelp : MonoBehaviour {
	
	void Start () {
		
	}
	
	void Update () {
		
	}
}
