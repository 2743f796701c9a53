using UnityEngine;

/// <summary>
/// Eases the GUI texture's alpha toward alphaTarget.
/// </summary>
public class FadeOnGuiTexture : MonoBehaviour {

	public float alphaTarget;
	public float lerpSpeed = 1;
	
	void Update()
	{
		Color c = guiTexture.color;
		c.a = Mathf.Lerp(c.a, alphaTarget, Time.deltaTime * lerpSpeed);
		guiTexture.color = c;
	}
}
