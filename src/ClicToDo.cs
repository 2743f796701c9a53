/*
 * Casts a ray each frame from the center of this camera's view, up to distanceMax and filtered by
 * mask. It marks the hit Selectable as selected, clears the previous one, and calls Use on a left
 * click or Left Control.
 */
using UnityEngine;

public class ClicToDo : MonoBehaviour {

	public LayerMask mask;
	
	Selectable lastSelection;
	
	
	public float distanceMax = 10;
	
	Ray r;
	
	Vector3 centerViewPort = new Vector3(.5f,.5f,0);
	
	void Update () 
	{
		r = camera.ViewportPointToRay(centerViewPort);
				
			RaycastHit h;
			if (Physics.Raycast(r, out h,distanceMax,mask))
			{
				// Renames this object to whatever the ray hit.
				name = h.collider.gameObject.name;
				
				// Only layer 8 counts. A hit on any other layer returns before the previous
				// selection is cleared.
				if (h.collider.gameObject.layer != 8)
				return;

				Selectable s = h.collider.GetComponent<Selectable>();
				
				if(lastSelection != s && lastSelection != null)
				{
					lastSelection.selectObject = false;
				}
				
				lastSelection = s;
				
				s.selectObject = true;
				
				
				if(Input.GetMouseButtonDown(0)  || Input.GetKeyDown(KeyCode.LeftControl))
				 s.Use();
			}
						
						
			else
			{
				if(lastSelection != null)
				{
					lastSelection.selectObject = false;
				}
			}
	}
	
	void OnDrawGizmos()
	{
		Gizmos.color = Color.grey;
		Gizmos.DrawRay(r.origin,r.direction * distanceMax);
	}
	
}
