/*
 * Declares a public EndSlender method whose body is empty.
 */
using UnityEngine;

public class Event_Chat_MainsSlender : MonoBehaviour {

	public void EndSlender()
	{
		
	}
}
