/*
 * Eases this GUITexture's alpha toward its starting alpha plus norm, so changing norm moves the
 * target alpha.
 */
using UnityEngine;

public class BordsNoirs : MonoBehaviour {


	public float norm;
	private float offset;
	public float colorSpeed = 1;
	// Use this for initialization
	void Awake () {
		offset = guiTexture.color.a;
	}
	
	void Update () {
		
		Color c = guiTexture.color;
		c.a = offset+norm;
		
		guiTexture.color = Color.Lerp(guiTexture.color,c,Time.deltaTime * colorSpeed);
	
		
	}
}
