/*
 * One face of a door: using it hands this side's open and close clips to the shared door, and may
 * fire a random event first.
 */
using UnityEngine;

public class SideDoor : Selectable {
    public   Porte          porte;
    public   AnimationClip  animOpen;
    public   AnimationClip  animClose;
    public   SideDoor       otherSide;
    public   GameObject     SlenderObject;
    public   EventPorte     eventPorte;
    public   bool           SlenderIsBehind;
    public   override void Use() {
        if (SlenderIsBehind) return;
        base.Use();
        // The random event fires only while the door is closed, and gets this side's SlenderObject
        // before it runs.
        if (!porte.isOpen) {
            eventPorte.SlenderObject = SlenderObject;
            eventPorte.DoRandom();
        }
        porte.OpenDoor(animOpen, animClose);
        unselectable = false;
    }
    protected override void Select() {
        rend.material.SetFloat("_Selection", 1);
        // Disabling the other side stops its Update, whose Unselect would otherwise turn this side
        // back on.
        otherSide.enabled = false;
    }
    protected override void Unselect() {
        rend.material.SetFloat("_Selection", 0);
        otherSide.enabled = true;
    }
}
