/*
 * Turns the player into the creature's view when enabled. It blocks every EventSlender found at
 * Awake, plays this object's sound, speeds up movement and swaps in the running clip. Each frame
 * it then eases the camera position, both lights, the fog color and the field of view toward their
 * targets.
 */
using UnityEngine;

public class BeTheSlender : MonoBehaviour {


	public Transform newHeadPosition;
	public Shader SlenderShader;
	public Light torche;
	public Light slenderLight;
	public AudioSource walkSource;
	public AudioClip runSound;
	public PlayerControl control;
	public EventSlender[] events; 
	public float lerpSpeed = 0.5f;
	public Color FogColor = Color.gray;
	public float newFieldOfView = 90;
	public float runSpeed = 2;
	
	void Awake()
	{
		events = FindObjectsOfType(typeof(EventSlender)) as EventSlender[];
	}
	
	void OnEnable () 
	{
		foreach (EventSlender e in events) {
			e.canStartEvent = false;
		}
		
		audio.Play();
		
		control.ForwardSpeed *= runSpeed;
		control.sideWalkSpeed *= runSpeed;
		
		walkSource.clip = runSound;
	}
	
	// Update is called once per frame
	void Update () {
		
		// Lerping by deltaTime * lerpSpeed closes a share of the remaining gap each frame. At 60
		// fps and 0.5 that share is about 0.8%, so values approach their targets with no fixed end
		// time.
		transform.position = Vector3.Lerp(transform.position,newHeadPosition.position,Time.deltaTime * lerpSpeed);
		torche.intensity = Mathf.Lerp(torche.intensity,0,Time.deltaTime * lerpSpeed);
		slenderLight.intensity = Mathf.Lerp(slenderLight.intensity,1,Time.deltaTime * lerpSpeed);
		RenderSettings.fogColor = Color.Lerp(RenderSettings.fogColor, FogColor,Time.deltaTime * lerpSpeed);
		camera.fieldOfView = Mathf.Lerp(camera.fieldOfView, newFieldOfView, Time.deltaTime * lerpSpeed);
		
	}
}
