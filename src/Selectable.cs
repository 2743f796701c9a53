/*
 * Each frame, this sets a highlight value on the renderer's material from the selectObject flag,
 * and subclasses can change the highlight and what use does.
 */
using UnityEngine;

public class Selectable : MonoBehaviour {
    public Renderer rend;
    protected bool unselectable;
    public bool selectObject;
    void Update() {
        if (selectObject) {
            Select();
        }
        else {
            Unselect();
        }
        // Cleared every frame, so a caller must set selectObject again each frame to keep the
        // highlight on.
        selectObject = false;
    }
    protected virtual void Select() {
        rend.material.SetFloat("_Selection", 1);
    }
    protected virtual void Unselect() {
        rend.material.SetFloat("_Selection", 0);
    }
    public virtual void Use() {
        unselectable = true;
    }
}
