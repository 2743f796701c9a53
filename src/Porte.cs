/*
 * Door toggled by animation clips that callers supply. Requests are ignored while doorState is
 * moving, and doorState changes only through the public SetDoorState.
 */
using UnityEngine;

public class Porte : MonoBehaviour {

	public enum DoorState
	{
		close,
		moving,
		open
	}

	public bool isOpen;
	public AudioClip closeSound;
	private bool SlenderClosedIt;

	public DoorState doorState = DoorState.close;

	public void CloseDoor()
	{
		// CloseDoor needs the two-clip OpenDoor to have run first, since clipToClose is set only
		// there.
		if(doorState == DoorState.open)
		{
			animation.Play(clipToClose.name);
			isOpen=false;
		}
	}

	private AnimationClip clipToClose;
	public void OpenDoor(AnimationClip _animOpen,AnimationClip _animClose)
	{
		if(doorState == DoorState.moving)
			return;

		clipToClose=_animClose;

		if(isOpen)
		{
			animation.Play(_animClose.name);
			isOpen=false;
		}
		else
		{
			
			animation.Play(_animOpen.name);
			isOpen=true;
			audio.Play();
		}
	}
	
	/// <summary>
	/// This overload does not set clipToClose, so CloseDoor relies on an earlier untagged call.
	/// </summary>
	public void OpenDoor(AnimationClip _animOpen,AnimationClip _animClose,string _tag)
	{
		if(doorState == DoorState.moving)
			return;

		if(isOpen)
		{
			// Only the pursuer closes an open door here; it stays shut to him until the player opens it.
			if(_tag=="Slender")
			{
				SlenderClosedIt = true;
				animation.Play(_animClose.name);
				isOpen=false;
			}
		}
		else
		{
			// Tags other than Player and Slender can open a closed door unless the pursuer shut
			// it, but they cannot close an open one.
			if(_tag=="Player")
				SlenderClosedIt = false;

			if(SlenderClosedIt)
				return;

			isOpen=true;
			animation.Play(_animOpen.name);
			audio.Play();
		}
	}

	public void SetDoorState(DoorState _d)
	{
		doorState=_d;
	}

	public  void CloseDoorSound()
	{
		audio.PlayOneShot(closeSound);
	}
}
