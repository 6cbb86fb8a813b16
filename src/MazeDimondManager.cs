/*
 * Counts a diamond for whichever ball touches it, the player or the computer, and then removes the
 * diamond. Each pickup adds one to that side's diamond score on the scoreboard and one to the
 * level total that the hole checks before it opens. It also spawns a particle effect and a sound
 * object, and each of these destroys itself after one second.
 */
using UnityEngine;

public class MazeDimondManager : MonoBehaviour 
{

	public GameObject CoinParticle;
	MazeScoreboardManager MSBM;
	MazeHoleManager MHM;
	public GameObject DiamondSound;
	void Start () 
	{
		// Both managers are looked up once here, and the trigger handler uses them without a null
		// check, so each must exist in the scene.
		MSBM = FindObjectOfType<MazeScoreboardManager>();
		MHM = FindObjectOfType<MazeHoleManager>();
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.gameObject.tag == "MazePlayer")
		{
			GameObject coinParticle = Instantiate(CoinParticle, transform.position, CoinParticle.transform.rotation);
			Destroy(coinParticle, 1f);
			Destroy(transform.gameObject);
			// The collider goes off too, so another collider in the same step cannot count it again.
			GetComponent<Collider>().enabled = false;
			MSBM.playerDimondValue++;
			MHM.TotalLevelDiamond++;
			GameObject DiamondSoundObject = Instantiate(DiamondSound, transform.position, transform.rotation);
			Destroy(DiamondSoundObject, 1f);
		}
		if(other.gameObject.tag == "MazeComputer")
		{
			GameObject coinParticle = Instantiate(CoinParticle, transform.position, CoinParticle.transform.rotation);
			Destroy(coinParticle, 1f);
			Destroy(transform.gameObject);
			GetComponent<Collider>().enabled = false;
			MSBM.computerDimondValue++;
			MHM.TotalLevelDiamond++;
			GameObject DiamondSoundObject = Instantiate(DiamondSound, transform.position, transform.rotation);
			Destroy(DiamondSoundObject, 1f);
		}
	}
}
