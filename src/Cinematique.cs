/*
 * Plays the closing cutscene when enabled. It restores the fog color saved at Awake, sets ambient
 * light, plays this object's animation, and turns on its camera, its listener and the new
 * creature. The public State methods move the creature to a marker and re-enable bug, while State0
 * and Final drive the fade.
 */
using UnityEngine;

public class Cinematique : MonoBehaviour {
	
	public flashBug bug;
	public Renderer pattes;
	public Transform newSlender;
	public Transform pos2;
	public Transform pos3;
	public Transform pos4;
	public Transform pos5;
	public Transform door;
	public Vector3 doorRotation1;
	public Vector3 doorRotation2;
	public FadeOnGuiTexture fade; 
	public Color ambientLight;
	
	Color FogColor;
	
	public AudioListener listen;

	void Awake()
	{
		// Captured at load, before scripts such as BeTheSlender ease the fog each frame, so
		// OnEnable can put the original color back.
		FogColor = RenderSettings.fogColor;
	}

	void OnEnable()
	{
		RenderSettings.fogColor = FogColor;
		RenderSettings.ambientLight = ambientLight;
		
		animation.Play();
		
		listen.enabled = true;
		camera.enabled = true;
		
		newSlender.gameObject.SetActive(true);
	}
	

	public void State0()
	{
		fade.enabled = true;
		fade.alphaTarget = 0;
	}
	
	public void State1()
	{
		bug.enabled = true;
		pattes.renderer.enabled = true;
		newSlender.position = pos2.position;
		newSlender.rotation = pos2.rotation;
	}
	
	
	public void State2()
	{
		bug.enabled = true;
		newSlender.position = pos3.position;
		newSlender.rotation = pos3.rotation;
	}
	
	public void State3()
	{
		bug.enabled = true;
		newSlender.position = pos4.position;
		newSlender.rotation = pos4.rotation;
		door.rotation = Quaternion.Euler(doorRotation1);
	}
	
	public void State4()
	{
		bug.enabled = true;
		newSlender.position = pos5.position;
		newSlender.rotation = pos5.rotation;
		door.rotation = Quaternion.Euler(doorRotation2);
	}
	
	public void Final()
	{
		fade.enabled = true;
		fade.alphaTarget = .5f;
	}
	
	public void Restart()
	{
		// Reloading the current level index resets the whole scene.
		Application.LoadLevel(Application.loadedLevel);
	}
}
