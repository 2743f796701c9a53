using UnityEngine;

/// <summary>
/// EndSlender does nothing.
/// </summary>
public class Event_Chat_MainsSlender : MonoBehaviour {

	public void EndSlender()
	{
		
	}
}
