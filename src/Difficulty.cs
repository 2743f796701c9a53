/*
 * Keeps a difficulty level from 0 to 2 in PlayerPrefs under SIIMH_difficulty and loads it at
 * Awake. IncDifficulty and DecDifficulty step the level and stop at the ends. Each level sets this
 * guiText, the player's running and the value passed to MasterScript.
 */
using UnityEngine;

public class Difficulty : MonoBehaviour {

	
	public string textEasy;
	public string textHard;
	public string textHarder;
	
	public PlayerControl controler;


	MasterScript master;
	
	int difficultyLevel = 0;
	
	
	void Awake()
	{
		master = FindObjectOfType(typeof(MasterScript)) as MasterScript;
		
		if (!PlayerPrefs.HasKey("SIIMH_difficulty"))
		{
			PlayerPrefs.SetInt("SIIMH_difficulty", 0);
		}
		
		SetDifficulty(PlayerPrefs.GetInt("SIIMH_difficulty"));
	}
	
	public void IncDifficulty()
	{
		if (difficultyLevel == 0)
		{
			SetDifficulty(1);
		}
		
		else if (difficultyLevel == 1)
		{
			SetDifficulty(2);
		}
	}
	
	public void DecDifficulty()
	{
		if (difficultyLevel == 1)
		{
			SetDifficulty(0);
		}
		
		else if (difficultyLevel == 2)
		{
			SetDifficulty(1);
		}
	}
	
	void SetDifficulty(int i)
	{
		if (i == 0)
		{
			guiText.text = textEasy;
			
			controler.canRun = true;
			// Levels 0 and 1 both pass 1 to DifficultyLevel and differ only in canRun.
			master.DifficultyLevel(1);
		}
		
		if (i == 1) 
		{
			guiText.text = textHard;
			controler.canRun = false;
			master.DifficultyLevel(1);
		}
		
		if (i == 2)
		{
			guiText.text = textHarder;
			controler.canRun = false;
			master.DifficultyLevel(2);
		}
		
		// A value outside 0–2 skips every branch but is still stored and kept as the level.
		PlayerPrefs.SetInt("SIIMH_difficulty", i);
		
		difficultyLevel = i;
	}
}
