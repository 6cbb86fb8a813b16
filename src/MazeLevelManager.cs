/*
 * Shows a selection button for each of seven levels that PlayerPrefs marks as unlocked, and
 * activates the chosen level's object. The level buttons set the static LevelNo and IsPressed.
 * Update then enables that level's object, disables the others, and clears IsPressed once the
 * chosen level is unlocked. Start unlocks level 0 and sets IsPressed only when MazeCounter is not
 * 1.
 */
using UnityEngine;

public class MazeLevelManager : MonoBehaviour 
{
	public GameObject[] LevelButton,LevelButtonShadow,LevelObject;
	public GameObject SelectLevel;
	public static int LevelNo;
	public static bool IsPressed;
	void Awake()
	{
		// Unlock keys run from LevelNo_0 to LevelNo_6, and a value of 1 means unlocked. All three
		// arrays need at least seven entries.
		for(int i = 0; i < 7; i++)
		{
			if(PlayerPrefs.GetInt("LevelNo_"+i) == 1)
			{
				LevelButton[i].SetActive(true);
				LevelButtonShadow[i].SetActive(true);
			}
			else
			{
				LevelButton[i].SetActive(false);
				LevelButtonShadow[i].SetActive(false);
			}
		}
	}
	void Start () 
	{
		PlayerPrefs.SetInt("LevelNo_0",1);
		if(MainMenuManager.MazeCounter == 1)
		{
			IsPressed = false;
		}
		else
		{
			IsPressed = true;
		}
	}
	
	void Update () 
	{
		for(int i = 0; i < 7; i++)
		{
			if(PlayerPrefs.GetInt("LevelNo_"+i) == 1)
			{
				LevelButton[i].SetActive(true);
				LevelButtonShadow[i].SetActive(true);
			}
			else
			{
				LevelButton[i].SetActive(false);
				LevelButtonShadow[i].SetActive(false);
			}
		}
		if(IsPressed == true)
		{
			for(int i = 0; i < 7; i++)
			{
				if(LevelNo == i)
				{
					if(PlayerPrefs.GetInt("LevelNo_"+i) == 1)
					{
						IsPressed = false;
						LevelObject[i].SetActive(true);					
					}
				}
				else
				{
					LevelObject[i].SetActive(false);
				}
			}
		}
	}
	public void Level_0()
	{
		LevelNo = 0;
		IsPressed = true;
		SelectLevel.SetActive(false);
	}
	public void Level_1()
	{
		LevelNo = 1;
		IsPressed = true;
		SelectLevel.SetActive(false);
	}
	public void Level_2()
	{
		LevelNo = 2;
		IsPressed = true;
		SelectLevel.SetActive(false);
	}
	public void Level_3()
	{
		LevelNo = 3;
		IsPressed = true;
		SelectLevel.SetActive(false);
	}
	public void Level_4()
	{
		LevelNo = 4;
		IsPressed = true;
		SelectLevel.SetActive(false);
	}
	public void Level_5()
	{
		LevelNo = 5;
		IsPressed = true;
		SelectLevel.SetActive(false);
	}
	public void Level_6()
	{
		LevelNo = 6;
		IsPressed = true;
		SelectLevel.SetActive(false);
	}
}
