/*
 * Holds the player's per-level counts and settings. Start loads sound and grid from LoadSave and
 * hides the chest, pickups raise the counts, and FinishLevel and LastLevel write settings and
 * progress back.
 */
using UnityEngine;

public class ChibiVars : MonoBehaviour
{
	public int sound;
	public int grid;
	public string levelName = string.Empty;
	public int gems = 1;
    public int crystals;
    public int keys;
    public int levelID;
    GameObject chest;
	
	void Start()
	{
		Variables savedGame = LoadSave.loadGame();
		
		sound = savedGame.sound;
		grid = savedGame.grid;
		
		chest = GameObject.FindGameObjectWithTag("chest");
		if (chest != null)
		{
			chest.SetActive(false);
		}
	}
	
	void Update()
	{
	}
	
	public bool OnPickupCrystal()
	{
		crystals++;
		if (chest != null)
		{
			// The chest reappears once ten crystals are held; levels without a chest skip this
			// check.
			if (crystals >= 10)
			{
				chest.SetActive(true);
			}
		}
		return true;
	}
	
	public bool OnPickupKey()
	{
		keys++;
		return true;
	}
	public bool OnPickupGem()
	{
		gems++;
		return true;
	}

	public void FinishLevel()
	{
		Variables savedGame = LoadSave.loadGame();
		int savedCrystalScore = LoadSave.loadCrystalsFromLevel(levelName);
		
		savedGame.lastLevel = levelID;
		savedGame.sound = sound;
		savedGame.grid = grid;
		
		// Keeps the best crystal score: if 7 were saved and 5 were collected, 7 is stored.
		LoadSave.saveGame(savedGame, (crystals <= savedCrystalScore) ? savedCrystalScore : crystals, levelName);
	}

	public void LastLevel()
	{
		Variables savedGame = LoadSave.loadGame();
		
		savedGame.lastLevel = levelID;
		savedGame.sound = sound;
		savedGame.grid = grid;
		
		LoadSave.saveLastLevel(savedGame);
	}

}
