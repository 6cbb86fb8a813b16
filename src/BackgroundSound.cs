/*
 * Keeps this object across scene loads, destroying it when more than one Background-tagged object
 * exists.
 */
using UnityEngine;

public class BackgroundSound : MonoBehaviour
{
    void Awake()
    {
        GameObject[] objs = GameObject.FindGameObjectsWithTag("Background");
        if (objs.Length > 1)
        {
            Destroy(this.gameObject);
        }
        DontDestroyOnLoad(this.transform.gameObject);
    }
}
