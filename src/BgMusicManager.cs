using UnityEngine;

public class BgMusicManager : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
       
    }

    // Update is called once per frame
    void Update()
    {
        // Read every frame so a volume change saved elsewhere takes effect at once; an unset key
        // reads as 0, which is silent.
        transform.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("GameMusic");
    }
}
