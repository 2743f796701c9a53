/*
 * Crossfades five music sources. Each Play method zeroes all five target volumes and raises one to
 * volumeMax, and Update eases every source's actual volume toward its target each frame.
 */
using UnityEngine;

public class MusicMaster : MonoBehaviour {

	/// <summary>
	/// Update touches all five sources every frame, so each one must be assigned.
	/// </summary>
	public Audios audios = new Audios();

	[System.Serializable]
	public class Audios
	{
		public AudioSource track1;
		public AudioSource track2;
		public AudioSource track3;
		public AudioSource track4;
		public AudioSource track5;
	}

	[Range(0,1)]
	public float volumeTrack1 = 0.2f;
	[Range(0,1)]
	public float volumeTrack2 = 0.2f;
	[Range(0,1)]
	public float volumeTrack3 = 0.2f;
	[Range(0,1)]
	public float volumeTrack4 = 0.2f;
	[Range(0,1)]
	public float volumeTrack5 = 0.2f;

	[Range(0,1)]
	public float volumeMax = 0.2f;

	/// <summary>
	/// Lerp factor per second. With lerpSpeed 1 at 60 frames per second, each frame closes about
	/// 1/60 of the remaining gap, so fades slow down as they approach the target.
	/// </summary>
	public float lerpSpeed = 1f;

	void Start () {
		// Selecting track 1 at start makes the other tracks fade toward silence from whatever
		// volume their sources begin with.
		PlayTrack1();
	}

	void Update () {

		audios.track1.volume = Mathf.Lerp(audios.track1.volume, volumeTrack1, Time.deltaTime * lerpSpeed);
		audios.track2.volume = Mathf.Lerp(audios.track2.volume, volumeTrack2, Time.deltaTime * lerpSpeed);
		audios.track3.volume = Mathf.Lerp(audios.track3.volume, volumeTrack3, Time.deltaTime * lerpSpeed);
		audios.track4.volume = Mathf.Lerp(audios.track4.volume, volumeTrack4, Time.deltaTime * lerpSpeed);
		audios.track5.volume = Mathf.Lerp(audios.track5.volume, volumeTrack5, Time.deltaTime * lerpSpeed);
	}


	public void PlayTrack1()
	{
		// Clearing every target first leaves only one track audible once the fades finish.
		volumeTrack1 = volumeTrack2 = volumeTrack3 = volumeTrack4 = volumeTrack5 = 0;
		volumeTrack1 = volumeMax;
	}

	public void PlayTrack2()
	{
		volumeTrack1 = volumeTrack2 = volumeTrack3 = volumeTrack4 = volumeTrack5 = 0;
		volumeTrack2 = volumeMax;
	}

	public void PlayTrack3()
	{
		volumeTrack1 = volumeTrack2 = volumeTrack3 = volumeTrack4 = volumeTrack5 = 0;
		volumeTrack3 = volumeMax;
	}

	public void PlayTrack4()
	{
		volumeTrack1 = volumeTrack2 = volumeTrack3 = volumeTrack4 = volumeTrack5 = 0;
		volumeTrack4 = volumeMax;
	}

	public void PlayTrack5()
	{
		volumeTrack1 = volumeTrack2 = volumeTrack3 = volumeTrack4 = volumeTrack5 = 0;
		volumeTrack5 = volumeMax;
	}
}
