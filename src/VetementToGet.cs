/*
 * Using this item reports it to the scene's MasterScript with a teleport position, spawns a sound
 * here, then hides the item.
 */
using UnityEngine;

public class VetementToGet : Selectable {
    private MasterScript    master;
    public  GameObject      sound;
    public  Transform       weakSlenderTeleport;
    private void Awake() {
        // If the scene has no MasterScript, this is null and Use will throw.
        master = FindObjectOfType(typeof(MasterScript)) as MasterScript;
    }
    public   override void Use() {
        base.Use();
        master.GetObject(weakSlenderTeleport.position);
        Instantiate(sound, transform.position, Quaternion.identity);
        gameObject.SetActive(false);
    }
}
