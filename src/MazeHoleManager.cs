/*
 * Runs the goal hole. It opens only after enough coins and diamonds have been collected for the
 * current level, and it sinks whichever ball enters it. It also counts each side's elapsed seconds
 * while the round plays. A sink sets the static player or computer flag, which
 * MazeScoreboardManager polls to score the round, and clears the scoreboard's check flags so that
 * the sink can be scored. The coin and diamond totals are raised by the pickup scripts.
 */
using UnityEngine;
using System.Collections;

public class MazeHoleManager : MonoBehaviour 
{
	MazeGameManager MGM;
	MazeScoreboardManager MSBM;
	public static bool player,computer;
	bool playerTimerActive,computerTimerActive;
	public int TotalLevelCoin;
	public int TotalLevelDiamond;
	public GameObject HoleSound;
	void Start () 
	{
		MGM = FindObjectOfType<MazeGameManager>();
		MSBM = FindObjectOfType<MazeScoreboardManager>();
		player = computer = false;
	}

	void Update()
	{
		// The hole's trigger is switched every frame from per-level thresholds. For example, on
		// level 1 it stays off until the level totals reach 13 coins and 3 diamonds. A level
		// number outside 0–6 leaves the collider as it was.
		if(MazeLevelManager.LevelNo == 0)
		{
			if(TotalLevelCoin >= 3 && TotalLevelDiamond >= 1)
			{
				transform.GetComponent<SphereCollider>().enabled = true;
			}
			else
			{
				transform.GetComponent<SphereCollider>().enabled = false;
			}
		}
		else if(MazeLevelManager.LevelNo == 1)
		{
			if(TotalLevelCoin >= 13 && TotalLevelDiamond >= 3)
			{
				transform.GetComponent<SphereCollider>().enabled = true;
			}
			else
			{
				transform.GetComponent<SphereCollider>().enabled = false;
			}
		}
		else if(MazeLevelManager.LevelNo == 2)
		{
			if(TotalLevelCoin >= 17 && TotalLevelDiamond >= 3)
			{
				transform.GetComponent<SphereCollider>().enabled = true;
			}
			else
			{
				transform.GetComponent<SphereCollider>().enabled = false;
			}
		}
		else if(MazeLevelManager.LevelNo == 3)
		{
			if(TotalLevelCoin >= 19 && TotalLevelDiamond >= 5)
			{
				transform.GetComponent<SphereCollider>().enabled = true;
			}
			else
			{
				transform.GetComponent<SphereCollider>().enabled = false;
			}
		}
		else if(MazeLevelManager.LevelNo == 4)
		{
			if(TotalLevelCoin >= 23 && TotalLevelDiamond >= 5)
			{
				transform.GetComponent<SphereCollider>().enabled = true;
			}
			else
			{
				transform.GetComponent<SphereCollider>().enabled = false;
			}
		}
		else if(MazeLevelManager.LevelNo == 5)
		{
			if(TotalLevelCoin >= 21 && TotalLevelDiamond >= 7)
			{
				transform.GetComponent<SphereCollider>().enabled = true;
			}
			else
			{
				transform.GetComponent<SphereCollider>().enabled = false;
			}
		}
		else if(MazeLevelManager.LevelNo == 6)
		{
			if(TotalLevelCoin >= 27 && TotalLevelDiamond >= 7)
			{
				transform.GetComponent<SphereCollider>().enabled = true;
			}
			else
			{
				transform.GetComponent<SphereCollider>().enabled = false;
			}
		}
	}
	
	void LateUpdate()
	{
		// Each side has at most one timer running. The active flag is set before the coroutine
		// starts and cleared when it ends, so that side's time rises by about one every second
		// while GamePlay is on and its sink flag is false. Both timers stall while timeScale is 0.
		if(MGM.GamePlay == true && MazeHoleManager.player == false && playerTimerActive == false)
		{
			playerTimerActive = true;
			StartCoroutine(playerTimer(1f));
		}
		if(MGM.GamePlay == true && MazeHoleManager.computer == false && computerTimerActive == false)
		{
			computerTimerActive = true;
			StartCoroutine(computerTimer(1f));
		}
	}
	IEnumerator playerTimer(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		MSBM.playerTimeValue++;
		playerTimerActive = false;
	}
	IEnumerator computerTimer(float waitTime)
	{
		yield return new WaitForSeconds(waitTime);
		MSBM.computerTimeValue++;
		computerTimerActive = false;
	}
	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "MazePlayer")
		{
			other.gameObject.GetComponent<Animation>().Play("PlayerBall");
			other.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
			Destroy(other.gameObject,2f);
			MazeHoleManager.player = true;
			// Clearing winCheck and this side's check flag lets the scoreboard score this sink in
			// its next LateUpdate.
			MazeScoreboardManager.winCheck = false;
			MazeScoreboardManager.PlayerWinCheck = false;
			GameObject HoleSoundObject = Instantiate(HoleSound, transform.position, transform.rotation);
			Destroy(HoleSoundObject, 1f);
		}	
		if(other.gameObject.tag == "MazeComputer")
		{
			other.gameObject.GetComponent<Animation>().Play("PlayerBall");
			other.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
			Destroy(other.gameObject,2f);
			MazeHoleManager.computer = true;
			MazeScoreboardManager.winCheck = false;
			MazeScoreboardManager.ComputerWinCheck = false;
			GameObject HoleSoundObject = Instantiate(HoleSound, transform.position, transform.rotation);
			Destroy(HoleSoundObject, 1f);
		}		
	}
	void OnTriggerStay(Collider other)
	{
		// Any collider that stays in the trigger is pulled toward the hole's centre at height 1,
		// at 5 units per second. For example, in a 0.02 s frame it moves 0.1 units.
		Vector3 pos = transform.position;
		pos.y = 1;
		other.gameObject.transform.position = Vector3.MoveTowards(other.gameObject.transform.position, pos, 5f * Time.deltaTime);
	}
}
