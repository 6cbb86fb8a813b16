/*
 * Picks a random wall colour at start and endlessly recycles three wall pieces and three surface
 * pieces along z, so the track ahead never runs out.
 */
using UnityEngine;

public class RunnerWallSurfaceManager : MonoBehaviour {
    public GameObject[] Wall, Surface;
    Color wallColor;
    int rndValue;
	void Start () {
        // The int overload excludes 9, so the value is 1 to 8 and every branch can be reached; 8
        // picks a random opaque colour.
        rndValue = Random.Range(1, 9);

        if (rndValue == 1) 
        {
            wallColor = Color.blue;
        }
        else if (rndValue == 2)
        {
            wallColor = Color.cyan;
        }
        else if (rndValue == 3)
        {
            wallColor = Color.green;
        }
        else if (rndValue == 4)
        {
            wallColor = Color.magenta;
        }
        else if (rndValue == 5)
        {
            wallColor = Color.red;
        }
        else if (rndValue == 6)
        {
            wallColor = Color.white;
        }
        else if (rndValue == 7)
        {
            wallColor = Color.yellow;
        }
        else if (rndValue == 8)
        {
            wallColor = new Color(Random.value, Random.value, Random.value, 1);
        }
	}
	
	void FixedUpdate () {

        // A piece that passes z -84 jumps to 84 units beyond the piece ahead of it in the cycle: 0
        // follows 2, 1 follows 0 and 2 follows 1. For example, with Wall[2] at z 84, Wall[0] moves
        // to 168.
        if (Wall[0].transform.position.z < -84)
        {
            Vector3 WallPos = Wall[0].transform.position;
            WallPos.z = Wall[2].transform.position.z + 84; //last wall pos.
            Wall[0].transform.position = WallPos;
        }
        // This is checked after Wall[0], so if both recycle in the same step, Wall[1] uses
        // Wall[0]'s new position.
        if (Wall[1].transform.position.z < -84)
        {
            Vector3 WallPos1 = Wall[1].transform.position;
            WallPos1.z = Wall[0].transform.position.z + 84;
            Wall[1].transform.position = WallPos1;
        }
        if (Wall[2].transform.position.z < -84)
        {
            Vector3 WallPos2 = Wall[2].transform.position;
            WallPos2.z = Wall[1].transform.position.z + 84;
            Wall[2].transform.position = WallPos2;
        }

        // Surfaces follow the same 84-unit cycle as the walls, independently of them.
        if (Surface[0].transform.position.z < -84)
        {
            Vector3 surfacepos = Surface[0].transform.position;
            surfacepos.z = Surface[2].transform.position.z + 84; //last Surface pos.
            Surface[0].transform.position = surfacepos;
        }

        if (Surface[1].transform.position.z < -84)
        {
            Vector3 surfacepos1 = Surface[1].transform.position;
            surfacepos1.z = Surface[0].transform.position.z + 84;
            Surface[1].transform.position = surfacepos1;
        }

        if (Surface[2].transform.position.z < -84)
        {
            Vector3 surfacepos2 = Surface[2].transform.position;
            surfacepos2.z = Surface[1].transform.position.z + 84;
            Surface[2].transform.position = surfacepos2;
        }
    }
}
