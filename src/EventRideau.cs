/*
 * Resolves the curtain scene. The creature branch shows the shower figure. The safe branch starts
 * the game, shows help, plays track 2, enables the follower and the duck with its sound, and stops
 * the particles. Both enable shut.
 */
using UnityEngine;

public class EventRideau : EventSlender {

	public GameObject SlenderManDouche;
	public GameObject Canard;
	public GameObject realSlender;
	public AudioClip sonCanard;
	public ShutDownVolume shut;
	public SlenderFollower follower;
	public MusicMaster music;
	
	public GameObject SlenderClothes;

	public Help help;	
	
	public ParticleEmitter emit;
	
	protected override void SlenderAction ()
	{
		SlenderManDouche.SetActive(true);
		
		shut.enabled = true;
	}
	
	protected override void SafeAction ()
	{
		master.BeginGame();
		
		help.enabled = true;
		
		SlenderClothes.SetActive(false);
		
		music.PlayTrack2();
		
		follower.enabled = true;
		realSlender.SetActive(true);
		Canard.SetActive(true);
		audio.PlayOneShot(sonCanard);
		
		shut.enabled = true; 
		
		emit.emit = false;
	}
}
