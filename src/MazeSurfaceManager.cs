/*
 * Applies the floor material at the stored SurMat index, which is 0 when the key is unset.
 */
using UnityEngine;

public class MazeSurfaceManager : MonoBehaviour 
{
	public Material[] Surface;
	void Start () 
	{
		transform.GetComponent<MeshRenderer>().material = Surface[PlayerPrefs.GetInt("SurMat")];
	}
}
