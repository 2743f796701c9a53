/*
 * Waits delay1 seconds, then plays every animation in anims and audioS, then waits delay2 more
 * seconds and loads nextScene. Update picks which countdown runs from alineaireEnum.
 */
using UnityEngine;

public class Alineaire_intro : MonoBehaviour {

	public enum AlineaireEtape
	{
		firstWait,
		secondWait
	}
	
	public Animation[] anims;
	public AudioSource audioS;
	public string nextScene;


	public AlineaireEtape alineaireEnum;
	public float delay1 = 1f;
	public float delay2 = 5f;
	
	void PlayIntro()
	{
		foreach (Animation a in anims) {
			a.Play();
		}
		audioS.Play();
	}

	void Update()
	{
		if(alineaireEnum == AlineaireEtape.firstWait)
		{
			CountOne();
		}
		
		else if (alineaireEnum == AlineaireEtape.secondWait)
		{
			CountTwo();
		}
	}
	
	
	
	void CountOne()
	{
		delay1 -= Time.deltaTime;
		if (delay1 <= 0)
		{	

			// The state is switched before PlayIntro so the animations and sound start exactly
			// once.
			alineaireEnum = AlineaireEtape.secondWait;
			PlayIntro();
		}
	}
	
	
	void CountTwo()
	{
		delay2 -= Time.deltaTime;
		// With the defaults the load comes about 6 seconds after start (1 + 5). While nextScene is
		// empty this branch never runs.
		if (delay2 <= 0 && nextScene != string.Empty)
		{
			Application.LoadLevel(nextScene);
		}
	}
}
