/*
 * Turns off this object's light as soon as it awakes.
 */
using UnityEngine;

public class ShutOffLight : MonoBehaviour {
    void Awake() {
        light.enabled = false;
    }
}
