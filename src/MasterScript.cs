/*
 * Central game state shared by the other scripts. It counts collected fuses and objects, escalates
 * the pursuer as objects are gathered, switches music and help prompts, and handles trapping,
 * winning and death. Awake stores each increasable event's starting RandomRange so that
 * DifficultyLevel can rescale from that base, while EventPassed compounds the current values.
 * After Die, Update runs two countdowns: the first silences the player's audio, fades the screen
 * and plays a sound, and the second reloads the level.
 */
using UnityEngine;
using System.Collections.Generic;

public class MasterScript : MonoBehaviour 
{

	public bool SlenderExist;
	private bool craquer;
	private bool isDead;

	public float delayToDie = 2;
	public float delayCraquement = 1;

	public Material wall;
	public PlayerControl control;
	public BordsNoirs bords;

	[System.NonSerialized]
	public int fusibles;
	[System.NonSerialized]
	public int minFusibles = 3;
	public int objects;
	public int minObjects = 4;
	public SlenderOverlap slenderOverlap;

	public List<EventSlender> slenders;
	private List<float> slenderRandomSave;
	public float EventFactorAfterGetObject = 1.2f;

	public GameObject bugSlender;
	public LookAtSlenderHead look;

	public NavMeshAgent SlenderAgent;
	public SlenderFollower follower;
	public Transform SlenderTransform;
	public Transform SlenderAgentTransform;
	public Transform playerTransform;
	public Transform[] teleportations;
	public float minDistanceToTeleport = 10f;

	public MusicMaster music;
	public Help helpObject1;
	public Help helpObject2;
	public Help helpObject3;
	public Help winHelp;
	public float trapedVolume = 0.5f;

	public GameObject[] clothe1;
	public GameObject[] clothe2;
	public GameObject[] clothe3;
	public GameObject[] clothe4;

	public BeTheSlender become;
	public FadeOnGuiTexture fade;
	public AudioSource nuqueSound;
	public GameObject weakSlender;

	public List<GameObject> eventChats;

	void Awake () 
	{
		Screen.lockCursor = true;
		// Puts the scene into the untrapped state before anything else runs.
		EverythingIsOk();

		EventSlender[] slendersFind = FindObjectsOfType(typeof(EventSlender)) as EventSlender[];
		slenderRandomSave = new List<float>();

		// Each kept event is appended to both lists in step, and DifficultyLevel pairs the two
		// lists by index.
		foreach(EventSlender slend in slendersFind)
		{
			if(slend.increasableEvent)
			{
				slenders.Add(slend);
				slenderRandomSave.Add(slend.RandomRange);
			}
		}
	}

	// Update is called once per frame
	void Update () 
	{
		// Escape reloads the current level at any time, whether the player is dead or not.
		if(Input.GetKeyDown(KeyCode.Escape))
			Application.LoadLevel(Application.loadedLevel);

		// Everything below runs only after Die has set isDead.
		if(!isDead) return;

		delayToDie -= Time.deltaTime;
		delayCraquement -= Time.deltaTime;

		// With the default values of 1 and 2 seconds, the neck sound plays about one second after
		// death and the reload comes one second later. The craquer flag keeps this block to a
		// single run.
		if(delayCraquement<0 && !craquer)
		{
			control.audio.volume = 0;
			fade.alphaTarget = 0.5f;
			nuqueSound.Play();
			craquer=true;
		}

		if(delayToDie<0)
			Application.LoadLevel(Application.loadedLevel);
	}

	/// <summary>
	/// Activates one random entry of eventChats, and does nothing when the list is empty.
	/// </summary>
	public void NextCat()
	{
		if(eventChats.Count==0)
			return;
		eventChats[Random.Range(0,eventChats.Count)].SetActive(true);
	}

	public void NextCat(GameObject g)
	{
		// Removing g first means it cannot be picked again; a random remaining entry is then
		// activated.
		eventChats.Remove(g);
		
		if(eventChats.Count==0)
			return;

		eventChats[Random.Range(0,eventChats.Count)].SetActive(true);
	}

	/// <summary>
	/// Moves the agent to the teleport point closest to the player. On equal distances the earlier
	/// point wins, because only a strictly smaller distance replaces the current pick; for example,
	/// points at 5 and 12 units choose the first.
	/// </summary>
	void TeleportSlenderBiatch()
	{
		if(teleportations.Length==0)
		{
			Debug.LogWarning("pas de teleportation");
			return;
		}

		Vector3 vec = playerTransform.position;
		float minDist = Mathf.Infinity;

		foreach(Transform v in teleportations)
		{
			float dist = Vector3.Distance(v.position,playerTransform.position);
			if( dist < minDist)
			{
				vec=v.position;
				minDist=dist;
			}
		}

		SlenderAgentTransform.position = vec;
	}

	/// <summary>
	/// Activates one random variant from each of the four clothing arrays and then starts the cat
	/// chain. Each array needs at least one element for the indexing to succeed.
	/// </summary>
	public void BeginGame()
	{
		clothe1[Random.Range(0,clothe1.Length)].SetActive(true);
		clothe2[Random.Range(0,clothe2.Length)].SetActive(true);
		clothe3[Random.Range(0,clothe3.Length)].SetActive(true);
		clothe4[Random.Range(0,clothe4.Length)].SetActive(true);

		NextCat();
	}

	public void Die()
	{
		look.enabled = true;
		control.enabled = false;
		print("Game over");

		// Setting isDead starts the two countdowns in Update.
		isDead = true;
	}

	/// <summary>
	/// Trapped and EverythingIsOk set opposite values on the wall material, the borders and
	/// SlenderExist.
	/// </summary>
	public void Trapped()
	{
		bugSlender.SetActive(true);
		control.audio.volume = trapedVolume;
		wall.SetFloat("_RangeTex1",0);
		wall.SetFloat("_RangeTex2",1);
		bords.norm = 1;
		SlenderExist=true;

	}	

	public void EverythingIsOk()
	{
		bugSlender.SetActive(false);
		// Also clears any movement influence applied to the player.
		control.SetInfluence(Vector3.zero);
		control.audio.volume = 0;
		wall.SetFloat("_RangeTex1",1);
		wall.SetFloat("_RangeTex2",0);
		bords.norm = 0;
		SlenderExist=false;
	}

	/// <summary>
	/// Multiplies each event's current RandomRange, so the effect compounds: with a factor of 1.2,
	/// two objects give 1.44 times the starting value.
	/// </summary>
	public void EventPassed()
	{
		foreach(EventSlender slender in slenders)
		{
			slender.RandomRange*=EventFactorAfterGetObject;
		}
	}

	/// <summary>
	/// Each object makes the agent 1.5 times faster and halves the follower delay. Objects one to
	/// three each switch the music track and enable a help prompt. Reaching minObjects (4 by
	/// default) places the agent at the given position and wins.
	/// </summary>
	public void GetObject(Vector3 weakSlenderPos)
	{
		objects++;
		EventPassed();

		SlenderAgent.speed *=1.5f;
		follower.follow.delay*=0.5f;
		if(objects==1)
		{
			music.PlayTrack3();
			helpObject1.enabled=true;
		}
		if(objects==2)
		{
			music.PlayTrack4();
			helpObject2.enabled=true;
		}
		if(objects==3)
		{
			music.PlayTrack5();
			helpObject3.enabled=true;
		}
		if(objects>=minObjects)
		{
			SlenderAgentTransform.position = weakSlenderPos;
			Win();
		}
	}

	/// <summary>
	/// Restores the calm state and track 1, hides both pursuer objects, and spawns the weak version
	/// where the agent last stood.
	/// </summary>
	void Win()
	{
		music.PlayTrack1();

		EverythingIsOk();
		SlenderAgentTransform.gameObject.SetActive(false);
		SlenderTransform.gameObject.SetActive(false);
		winHelp.enabled = true;
		become.enabled = true;

		weakSlender.transform.position = SlenderAgentTransform.position;
		weakSlender.SetActive(true);
	}

	/// <summary>
	/// The distance is measured from the agent, but SlenderTransform is what moves. The move
	/// happens only when the agent is farther than minDistanceToTeleport (10 by default) from the
	/// player.
	/// </summary>
	public void TeleportSlender(Vector3 p)
	{
		float dist = Vector3.Distance(playerTransform.position, SlenderAgentTransform.position);

		if(dist>minDistanceToTeleport)
		{
			SlenderTransform.position=p;
		}
	}

	/// <summary>
	/// Each fuse also tells the overlap object to change its behaviour.
	/// </summary>
	public void GetFusible()
	{
		fusibles++;
		slenderOverlap.ChangeBehaviour();
	}

	/// <summary>
	/// Rescales from the saved starting values rather than the current ones, so repeated calls do
	/// not compound; a factor of 2 turns a base of 3 into 6.
	/// </summary>
	public void DifficultyLevel(float _factor)
	{
		for(int i =0 ; i<slenders.Count ; ++i)
		{
			slenders[i].RandomRange = slenderRandomSave[i]*_factor;
		}
	}
}
