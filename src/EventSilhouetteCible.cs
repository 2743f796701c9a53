/*
 * Tells the silhouette event whether this object is currently on screen.
 */
using UnityEngine;

public class EventSilhouetteCible : MonoBehaviour {


	public EventSilhouette silhouette;
	
	void OnBecameVisible()
	{
		silhouette.seeInTheRightDirection = true;
	}
	
	void OnBecameInvisible()
	{
		silhouette.seeInTheRightDirection = false;
	}
	
	
	
}
