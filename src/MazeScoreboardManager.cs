/*
 * Decides the round's winner when a ball reaches the hole, unlocks the next level on a win, and
 * shows the scoreboard one second later. Each LateUpdate reads the static sink flags that
 * MazeHoleManager sets. A sink is scored by comparing yellow balls, coins and diamonds; each
 * comparison gives the player a point only when the player is strictly ahead, so a tie gives the
 * point to the computer. Time values are displayed but not compared.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
public class MazeScoreboardManager : MonoBehaviour 
{
	public GameObject Scoreboard,Winner,Looser,Retry,NextLevel;
	public Text playerTime,computerTime,playerCoin,computerCoin,playerDimond,computerDimond,playerYellowBall,computerYellowBall;
	/// <summary>
	/// Time values are whole seconds counted by the hole's timers. The diamond counts come from
	/// MazeDimondManager. NEXT_LEVEL resets all of these values.
	/// </summary>
	public float playerTimeValue,computerTimeValue;
	public int playerCoinValue,computerCoinValue,playerDimondValue,computerDimondValue,playerYellowBallValue,computerYellowBallValue;
	MazeHoleManager MHM;
	public int playerWinCounter,computerWinCounter;
	/// <summary>
	/// The static check flags keep their values across scene reloads. MazeHoleManager clears
	/// winCheck and the sinking side's flag on each sink, and that is what allows the sink to be
	/// scored.
	/// </summary>
	public static bool winCheck,PlayerWinCheck,ComputerWinCheck;
	public GameObject WiningSound;
	void Start()
	{
		MHM = FindObjectOfType<MazeHoleManager>();
		playerTimeValue = computerTimeValue = 0;
		playerCoinValue = computerCoinValue = playerDimondValue = computerDimondValue = 0;
	}
	void LateUpdate()
	{
		// A round is scored once: until NEXT_LEVEL or a reload clears the win counters, a later
		// sink only has its flag cleared.
		if(playerWinCounter + computerWinCounter > 0)
		{
			MazeHoleManager.player = MazeHoleManager.computer = false;
			return;
		}
		if(MazeHoleManager.player == true && PlayerWinCheck == false)
		{
			PlayerWinCheck = true;
			// The static flag is cleared at once, so a frame where both are true is handled by one
			// branch.
			MazeHoleManager.player = false;
			// There are three criteria, so the two counters add up to 3 and a win needs at least
			// two points. For example, yellow 2–1, coins 5–5 and diamonds 1–0 give the player 2
			// and the computer 1, and the player wins even though coins were tied.
			if(playerYellowBallValue > computerYellowBallValue)
			{
				playerWinCounter++;
			}
			else
			{
				computerWinCounter++;
			}
			if(playerCoinValue > computerCoinValue)
			{
				playerWinCounter++;
			}
			else
			{
				computerWinCounter++;
			}
			if(playerDimondValue > computerDimondValue)
			{
				playerWinCounter++;
			}
			else
			{
				computerWinCounter++;
			}
			if(playerWinCounter > computerWinCounter)
			{
				Winner.SetActive(true);
				Retry.SetActive(false);
				NextLevel.SetActive(true);
                // Unlocks the next level by writing its key. MazeLevelManager reads that key in
                // its next Update.
                if(MazeLevelManager.LevelNo < 7)
				    PlayerPrefs.SetInt("LevelNo_"+(MazeLevelManager.LevelNo+1),1);
				GameObject WinObject = Instantiate(WiningSound, transform.position, transform.rotation);
				Destroy(WinObject, 5f);
			}
			else
			{
				Looser.SetActive(true);
				Retry.SetActive(true);
				NextLevel.SetActive(false);
			}
			StartCoroutine(ScoreboardActive(1));
		}
		else if(MazeHoleManager.computer == true && ComputerWinCheck == false)
		{
			ComputerWinCheck = true;
			MazeHoleManager.computer = false;
			if(playerYellowBallValue > computerYellowBallValue)
			{
				playerWinCounter++;
			}
			else
			{
				computerWinCounter++;
			}
			if(playerCoinValue > computerCoinValue)
			{
				playerWinCounter++;
			}
			else
			{
				computerWinCounter++;
			}
			if(playerDimondValue > computerDimondValue)
			{
				playerWinCounter++;
			}
			else
			{
				computerWinCounter++;
			}
			if(playerWinCounter > computerWinCounter)
			{
				Winner.SetActive(true);
				Retry.SetActive(false);
				NextLevel.SetActive(true);
                if (MazeLevelManager.LevelNo < 7)
                    PlayerPrefs.SetInt("LevelNo_" + (MazeLevelManager.LevelNo + 1), 1);
				GameObject WinObject = Instantiate(WiningSound, transform.position, transform.rotation);
				Destroy(WinObject, 5f);
			}
			else
			{
				Looser.SetActive(true);
				Retry.SetActive(true);
				NextLevel.SetActive(false);
			}
			StartCoroutine(ScoreboardActive(1));
		}
		else if(MazeHoleManager.player == true && MazeHoleManager.computer == true && winCheck == false)
		{
			MazeHoleManager.player = false;
			MazeHoleManager.computer = false;
			winCheck = true;
			if(playerYellowBallValue > computerYellowBallValue)
			{
				playerWinCounter++;
			}
			else
			{
				computerWinCounter++;
			}
			if(playerCoinValue > computerCoinValue)
			{
				playerWinCounter++;
			}
			else
			{
				computerWinCounter++;
			}
			if(playerDimondValue > computerDimondValue)
			{
				playerWinCounter++;
			}
			else
			{
				computerWinCounter++;
			}
			if(playerWinCounter > computerWinCounter)
			{
				Winner.SetActive(true);
				Retry.SetActive(false);
				NextLevel.SetActive(true);
                if (MazeLevelManager.LevelNo < 7)
				    PlayerPrefs.SetInt("LevelNo_"+(MazeLevelManager.LevelNo+1),1);
				GameObject WinObject = Instantiate(WiningSound, transform.position, transform.rotation);
				Destroy(WinObject, 5f);
			}
			else
			{
				Looser.SetActive(true);
				Retry.SetActive(true);
				NextLevel.SetActive(false);
			}
			StartCoroutine(ScoreboardActive(1));
		}
	}
	/// <summary>
	/// Waits one scaled second, so a pause delays the panel, then copies every value into its
	/// label.
	/// </summary>
	IEnumerator ScoreboardActive(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		Scoreboard.SetActive(true);
		playerYellowBall.text = string.Empty + playerYellowBallValue;
		computerYellowBall.text = string.Empty + computerYellowBallValue;
		playerCoin.text = string.Empty + playerCoinValue;
		computerCoin.text = string.Empty + computerCoinValue;
		playerDimond.text = string.Empty + playerDimondValue;
		computerDimond.text = string.Empty + computerDimondValue;
		playerTime.text = string.Empty + playerTimeValue;
		computerTime.text = string.Empty + computerTimeValue;
	}
}
