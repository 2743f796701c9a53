/*
 * Fades every listed GUIText and GUITexture from transparent toward opaque white. Once delay
 * seconds have passed, it loads nextScene.
 */
using UnityEngine;

public class CasqueScene : MonoBehaviour {


	public GUIText[] texts;
	
	public GUITexture[] textures;
	public string nextScene;
	
	public float lerpSpeed = .5f;
	public float delay = 5;
	
	Color c = new Color(1,1,1,0);

	void Update () {
		
		// c starts at alpha 0 and closes part of the gap each frame, so it never lands exactly on
		// white.
		c = Color.Lerp(c,Color.white,Time.deltaTime * lerpSpeed);
		
		
		foreach (GUIText t in texts)
		{
			t.color = c;
		}
		
		foreach (GUITexture t in textures)
		{
			t.color = c;
		}
		
		delay -= Time.deltaTime;
		if (delay > 0)
		{
			return;
		}
		
		
		Application.LoadLevel(nextScene);		
		
		
	}
}
