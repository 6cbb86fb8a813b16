/*
 * Keeps the attached AudioSource volume equal to the saved GameSound setting, read at Awake and
 * again every frame.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

    // Use this for initialization
    void Awake () {
        transform.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("GameSound");
    }

    void Start () {

    }

    void Update ()
    {
        transform.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("GameSound");
    }
}
