/*
 * Each frame turns this object so its forward axis points at head.
 */
using UnityEngine;

public class LookAtSlenderHead : MonoBehaviour {

	public Transform head;
	
	void Update()
	{
		transform.LookAt(head);
	}
}
