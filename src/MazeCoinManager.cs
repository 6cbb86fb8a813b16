/*
 * Counts a maze coin for whichever side touches it first. On a trigger from a MazePlayer or
 * MazeComputer object it spawns particle and sound effects, each removed after one second. It then
 * removes the coin and adds one to that side's scoreboard count and to the level's total coins.
 * Start caches the scoreboard and hole managers, so both must be in the scene.
 */
using UnityEngine;

public class MazeCoinManager : MonoBehaviour
{

    public GameObject CoinParticle;

    MazeScoreboardManager MSBM;

    MazeHoleManager MHM;

    public GameObject CoinSound;

    // Start is called before the first frame update
    void Start()
    {
        MSBM = FindObjectOfType<MazeScoreboardManager>();
        MHM = FindObjectOfType<MazeHoleManager>();
    }

    private void OnTriggerEnter(Collider other)
    {
        if(other.gameObject.tag == "MazePlayer")
        {
            GameObject coinParticle = Instantiate(CoinParticle, transform.position, CoinParticle.transform.rotation);
            Destroy(coinParticle, 1.0f);
            // Destroy takes effect at the end of the frame, so the lines after it still run.
            Destroy(this.transform.gameObject);
            // The collider goes off too, so another collider in the same step cannot count it again.
            GetComponent<Collider>().enabled = false;
            MSBM.playerCoinValue++;
            MHM.TotalLevelCoin++;
            GameObject coinSound = Instantiate(CoinSound, transform.position, transform.rotation);
            Destroy(coinSound, 1.0f);
        }

        if (other.gameObject.tag == "MazeComputer")
        {
            GameObject coinParticle = Instantiate(CoinParticle, transform.position, CoinParticle.transform.rotation);
            Destroy(coinParticle, 1.0f);
            Destroy(this.transform.gameObject);
            GetComponent<Collider>().enabled = false;
            MSBM.computerCoinValue++;
            MHM.TotalLevelCoin++;
            GameObject coinSound = Instantiate(CoinSound, transform.position, transform.rotation);
            Destroy(coinSound, 1.0f);
        }
    }

}
