/*
 * Jumps the material's texture offset to a random point in the unit square every frame.
 */
using UnityEngine;

public class RandomOffsetTexture : MonoBehaviour {

	void Update()
	{
		Vector2 v = renderer.material.mainTextureOffset;
		v.x = Random.Range(0f,1f);
		v.y = Random.Range(0f,1f);
		renderer.material.mainTextureOffset = v;
	}
}
