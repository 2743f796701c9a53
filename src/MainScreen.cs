/*
 * Drives the title menu each frame. It reads edge-triggered axis input to move a highlight through
 * three entries that wrap around, and to raise or lower difficulty on the first entry. Confirming
 * an entry does one of three things: it starts play, it switches to the how-to screen, or it hands
 * quitting to the TV. Starting play hides the menu objects, starts the player animation, dims the
 * TV, enables help and the SlenderMan object, and disables this script. While mainMenu is false,
 * only the how-to screen runs, and it waits for a confirm key to return.
 */
using UnityEngine;

public class MainScreen : MonoBehaviour {

	public enum MainScreenEnum
	{
		begin = 0,
		howToPlayer,
		Quit
	}

	public MainScreenEnum bouton;

	public AudioClip confirmSound;

	public EcranTV tv;

	public GUIText guiBegin;
	public GUIText guiHow;
	public GUIText guiQuit;
	public GUIText guiBack;

	public Color selectColor = Color.red;
	public Color unselectColor = Color.white;

	public GameObject MainMenuGameObject;
	public GameObject HowToGameObject;

	public GameObject TitleGameObject;

	public Animation playerAnimation;
	public Help help;
	public Light homeLight;

	public GameObject SlenderMan;

	/// <summary>
	/// True while the axis is held away from zero. A step fires only on the frame the axis leaves
	/// zero, so holding a direction moves the highlight once.
	/// </summary>
	private bool inputVertical;
	private bool inputHorizontal;

	private bool mainMenu = true;

	public Difficulty difficulty;

	// Update is called once per frame
	void Update () 
	{
		if(mainMenu)
			SelectScreen();
		else
			HowToScreen();
	}

	void SelectScreen()
	{
		// All three entries are reset every frame, and the switch below recolors only the current
		// one.
		guiBegin.color = unselectColor;
		guiHow.color = unselectColor;
		guiQuit.color = unselectColor;

		bool verticalUp = false;
		bool verticalDown = false;

		bool enter = false;
		bool easier = false;
		bool harder = false;

		if( Input.GetAxisRaw("Horizontal") > 0 )
		{
			if(!inputHorizontal)	
				harder = true;
		}
		if( Input.GetAxisRaw("Horizontal") < 0 )
		{
			if(!inputHorizontal)	
				easier = true;
		}
		if( Input.GetAxisRaw("Vertical") > 0 )
		{
			if(!inputVertical)	
				verticalUp = true;
		}

		if( Input.GetAxisRaw("Vertical") < 0 )
		{
			if(!inputVertical)	
				verticalDown = true;
		}

		// The navigation sound plays on any step unless it is already playing, so rapid steps do
		// not restart it.
		if(verticalUp || verticalDown || easier || harder)
		{
			if(!audio.isPlaying)
				audio.Play();
		}
		if( Input.GetAxisRaw("Vertical") == 0 )
		{
			inputVertical = false;
		}
		else
		{
			inputVertical = true;
		}

		if( Input.GetAxisRaw("Horizontal") == 0 )
		{
			inputHorizontal = false;
		}
		else
		{
			inputHorizontal = true;
		}


		// Left Control, Space or Return counts as confirm, and only on the key's first frame.
		if(	Input.GetKeyDown(KeyCode.LeftControl) 
		|| Input.GetKeyDown(KeyCode.Space) 
		|| Input.GetKeyDown(KeyCode.Return) ) 
			enter = true;

		switch (bouton)
		{
		// The else-if chain applies a single action per frame. Easier and harder win over vertical
		// moves, and vertical moves win over confirm.
		case MainScreenEnum.begin:
			guiBegin.color = selectColor;
			tv.tvEnum = MainScreenEnum.begin;

			// easier and harder change difficulty
			if(easier)
				difficulty.DecDifficulty();
			else if (harder)
				difficulty.IncDifficulty();

			else if(verticalUp)
				bouton = MainScreenEnum.Quit;

			else if(verticalDown)
				bouton = MainScreenEnum.howToPlayer;

			else if(enter)
			{
				audio.PlayOneShot(confirmSound);

				MainMenuGameObject.SetActive(false);
				HowToGameObject.SetActive(false);
				TitleGameObject.SetActive(false);

				playerAnimation.Play();
				tv.ShutDown();
				tv.renderer.material.color = new Color(0.1f,0.1f,0.1f,1);

				help.enabled = true;
				homeLight.enabled = false;

				SlenderMan.SetActive(true);

				// Disabling this component stops Update, so the menu reads no more input once play
				// has started.
				enabled = false;
			}
			break;
		case MainScreenEnum.howToPlayer:
			guiHow.color = selectColor;
			tv.tvEnum = MainScreenEnum.howToPlayer;

			if(verticalUp)
				bouton = MainScreenEnum.begin;

			else if(verticalDown)
				bouton = MainScreenEnum.Quit;

			else if(enter)
			{
				audio.PlayOneShot(confirmSound);

				// From the next frame, Update routes to HowToScreen instead of SelectScreen.
				mainMenu = false;

				MainMenuGameObject.SetActive(false);
				HowToGameObject.SetActive(true);
				TitleGameObject.SetActive(false);
			}
			break;
		case MainScreenEnum.Quit:
			guiQuit.color = selectColor;
			tv.tvEnum = MainScreenEnum.Quit;

			if(verticalUp)
				bouton = MainScreenEnum.howToPlayer;

			else if(verticalDown)
				bouton = MainScreenEnum.begin;

			else if(enter)
			{
				audio.PlayOneShot(confirmSound);

				MainMenuGameObject.SetActive(false);
				HowToGameObject.SetActive(false);
				TitleGameObject.SetActive(false);

				// This script keeps running after this point, but the menu objects stay hidden.
				tv.quitting = true;
			}
			break;

		}
	}

	void HowToScreen()
	{
		// The back entry is the only one on this screen, so it is always highlighted.
		guiBack.color = selectColor;

		if(	Input.GetKeyDown(KeyCode.LeftControl) 
		   || Input.GetKeyDown(KeyCode.Space) 
		   || Input.GetKeyDown(KeyCode.Return) ) 
		{
			mainMenu = true;

			audio.PlayOneShot(confirmSound);

			MainMenuGameObject.SetActive(true);
			HowToGameObject.SetActive(false);
			TitleGameObject.SetActive(true);
		}
	}
}
