/*
 * Animates a TV screen by cycling through the texture set chosen by tvEnum. Each frame goes onto
 * this material and onto the projector's _ShadowTex, and the audio restarts whenever it stops.
 * When quitting is set, it shows the quit set while ramping the volume and the material's _Lerp up
 * to 1, then quits the application. ShutDown turns off the projector, its light, the sound and
 * this component.
 */
using UnityEngine;

public class EcranTV : MonoBehaviour {

	public Projector proj;
	
	public Texture[] beginNoise;
	public AudioClip	 beginSound;
	public float beginSpeed = 10;
	
	
	public Texture[] howNoise;
	public AudioClip	 howSound;
	public float howSpeed = 10;
	
	
	public Texture[] quitNoise;
	public AudioClip	 quitSound;
	public float quitSpeed = 10;
	
	float lerpValue = 0;
	public float lerpSpeed = 1;
	
	public float maxLerpToLeave = 3;
	
	public MainScreen.MainScreenEnum tvEnum;
	
	public bool quitting;

	void Update () 
	{
		if(quitting)
		{
			SelectQuit();
			Quitter();
			return;
		}
		if (tvEnum == MainScreen.MainScreenEnum.begin)
		{
			SelectNoiseScreen();
		}
		
		
		else if (tvEnum == MainScreen.MainScreenEnum.howToPlayer)
		{
			SelectHowToPlay();
		}
		
		
		else if (tvEnum == MainScreen.MainScreenEnum.Quit)
		{
			SelectQuit();
		}
		
		if (!audio.isPlaying)
		audio.Play();
	}
	
	
	void SelectNoiseScreen()
	{
		if (beginSound)
		audio.clip = beginSound;
		
		// The frame index is time times speed, wrapped by the array length. At beginSpeed 10 with
		// 4 textures, Time.time 1.25 gives 12.5 % 4 = 0.5, so index 0.
		Texture t = beginNoise[(int)(Time.time * beginSpeed % beginNoise.Length)];
		renderer.material.mainTexture = t;
		proj.material.SetTexture("_ShadowTex",t);
	}	
	
	
	void SelectHowToPlay()
	{
		if (howSound)
		audio.clip = howSound;
		
		Texture t = howNoise[(int)(Time.time * howSpeed % howNoise.Length)];
		renderer.material.mainTexture = t;
		proj.material.SetTexture("_ShadowTex",t);
	}
	
	
	void SelectQuit()
	{
		if (quitSound)
		audio.clip = quitSound;
		
		Texture t = quitNoise[(int)(Time.time * quitSpeed % quitNoise.Length)];
		renderer.material.mainTexture = t;
		proj.material.SetTexture("_ShadowTex",t);
	}
	
	void Quitter()
	{
		
		lerpValue += Time.deltaTime * lerpSpeed;
		
		// Volume and _Lerp cap at 1 while lerpValue keeps growing. With lerpSpeed 1 and
		// maxLerpToLeave 3, the quit comes about 3 seconds after quitting is set, 2 seconds after
		// full volume.
		float value = Mathf.Min(1f, lerpValue);
		
		audio.volume = value;
		renderer.material.SetFloat("_Lerp",value);
		
		if (lerpValue > maxLerpToLeave)
		{
			Debug.Log("Quitter");
			Application.Quit();
		}
	}
	
	public void ShutDown()
	{
		proj.enabled = false;
		proj.light.enabled = false;
		audio.Stop();
		renderer.material.mainTexture = null;
		enabled = false;
	}
}
