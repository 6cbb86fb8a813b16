/*
 * Moves a ball along a fixed chain of waypoints, with a separate chain for each maze level, and
 * passes it from each waypoint to the next when it touches that waypoint. Start records where the
 * ball sits and finds the scene's game managers. While MGM.GamePlay is true, Update steers the
 * ball toward MovePoint[i], where i is the lowest index whose Move[i] flag is true, for the level
 * held in the static MazeLevelManager.LevelNo. OnTriggerEnter matches the touched object's name
 * "MovePoint (n)", clears Move[n], sets Move[n+1] and, for some n, switches waypoint objects on or
 * off. The two arrays are the only state both methods share, so indices, scene names and level
 * ranges must agree.
 */
using UnityEngine;

/// <summary>
/// Component on the ball object. Unity calls Start once, Update every frame and OnTriggerEnter on
/// contact, and nothing in this class calls them itself. Both Update and OnTriggerEnter read the
/// level from the static MazeLevelManager.LevelNo each time they run. If that value changes, both
/// switch at once to the other level's chain, while the Move flags set for the old level keep their
/// values.
/// </summary>
public class MazeCompBallManager : MonoBehaviour
{
    /// <summary>
    /// Waypoints in visiting order. Update reads MovePoint[i].transform.position as the target for
    /// flag i, and the trigger handlers switch some of these objects on and off. The array needs at
    /// least the level's highest index plus one entries: 4 for level 0, 24 for level 1, 33 for
    /// level 2, 30 for level 3, 51 for level 4, 63 for level 5 and 83 for level 6. Reading past its
    /// end throws IndexOutOfRangeException.
    /// </summary>
    public GameObject[] MovePoint;
    /// <summary>
    /// One flag per waypoint. Update treats the lowest true index as the current target, so if two
    /// flags are true the lower one wins. Each trigger handler clears flag n and sets flag n+1,
    /// which moves a single true flag forward along the chain. Update tests the flags in order
    /// until one is true, so when every lower flag is false it reads up to the level's highest
    /// index and needs as many entries as MovePoint.
    /// </summary>
    public bool[] Move;

    int LevelNo;
    /// <summary>
    /// Position of the ball when Start ran. Update compares only its x and z with the current
    /// position to decide that the ball is on its start spot and must head for MovePoint[0]. Height
    /// is ignored, so a ball that has moved only up or down still counts as being at the start.
    /// </summary>
    Vector3 TempPos;
    /// <summary>
    /// Found once in Start. Update reads its GamePlay flag as the on/off switch for all movement.
    /// If the scene has no such object, FindObjectOfType returns null and the first Update throws
    /// NullReferenceException when it reads GamePlay.
    /// </summary>
    MazeGameManager MGM;

    int TempIndex;

    bool reverse;
    MazeLevelManager MLM;
    MazeGameModeManager MGMM;

    /// <summary>
    /// Runs once, before the first Update. It must capture TempPos before anything moves the ball,
    /// because Update's start test, and with it the arming of Move[0], depends entirely on that
    /// stored copy.
    /// </summary>
    void Start()
    {
        // Vector3 is a struct, so this stores a copy of the position. Later changes to
        // transform.position leave TempPos at the spot where the ball began.
        TempPos = transform.position;
        // The searches run once here rather than every frame. Each returns one object of the given
        // type from the loaded scene. With more than one instance of a type present, this code
        // does not choose which one it gets.
        MGM = FindObjectOfType<MazeGameManager>();
        MLM = FindObjectOfType<MazeLevelManager>();
        MGMM = FindObjectOfType<MazeGameModeManager>();
    }

    /// <summary>
    /// Runs every frame and does three things. It picks the branch for the level in the static
    /// MazeLevelManager.LevelNo, re-arms Move[0] while the ball is on its start spot, and moves the
    /// ball one step toward the waypoint chosen by the flags. It changes no flag other than
    /// Move[0]; moving along the chain is left to OnTriggerEnter. For a LevelNo outside 0 to 6 no
    /// branch runs and the ball stays still.
    /// </summary>
    void Update()
    {

        // Nothing moves while GamePlay is false, but the Move flags keep their values. When
        // GamePlay turns true again, the ball continues toward the waypoint it was heading for.
        // OnTriggerEnter does not check this flag, so contacts still pass the flag on while play
        // is off.
        if (MGM.GamePlay == true)
        {


            // Level 0 uses waypoints 0 to 3. Its handlers in OnTriggerEnter advance the flags only
            // from points 0, 1 and 2, so once Move[3] is set the ball reaches MovePoint[3] and
            // stays there. MoveTowards returns the target itself when the remaining distance is
            // shorter than one step.
            if (MazeLevelManager.LevelNo == 0)
            {

                // Start test: an exact float comparison of x and z with TempPos. It is true on the
                // first frame because the ball has not yet moved. It turns false as soon as a step
                // shifts x or z by any amount, and turns true again only if the ball later lands
                // on exactly the same x and z.
                if (transform.position.x == TempPos.x)
                {
                    // The z test sits inside the x test, so both coordinates must match before
                    // Move[0] is set. A ball that has moved only along x or only along z does not
                    // count as being at the start.
                    if (transform.position.z == TempPos.z)
                    {
                        // Setting Move[0] here is what starts each run, because OnTriggerEnter
                        // only ever passes a flag from index n to n+1 and never sets Move[0].
                        // Move[0] is tested first below, so while the ball stays on its start spot
                        // this flag overrides any higher one.
                        Move[0] = true;
                    }
                }
                // Only the first true flag is acted on, because the else-if chain stops there.
                // Example: if Move[1] and Move[2] are both true, the ball heads for MovePoint[1]
                // and ignores MovePoint[2] until OnTriggerEnter clears Move[1]. If no flag from 0
                // to 3 is true, no branch runs and the ball does not move this frame.
                if (Move[0] == true)
                {
                    // MoveTowards moves the ball in a straight line by at most speed *
                    // Time.deltaTime and never past the target, so speed is measured in units per
                    // second. Example: speed 5 at 50 frames per second (deltaTime 0.02) gives 0.1
                    // units per frame, so a waypoint 3 units away is reached in 30 frames. A
                    // negative speed pushes the ball away from the target.
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[0].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[1] == true)
                {
                    // Target for the second leg. The ball moves toward the waypoint's centre, but
                    // its flag changes as soon as the ball's collider touches the waypoint's
                    // trigger. So the ball changes direction short of the centre, by as much as
                    // the sizes of the two colliders allow.
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[1].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[2] == true)
                {
                    // Each leg runs toward the stored target until a trigger changes the flags. If
                    // the ball reaches the waypoint's centre without touching its trigger, it
                    // stays there, because MoveTowards keeps returning the same position.
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[2].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[3] == true)
                {
                    // Last target of level 0. Nothing in OnTriggerEnter clears Move[3] for this
                    // level, so the ball keeps being moved toward this point and, once it arrives,
                    // stays on it every frame.
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[3].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }

            }
            else if (MazeLevelManager.LevelNo == 1)
            {
                // Every level repeats the same start test, so the ball's start spot arms Move[0]
                // whatever level is loaded, and it does so every frame the ball is on that spot.
                if (transform.position.x == TempPos.x)
                {
                    if (transform.position.z == TempPos.z)
                    {
                        Move[0] = true;
                    }
                }
                // Level 1's chain runs from waypoint 0 to waypoint 23. The handlers for this level
                // also switch some waypoints on and off, but the target chosen here depends only
                // on the flags, not on whether a waypoint object is active.
                if (Move[0] == true)
                {
                    // While heading for MovePoint[0] the ball leaves the start spot on its first
                    // step. From then on, the start test above no longer re-arms Move[0], and the
                    // flag stays true only until the trigger for point 0 clears it.
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[0].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[1] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[1].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[2] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[2].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[3] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[3].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[4] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[4].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[5] == true)
                {
                    // Touching point 4 in this level sets Move[5] and activates MovePoint[5] in
                    // the same call, so the ball aims at a point that has just been switched on.
                    // Unity keeps a transform readable whether or not its object is active, so
                    // this read works either way.
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[5].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[6] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[6].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[7] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[7].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[8] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[8].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[9] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[9].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[10] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[10].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[11] == true)
                {
                    // Each branch is reached only after every flag above it has tested false. Late
                    // in a long chain, such as index 11 here, each frame first tests flags 0 to 10
                    // before it moves the ball.
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[11].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[12] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[12].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[13] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[13].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[14] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[14].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[15] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[15].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[16] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[16].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[17] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[17].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[18] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[18].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[19] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[19].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[20] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[20].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[21] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[21].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[22] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[22].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[23] == true)
                {
                    // Final target of level 1. The handlers for this level stop at point 22, so
                    // Move[23] is never cleared and the ball stays on MovePoint[23] once it
                    // arrives.
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[23].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }

            }
            else if (MazeLevelManager.LevelNo == 2)
            {

                // Level 2 uses waypoints 0 to 32. Its handlers advance the flags from points 0 to
                // 31, so MovePoint[32] is where the ball comes to rest.
                if (transform.position.x == TempPos.x)
                {
                    if (transform.position.z == TempPos.z)
                    {
                        // Same start arming as the other levels. Because Move[0] is tested first,
                        // the ball always heads for MovePoint[0] while it is on its start spot,
                        // even if a trigger has already set a later flag.
                        Move[0] = true;
                    }
                }
                // The flag tests run from Move[0] upward and stop at the first true one. With the
                // ball heading for point 20, flags 0 to 19 all fail before Move[20] is found. If
                // every flag up to 32 is false, all 33 are read, so Move must hold at least 33
                // entries for this level.
                if (Move[0] == true)
                {
                    // MoveTowards only returns a new position; assigning it to transform.position
                    // is what moves the ball. It does not go through physics, so walls do not stop
                    // it and it follows the straight line between waypoints.
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[0].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[1] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[1].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[2] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[2].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[3] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[3].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[4] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[4].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[5] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[5].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[6] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[6].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[7] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[7].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[8] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[8].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[9] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[9].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[10] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[10].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[11] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[11].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[12] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[12].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[13] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[13].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[14] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[14].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[15] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[15].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[16] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[16].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[17] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[17].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[18] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[18].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[19] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[19].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[20] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[20].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[21] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[21].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[22] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[22].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[23] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[23].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[24] == true)
                {
                    // Both arrays use the same index in every branch here and in OnTriggerEnter.
                    // Inserting a waypoint mid-chain therefore means shifting the entries of
                    // MovePoint and Move, the scene object names and the matching handler cases
                    // all together.
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[24].transform.position, MazeGameModeManager.speed * Time.deltaTime);

                }
                else if (Move[25] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[25].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[26] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[26].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[27] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[27].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[28] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[28].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[29] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[29].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }

                else if (Move[30] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[30].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[31] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[31].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[32] == true)
                {
                    // Last target of level 2. Its flag is set when OnTriggerEnter handles
                    // "MovePoint (31)", and no case for this level clears it.
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[32].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
            }
            else if (MazeLevelManager.LevelNo == 3)
            {
                // Level 3 uses waypoints 0 to 29, and its handlers stop at point 28, so the ball
                // comes to rest on MovePoint[29]. This chain is shorter than level 2's, so here
                // Move and MovePoint need only 30 entries.
                if (transform.position.x == TempPos.x)
                {
                    if (transform.position.z == TempPos.z)
                    {
                        Move[0] = true;
                    }
                }

                if (Move[0] == true)
                {
                    // Heading for MovePoint[0]. In this level, touching point 1 deactivates
                    // MovePoint[0]. Update can still aim at an inactive point's transform, but
                    // that point's trigger no longer fires.
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[0].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[1] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[1].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[2] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[2].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[3] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[3].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[4] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[4].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[5] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[5].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[6] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[6].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[7] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[7].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[8] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[8].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[9] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[9].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[10] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[10].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[11] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[11].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[12] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[12].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[13] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[13].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[14] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[14].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[15] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[15].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[16] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[16].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[17] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[17].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[18] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[18].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[19] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[19].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[20] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[20].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[21] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[21].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[22] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[22].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[23] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[23].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[24] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[24].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[25] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[25].transform.position, MazeGameModeManager.speed * Time.deltaTime);

                }
                else if (Move[26] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[26].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[27] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[27].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[28] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[28].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[29] == true)
                {
                    // Last target of level 3. From here on the flags stay as they are unless the
                    // level changes or the ball returns to its start spot.
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[29].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
            }
            else if (MazeLevelManager.LevelNo == 4)
            {
                // Level 4 uses waypoints 0 to 50. Its handlers cover points 0 to 49, so
                // MovePoint[50] is the resting point.
                if (transform.position.x == TempPos.x)
                {
                    if (transform.position.z == TempPos.z)
                    {
                        Move[0] = true;
                    }
                }


                if (Move[0] == true)
                {
                    // Move[0] is tested first, as in every level, so the ball keeps heading for
                    // MovePoint[0] while the start test keeps re-arming that flag. That holds even
                    // if a trigger has already set a later flag.
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[0].transform.position, MazeGameModeManager.speed * Time.deltaTime);

                }
                else if (Move[1] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[1].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[2] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[2].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[3] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[3].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[4] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[4].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[5] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[5].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[6] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[6].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[7] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[7].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[8] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[8].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[9] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[9].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[10] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[10].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[11] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[11].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[12] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[12].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[13] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[13].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[14] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[14].transform.position, MazeGameModeManager.speed * Time.deltaTime);

                }
                else if (Move[15] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[15].transform.position, MazeGameModeManager.speed * Time.deltaTime);

                }
                else if (Move[16] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[16].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[17] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[17].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[18] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[18].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[19] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[19].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[20] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[20].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[21] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[21].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[22] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[22].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[23] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[23].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[24] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[24].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[25] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[25].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[26] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[26].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[27] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[27].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[28] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[28].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[29] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[29].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[30] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[30].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[31] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[31].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[32] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[32].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[33] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[33].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[34] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[34].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[35] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[35].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[36] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[36].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[37] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[37].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[38] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[38].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[39] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[39].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[40] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[40].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[41] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[41].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[42] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[42].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[43] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[43].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[44] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[44].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[45] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[45].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[46] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[46].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[47] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[47].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[48] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[48].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[49] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[49].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[50] == true)
                {
                    // Last target of level 4. Move[50] is set on touching "MovePoint (49)", and
                    // none of this level's handlers clears it.
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[50].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }

            }
            else if (MazeLevelManager.LevelNo == 5)
            {

                // Level 5 uses waypoints 0 to 62, and its handlers cover points 0 to 61, so the
                // ball comes to rest on MovePoint[62].
                if (transform.position.x == TempPos.x)
                {
                    if (transform.position.z == TempPos.z)
                    {
                        Move[0] = true;
                    }
                }

                // In this level up to 63 flag tests may run each frame before a target is found,
                // or before the chain ends with no true flag and no movement.
                if (Move[0] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[0].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[1] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[1].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[2] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[2].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[3] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[3].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[4] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[4].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[5] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[5].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[6] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[6].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[7] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[7].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[8] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[8].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[9] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[9].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[10] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[10].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[11] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[11].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[12] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[12].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[13] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[13].transform.position, MazeGameModeManager.speed * Time.deltaTime);

                }
                else if (Move[14] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[14].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[15] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[15].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[16] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[16].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[17] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[17].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[18] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[18].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[19] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[19].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[20] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[20].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[21] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[21].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[22] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[22].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[23] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[23].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[24] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[24].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[25] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[25].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[26] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[26].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[27] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[27].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[28] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[28].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[29] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[29].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[30] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[30].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[31] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[31].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[32] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[32].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[33] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[33].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[34] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[34].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[35] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[35].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[36] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[36].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[37] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[37].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[38] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[38].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[39] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[39].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[40] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[40].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[41] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[41].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[42] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[42].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[43] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[43].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[44] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[44].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[45] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[45].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[46] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[46].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[47] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[47].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[48] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[48].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[49] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[49].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[50] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[50].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[51] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[51].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[52] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[52].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[53] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[53].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[54] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[54].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[55] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[55].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[56] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[56].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[57] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[57].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[58] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[58].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[59] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[59].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[60] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[60].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[61] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[61].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[62] == true)
                {
                    // Last target of level 5. Move and MovePoint need at least 63 entries for this
                    // level.
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[62].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
            }
            else if (MazeLevelManager.LevelNo == 6)
            {
                // Level 6 has the longest chain, waypoints 0 to 82, so Move and MovePoint need at
                // least 83 entries. Its handlers cover points 0 to 81, and the ball comes to rest
                // on MovePoint[82].
                if (transform.position.x == TempPos.x)
                {
                    if (transform.position.z == TempPos.z)
                    {
                        Move[0] = true;
                    }
                }

                // The flags are tested in index order here as in the other levels. A single true
                // flag is found after as many failed tests as its index.
                if (Move[0] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[0].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[1] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[1].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[2] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[2].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[3] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[3].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[4] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[4].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[5] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[5].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[6] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[6].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[7] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[7].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[8] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[8].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[9] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[9].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[10] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[10].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[11] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[11].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[12] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[12].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[13] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[13].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[14] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[14].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[15] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[15].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[16] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[16].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[17] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[17].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[18] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[18].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[19] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[19].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[20] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[20].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[21] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[21].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[22] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[22].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[23] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[23].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[24] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[24].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[25] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[25].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[26] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[26].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[27] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[27].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[28] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[28].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[29] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[29].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[30] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[30].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[31] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[31].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[32] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[32].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[33] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[33].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[34] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[34].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[35] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[35].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[36] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[36].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[37] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[37].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[38] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[38].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[39] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[39].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[40] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[40].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[41] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[41].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[42] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[42].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[43] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[43].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[44] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[44].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[45] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[45].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[46] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[46].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[47] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[47].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[48] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[48].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[49] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[49].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[50] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[50].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[51] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[51].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[52] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[52].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[53] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[53].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[54] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[54].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[55] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[55].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[56] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[56].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[57] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[57].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[58] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[58].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[59] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[59].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[60] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[60].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[61] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[61].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[62] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[62].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[63] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[63].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[64] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[64].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[65] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[65].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[66] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[66].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[67] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[67].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[68] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[68].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[69] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[69].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[70] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[70].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[71] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[71].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[72] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[72].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[73] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[73].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[74] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[74].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[75] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[75].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[76] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[76].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[77] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[77].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[78] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[78].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[79] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[79].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[80] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[80].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[81] == true)
                {
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[81].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
                else if (Move[82] == true)
                {
                    // Last target of level 6 and the highest index used anywhere in this
                    // component.
                    transform.position = Vector3.MoveTowards(transform.position, MovePoint[82].transform.position, MazeGameModeManager.speed * Time.deltaTime);
                }
            }
        }
    }

    /// <summary>
    /// Unity calls this when this object's collider starts touching a trigger collider, and only if
    /// at least one of the two objects has a Rigidbody. A waypoint switched off with
    /// SetActive(false) raises no such call. The touched object is identified only by its name, so
    /// each object in MovePoint must be named "MovePoint (n)" with n equal to its array index.
    /// Names that match no case for the current level are ignored.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        // The level is read from the static field each time, so the cases used always belong to
        // the same level as Update's current branch. For any LevelNo outside 0 to 6, every contact
        // is ignored.
        if (MazeLevelManager.LevelNo == 0)
        {


            // Level 0 handles only the first three points. Touching "MovePoint (3)" falls through
            // every case and leaves Move[3] set.
            if (other.gameObject.name == "MovePoint (0)")
            {
                // The old flag must be cleared because Update acts on the lowest true flag. If
                // Move[0] stayed true, the ball would keep aiming at point 0 and Move[1] would
                // never take effect.
                Move[0] = false;
                // Example: the ball starts with Move[0] true and touches "MovePoint (0)". From the
                // next Update on, it heads for MovePoint[1].
                Move[1] = true;
            }
            else if (other.gameObject.name == "MovePoint (1)")
            {
                // The hand-off does not check that Move[1] was the flag in use. Touching point 1
                // at any time clears flag 1 and sets flag 2, whatever the other flags are.
                Move[1] = false;
                Move[2] = true;
            }
            else if (other.gameObject.name == "MovePoint (2)")
            {
                Move[2] = false;
                // Sets the last flag of level 0. No case here clears it.
                Move[3] = true;
            }

        }
        else if (MazeLevelManager.LevelNo == 1)
        {



            // Level 1 hand-offs for points 0 to 22. Some cases also call SetActive. That changes
            // which waypoints can raise this event later, but not which one Update aims at.
            if (other.gameObject.name == "MovePoint (0)")
            {
                Move[0] = false;
                Move[1] = true;
            }
            else if (other.gameObject.name == "MovePoint (1)")
            {
                Move[1] = false;
                Move[2] = true;
            }
            else if (other.gameObject.name == "MovePoint (2)")
            {
                Move[2] = false;
                Move[3] = true;
            }
            else if (other.gameObject.name == "MovePoint (3)")
            {
                Move[3] = false;
                Move[4] = true;
            }
            else if (other.gameObject.name == "MovePoint (4)")
            {
                Move[4] = false;
                Move[5] = true;
                // Touching point 4 switches on MovePoint[5], the point the ball now heads for, so
                // its trigger can fire when the ball arrives and pass it on to point 6. If
                // MovePoint[5] were inactive when the ball got there, no trigger would fire and
                // the ball would stay on it with Move[5] set.
                MovePoint[5].SetActive(true);
                // At the same time MovePoint[3], the point before the one just touched, is
                // switched off. If the ball touches it again, it raises no event and cannot change
                // the flags a second time.
                MovePoint[3].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (5)")
            {
                Move[5] = false;
                // The next hand-off repeats the pattern, but the point switched off is two behind
                // the one touched.
                Move[6] = true;
                MovePoint[6].SetActive(true);
                // Touching point 5 switches off MovePoint[2] while switching MovePoint[6] on for
                // the next leg. Over these two touches the switched-off index falls, 3 then 2, as
                // the touched index rises, 4 then 5.
                MovePoint[2].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (6)")
            {
                Move[6] = false;
                Move[7] = true;
            }
            else if (other.gameObject.name == "MovePoint (7)")
            {
                Move[7] = false;
                Move[8] = true;
            }
            else if (other.gameObject.name == "MovePoint (8)")
            {
                Move[8] = false;
                Move[9] = true;
            }
            else if (other.gameObject.name == "MovePoint (9)")
            {
                Move[9] = false;
                Move[10] = true;
            }
            else if (other.gameObject.name == "MovePoint (10)")
            {
                Move[10] = false;
                Move[11] = true;
            }
            else if (other.gameObject.name == "MovePoint (11)")
            {
                Move[11] = false;
                Move[12] = true;
                // From point 11 to point 15, this level follows one step: touching point n
                // switches n + 1 on and n - 1 off. Example: touching point 13 switches
                // MovePoint[14] on and MovePoint[12] off.
                MovePoint[12].SetActive(true);
                MovePoint[10].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (12)")
            {
                Move[12] = false;
                Move[13] = true;
                MovePoint[13].SetActive(true);
                MovePoint[11].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (13)")
            {
                Move[13] = false;
                Move[14] = true;
                // Point 13 follows the same step: MovePoint[14] on, MovePoint[12] off.
                MovePoint[14].SetActive(true);
                MovePoint[12].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (14)")
            {
                Move[14] = false;
                Move[15] = true;
                MovePoint[15].SetActive(true);
                MovePoint[13].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (15)")
            {
                Move[15] = false;
                Move[16] = true;
                MovePoint[16].SetActive(true);
                MovePoint[14].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (16)")
            {
                // From point 16 to point 21, the hand-offs only pass the flag on and leave every
                // waypoint's active state as it is.
                Move[16] = false;
                Move[17] = true;
            }
            else if (other.gameObject.name == "MovePoint (17)")
            {
                Move[17] = false;
                Move[18] = true;
            }
            else if (other.gameObject.name == "MovePoint (18)")
            {
                Move[18] = false;
                Move[19] = true;
            }
            else if (other.gameObject.name == "MovePoint (19)")
            {
                Move[19] = false;
                Move[20] = true;
            }
            else if (other.gameObject.name == "MovePoint (20)")
            {
                Move[20] = false;
                Move[21] = true;
            }
            else if (other.gameObject.name == "MovePoint (21)")
            {
                Move[21] = false;
                Move[22] = true;
            }
            else if (other.gameObject.name == "MovePoint (22)")
            {
                // Point 22 sets the final flag of this level, Move[23].
                Move[22] = false;
                Move[23] = true;
                // Only MovePoint[21] is switched off, and nothing is switched on. Point 23 has no
                // hand-off case, so nothing here depends on its trigger firing.
                MovePoint[21].SetActive(false);
            }

        }
        else if (MazeLevelManager.LevelNo == 2)
        {


            // Level 2 hand-offs for points 0 to 31. Points 0 to 4 only pass the flag on.
            if (other.gameObject.name == "MovePoint (0)")
            {
                Move[0] = false;
                Move[1] = true;
            }
            else if (other.gameObject.name == "MovePoint (1)")
            {
                Move[1] = false;
                Move[2] = true;
            }
            else if (other.gameObject.name == "MovePoint (2)")
            {
                Move[2] = false;
                Move[3] = true;
            }
            else if (other.gameObject.name == "MovePoint (3)")
            {
                Move[3] = false;
                Move[4] = true;
            }
            else if (other.gameObject.name == "MovePoint (4)")
            {
                Move[4] = false;
                Move[5] = true;
            }
            else if (other.gameObject.name == "MovePoint (5)")
            {
                Move[5] = false;
                Move[6] = true;
                // Touching point 5 switches MovePoint[6] on and MovePoint[4] off. Touching point 6
                // then switches MovePoint[7] on and MovePoint[3] off, so the switched-off index
                // falls by one as the touched index rises by one.
                MovePoint[6].SetActive(true);
                MovePoint[4].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (6)")
            {
                Move[6] = false;
                Move[7] = true;
                // MovePoint[7] is switched on here just as the ball starts heading for it. Its
                // trigger can then fire on arrival and pass the ball to point 8.
                MovePoint[7].SetActive(true);
                MovePoint[3].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (7)")
            {
                Move[7] = false;
                Move[8] = true;
            }
            else if (other.gameObject.name == "MovePoint (8)")
            {
                Move[8] = false;
                Move[9] = true;
            }
            else if (other.gameObject.name == "MovePoint (9)")
            {
                Move[9] = false;
                Move[10] = true;
            }
            else if (other.gameObject.name == "MovePoint (10)")
            {
                Move[10] = false;
                Move[11] = true;
            }
            else if (other.gameObject.name == "MovePoint (11)")
            {
                Move[11] = false;
                Move[12] = true;
            }
            else if (other.gameObject.name == "MovePoint (12)")
            {
                Move[12] = false;
                Move[13] = true;
            }
            else if (other.gameObject.name == "MovePoint (13)")
            {
                Move[13] = false;
                Move[14] = true;
            }
            else if (other.gameObject.name == "MovePoint (14)")
            {
                Move[14] = false;
                Move[15] = true;
            }
            else if (other.gameObject.name == "MovePoint (15)")
            {
                Move[15] = false;
                Move[16] = true;
            }
            else if (other.gameObject.name == "MovePoint (16)")
            {
                Move[16] = false;
                Move[17] = true;
            }
            else if (other.gameObject.name == "MovePoint (17)")
            {
                Move[17] = false;
                Move[18] = true;
            }
            else if (other.gameObject.name == "MovePoint (18)")
            {
                Move[18] = false;
                Move[19] = true;
            }
            else if (other.gameObject.name == "MovePoint (19)")
            {
                Move[19] = false;
                Move[20] = true;
            }
            else if (other.gameObject.name == "MovePoint (20)")
            {
                Move[20] = false;
                Move[21] = true;
            }
            else if (other.gameObject.name == "MovePoint (21)")
            {
                Move[21] = false;
                Move[22] = true;
            }
            else if (other.gameObject.name == "MovePoint (22)")
            {
                Move[22] = false;
                Move[23] = true;
                // Point 22 switches the next target, 23, on and point 21 off, the same n + 1 on, n
                // - 1 off step used in other levels.
                MovePoint[23].SetActive(true);
                MovePoint[21].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (23)")
            {
                Move[23] = false;
                Move[24] = true;
            }
            else if (other.gameObject.name == "MovePoint (24)")
            {
                Move[24] = false;
                Move[25] = true;
            }
            else if (other.gameObject.name == "MovePoint (25)")
            {
                Move[25] = false;
                Move[26] = true;
            }
            else if (other.gameObject.name == "MovePoint (26)")
            {
                Move[26] = false;
                Move[27] = true;
            }
            else if (other.gameObject.name == "MovePoint (27)")
            {
                Move[27] = false;
                Move[28] = true;
                // Touching point 27 switches MovePoint[26] off. Point 28 is not switched on, so
                // its trigger can fire only if the scene already has it active.
                MovePoint[26].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (28)")
            {
                Move[28] = false;
                Move[29] = true;
            }
            else if (other.gameObject.name == "MovePoint (29)")
            {
                Move[29] = false;
                Move[30] = true;
            }
            else if (other.gameObject.name == "MovePoint (30)")
            {
                Move[30] = false;
                Move[31] = true;
            }
            else if (other.gameObject.name == "MovePoint (31)")
            {
                Move[31] = false;
                // Last hand-off of level 2. Move[32] stays set from here on.
                Move[32] = true;
            }


        }
        else if (MazeLevelManager.LevelNo == 3)
        {
            // Level 3 hand-offs for points 0 to 28.
            if (other.gameObject.name == "MovePoint (0)")
            {
                Move[0] = false;
                Move[1] = true;
            }
            else if (other.gameObject.name == "MovePoint (1)")
            {
                Move[1] = false;
                Move[2] = true;
                // Touching point 1 switches MovePoint[2] on and MovePoint[0] off, the point
                // touched just before.
                MovePoint[2].SetActive(true);
                // Turning MovePoint[0] off does not stop Update's start test from re-arming
                // Move[0], because that test uses only the ball's x and z. Update still reads the
                // inactive point's position whenever Move[0] is set.
                MovePoint[0].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (2)")
            {
                Move[2] = false;
                Move[3] = true;
            }
            else if (other.gameObject.name == "MovePoint (3)")
            {
                Move[3] = false;
                Move[4] = true;
            }
            else if (other.gameObject.name == "MovePoint (4)")
            {
                Move[4] = false;
                Move[5] = true;
            }
            else if (other.gameObject.name == "MovePoint (5)")
            {
                Move[5] = false;
                Move[6] = true;
                MovePoint[6].SetActive(true);
                MovePoint[4].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (6)")
            {
                Move[6] = false;
                Move[7] = true;
            }
            else if (other.gameObject.name == "MovePoint (7)")
            {
                Move[7] = false;
                Move[8] = true;
            }


            else if (other.gameObject.name == "MovePoint (8)")
            {
                Move[8] = false;
                Move[9] = true;
                // Point 8 uses the same step as point 5: the next target is switched on and the
                // previous point off.
                MovePoint[9].SetActive(true);
                MovePoint[7].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (9)")
            {
                Move[9] = false;
                Move[10] = true;
            }
            else if (other.gameObject.name == "MovePoint (10)")
            {
                Move[10] = false;
                Move[11] = true;
            }
            else if (other.gameObject.name == "MovePoint (11)")
            {
                Move[11] = false;
                Move[12] = true;
                // Points 11 to 15 repeat that step in a row, each touch switching the next point
                // on and the previous one off. Example: touching point 14 switches MovePoint[15]
                // on and MovePoint[13] off.
                MovePoint[12].SetActive(true);
                MovePoint[10].SetActive(false);
            }

            else if (other.gameObject.name == "MovePoint (12)")
            {
                Move[12] = false;
                Move[13] = true;
                MovePoint[13].SetActive(true);
                MovePoint[11].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (13)")
            {
                Move[13] = false;
                Move[14] = true;
                MovePoint[14].SetActive(true);
                MovePoint[12].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (14)")
            {
                Move[14] = false;
                Move[15] = true;
                MovePoint[15].SetActive(true);
                MovePoint[13].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (15)")
            {
                Move[15] = false;
                Move[16] = true;
                // Point 15 ends that run by switching MovePoint[16] on and MovePoint[14] off.
                MovePoint[16].SetActive(true);
                MovePoint[14].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (16)")
            {
                Move[16] = false;
                Move[17] = true;
            }

            else if (other.gameObject.name == "MovePoint (17)")
            {
                Move[17] = false;
                Move[18] = true;
                // From point 17 on, this level only switches points off, each one behind the
                // touched point: 17 turns off 16, 21 turns off 20, 24 turns off 23 and 28 turns
                // off 27.
                MovePoint[16].SetActive(false);

            }
            else if (other.gameObject.name == "MovePoint (18)")
            {
                Move[18] = false;
                Move[19] = true;
            }
            else if (other.gameObject.name == "MovePoint (19)")
            {
                Move[19] = false;
                Move[20] = true;
            }
            else if (other.gameObject.name == "MovePoint (20)")
            {
                Move[20] = false;
                Move[21] = true;
            }
            else if (other.gameObject.name == "MovePoint (21)")
            {
                Move[21] = false;
                Move[22] = true;
                // Point 21 switches MovePoint[20] off and leaves MovePoint[22] as the scene has
                // it.
                MovePoint[20].SetActive(false);

            }
            else if (other.gameObject.name == "MovePoint (22)")
            {
                Move[22] = false;
                Move[23] = true;
            }
            else if (other.gameObject.name == "MovePoint (23)")
            {
                Move[23] = false;
                Move[24] = true;
            }
            else if (other.gameObject.name == "MovePoint (24)")
            {
                Move[24] = false;
                Move[25] = true;
                // Point 24 switches MovePoint[23] off. The flag passes to 25 whatever state that
                // point is in.
                MovePoint[23].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (25)")
            {
                Move[25] = false;
                Move[26] = true;
            }
            else if (other.gameObject.name == "MovePoint (26)")
            {
                Move[26] = false;
                Move[27] = true;
            }
            else if (other.gameObject.name == "MovePoint (27)")
            {
                Move[27] = false;
                Move[28] = true;
            }
            else if (other.gameObject.name == "MovePoint (28)")
            {
                Move[28] = false;
                Move[29] = true;
                // Last hand-off of level 3. Move[29] remains set, and MovePoint[27] is switched
                // off.
                MovePoint[27].SetActive(false);
            }
        }
        else if (MazeLevelManager.LevelNo == 4)
        {

            // Level 4 hand-offs for points 0 to 49. Here some points are switched on a touch or
            // more ahead and some are switched off several points back, so the active set is not
            // simply the next target.
            if (other.gameObject.name == "MovePoint (0)")
            {
                Move[0] = false;
                Move[1] = true;
            }

            else if (other.gameObject.name == "MovePoint (1)")
            {
                Move[1] = false;
                Move[2] = true;
            }

            else if (other.gameObject.name == "MovePoint (2)")
            {
                Move[2] = false;
                Move[3] = true;
            }

            else if (other.gameObject.name == "MovePoint (3)")
            {
                Move[3] = false;
                Move[4] = true;
            }

            else if (other.gameObject.name == "MovePoint (4)")
            {
                Move[4] = false;
                Move[5] = true;
            }

            else if (other.gameObject.name == "MovePoint (5)")
            {
                Move[5] = false;
                Move[6] = true;
            }

            else if (other.gameObject.name == "MovePoint (6)")
            {
                Move[6] = false;
                Move[7] = true;
            }
            else if (other.gameObject.name == "MovePoint (7)")
            {
                Move[7] = false;
                Move[8] = true;
            }
            else if (other.gameObject.name == "MovePoint (8)")
            {
                Move[8] = false;
                Move[9] = true;
            }
            else if (other.gameObject.name == "MovePoint (9)")
            {
                Move[9] = false;
                Move[10] = true;
            }
            else if (other.gameObject.name == "MovePoint (10)")
            {
                Move[10] = false;
                Move[11] = true;
                // Touching point 10 switches on MovePoint[11], the point the ball now heads for,
                // without switching anything off.
                MovePoint[11].SetActive(true);
            }
            else if (other.gameObject.name == "MovePoint (11)")
            {
                Move[11] = false;
                Move[12] = true;
            }
            else if (other.gameObject.name == "MovePoint (12)")
            {
                Move[12] = false;
                Move[13] = true;
            }
            else if (other.gameObject.name == "MovePoint (13)")
            {
                Move[13] = false;
                Move[14] = true;
                // Point 13 likewise switches on MovePoint[14]. Two touches later, at point 15,
                // that same MovePoint[14] is switched off again.
                MovePoint[14].SetActive(true);
            }
            else if (other.gameObject.name == "MovePoint (14)")
            {
                Move[14] = false;
                Move[15] = true;
            }
            else if (other.gameObject.name == "MovePoint (15)")
            {
                Move[15] = false;
                Move[16] = true;
                // Point 15 switches off MovePoint[14], touched just before, and then switches on
                // 16, the next target.
                MovePoint[14].SetActive(false);
                MovePoint[16].SetActive(true);

            }
            else if (other.gameObject.name == "MovePoint (16)")
            {
                Move[16] = false;
                Move[17] = true;
                // From point 16 the cases switch off points further back: 16 turns off 12, 17
                // turns off 11, 18 turns off 9 and 19 turns off 8. Points 17 and 18 also switch on
                // their next targets.
                MovePoint[12].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (17)")
            {
                Move[17] = false;
                Move[18] = true;
                // Point 17 switches MovePoint[18] on for the leg that starts now and turns
                // MovePoint[11] off.
                MovePoint[18].SetActive(true);
                MovePoint[11].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (18)")
            {
                Move[18] = false;
                Move[19] = true;
                MovePoint[19].SetActive(true);
                // Point 18 switches MovePoint[19] on and turns off MovePoint[9], skipping index
                // 10.
                MovePoint[9].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (19)")
            {
                Move[19] = false;
                Move[20] = true;
                // Point 19 only switches MovePoint[8] off. MovePoint[20]'s state is left as the
                // scene has it.
                MovePoint[8].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (20)")
            {
                Move[20] = false;
                Move[21] = true;
            }
            else if (other.gameObject.name == "MovePoint (21)")
            {
                Move[21] = false;
                Move[22] = true;
                // Point 21 switches off MovePoint[20], the point touched just before.
                MovePoint[20].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (22)")
            {
                Move[22] = false;
                Move[23] = true;
            }

            else if (other.gameObject.name == "MovePoint (23)")
            {
                Move[23] = false;
                Move[24] = true;
            }

            else if (other.gameObject.name == "MovePoint (24)")
            {
                Move[24] = false;
                Move[25] = true;
            }

            else if (other.gameObject.name == "MovePoint (25)")
            {
                Move[25] = false;
                Move[26] = true;
            }

            else if (other.gameObject.name == "MovePoint (26)")
            {
                Move[26] = false;
                Move[27] = true;
            }

            else if (other.gameObject.name == "MovePoint (27)")
            {
                Move[27] = false;
                Move[28] = true;
            }
            else if (other.gameObject.name == "MovePoint (28)")
            {
                Move[28] = false;
                Move[29] = true;
            }
            else if (other.gameObject.name == "MovePoint (29)")
            {
                Move[29] = false;
                Move[30] = true;
            }
            else if (other.gameObject.name == "MovePoint (30)")
            {
                Move[30] = false;
                Move[31] = true;
            }
            else if (other.gameObject.name == "MovePoint (31)")
            {
                Move[31] = false;
                Move[32] = true;
                // Touching point 31 switches on MovePoint[34], three points ahead, not 32 or 33.
                // MovePoint[33] is switched on only at the next touch, point 32.
                MovePoint[34].SetActive(true);

            }
            else if (other.gameObject.name == "MovePoint (32)")
            {
                Move[32] = false;
                Move[33] = true;
                // Point 32 switches MovePoint[33] on and MovePoint[31] off.
                MovePoint[33].SetActive(true);
                MovePoint[31].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (33)")
            {
                Move[33] = false;
                Move[34] = true;
                // From point 33 to point 36, each touch switches off a point further back: 33
                // turns off 30, 34 turns off 29, 35 turns off 28 and 36 turns off 27. The touched
                // index plus the switched-off index stays at 63.
                MovePoint[30].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (34)")
            {
                Move[34] = false;
                Move[35] = true;
                // Point 34 also switches on MovePoint[35], its next target.
                MovePoint[35].SetActive(true);
                MovePoint[29].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (35)")
            {
                Move[35] = false;
                Move[36] = true;
                // Point 35 continues the sum-63 pattern, turning off MovePoint[28].
                MovePoint[28].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (36)")
            {
                Move[36] = false;
                Move[37] = true;
                // Point 36 turns off MovePoint[27], the last of that run. Points 37 to 41 only
                // pass the flag on.
                MovePoint[27].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (37)")
            {
                Move[37] = false;
                Move[38] = true;
            }
            else if (other.gameObject.name == "MovePoint (38)")
            {
                Move[38] = false;
                Move[39] = true;
            }
            else if (other.gameObject.name == "MovePoint (39)")
            {
                Move[39] = false;
                Move[40] = true;
            }
            else if (other.gameObject.name == "MovePoint (40)")
            {
                Move[40] = false;
                Move[41] = true;
            }
            else if (other.gameObject.name == "MovePoint (41)")
            {
                Move[41] = false;
                Move[42] = true;
            }
            else if (other.gameObject.name == "MovePoint (42)")
            {
                Move[42] = false;
                Move[43] = true;
                // Point 42 switches off MovePoint[41]. The remaining hand-offs of this level, up
                // to point 49, change no waypoint state.
                MovePoint[41].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (43)")
            {
                Move[43] = false;
                Move[44] = true;
            }
            else if (other.gameObject.name == "MovePoint (44)")
            {
                Move[44] = false;
                Move[45] = true;
            }
            else if (other.gameObject.name == "MovePoint (45)")
            {
                Move[45] = false;
                Move[46] = true;
            }
            else if (other.gameObject.name == "MovePoint (46)")
            {
                Move[46] = false;
                Move[47] = true;
            }
            else if (other.gameObject.name == "MovePoint (47)")
            {
                Move[47] = false;
                Move[48] = true;
            }
            else if (other.gameObject.name == "MovePoint (48)")
            {
                Move[48] = false;
                Move[49] = true;
            }
            else if (other.gameObject.name == "MovePoint (49)")
            {
                Move[49] = false;
                // Last hand-off of level 4. Move[50] stays set.
                Move[50] = true;
            }
        }
        else if (MazeLevelManager.LevelNo == 5)
        {
            // Level 5 hand-offs for points 0 to 61. Points 0 to 34 only pass the flag on.
            if (other.gameObject.name == "MovePoint (0)")
            {
                Move[0] = false;
                Move[1] = true;
            }

            else if (other.gameObject.name == "MovePoint (1)")
            {
                Move[1] = false;
                Move[2] = true;
            }

            else if (other.gameObject.name == "MovePoint (2)")
            {
                Move[2] = false;
                Move[3] = true;
            }

            else if (other.gameObject.name == "MovePoint (3)")
            {
                Move[3] = false;
                Move[4] = true;
            }

            else if (other.gameObject.name == "MovePoint (4)")
            {
                Move[4] = false;
                Move[5] = true;
            }

            else if (other.gameObject.name == "MovePoint (5)")
            {
                Move[5] = false;
                Move[6] = true;
            }

            else if (other.gameObject.name == "MovePoint (6)")
            {
                Move[6] = false;
                Move[7] = true;
            }
            else if (other.gameObject.name == "MovePoint (7)")
            {
                Move[7] = false;
                Move[8] = true;
            }
            else if (other.gameObject.name == "MovePoint (8)")
            {
                Move[8] = false;
                Move[9] = true;
            }
            else if (other.gameObject.name == "MovePoint (9)")
            {
                Move[9] = false;
                Move[10] = true;
            }
            else if (other.gameObject.name == "MovePoint (10)")
            {
                Move[10] = false;
                Move[11] = true;
            }
            else if (other.gameObject.name == "MovePoint (11)")
            {
                Move[11] = false;
                Move[12] = true;
            }
            else if (other.gameObject.name == "MovePoint (12)")
            {
                Move[12] = false;
                Move[13] = true;
            }
            else if (other.gameObject.name == "MovePoint (13)")
            {
                Move[13] = false;
                Move[14] = true;
            }
            else if (other.gameObject.name == "MovePoint (14)")
            {
                Move[14] = false;
                Move[15] = true;
            }
            else if (other.gameObject.name == "MovePoint (15)")
            {
                Move[15] = false;
                Move[16] = true;
            }
            else if (other.gameObject.name == "MovePoint (16)")
            {
                Move[16] = false;
                Move[17] = true;
            }
            else if (other.gameObject.name == "MovePoint (17)")
            {
                Move[17] = false;
                Move[18] = true;
            }
            else if (other.gameObject.name == "MovePoint (18)")
            {
                Move[18] = false;
                Move[19] = true;
            }
            else if (other.gameObject.name == "MovePoint (19)")
            {
                Move[19] = false;
                Move[20] = true;
            }
            else if (other.gameObject.name == "MovePoint (20)")
            {
                Move[20] = false;
                Move[21] = true;
            }
            else if (other.gameObject.name == "MovePoint (21)")
            {
                Move[21] = false;
                Move[22] = true;
            }
            else if (other.gameObject.name == "MovePoint (22)")
            {
                Move[22] = false;
                Move[23] = true;
            }
            else if (other.gameObject.name == "MovePoint (23)")
            {
                Move[23] = false;
                Move[24] = true;
            }
            else if (other.gameObject.name == "MovePoint (24)")
            {
                Move[24] = false;
                Move[25] = true;
            }
            else if (other.gameObject.name == "MovePoint (25)")
            {
                Move[25] = false;
                Move[26] = true;
            }
            else if (other.gameObject.name == "MovePoint (26)")
            {
                Move[26] = false;
                Move[27] = true;
            }
            else if (other.gameObject.name == "MovePoint (27)")
            {
                Move[27] = false;
                Move[28] = true;
            }
            else if (other.gameObject.name == "MovePoint (28)")
            {
                Move[28] = false;
                Move[29] = true;
            }
            else if (other.gameObject.name == "MovePoint (29)")
            {
                Move[29] = false;
                Move[30] = true;
            }
            else if (other.gameObject.name == "MovePoint (30)")
            {
                Move[30] = false;
                Move[31] = true;
            }
            else if (other.gameObject.name == "MovePoint (31)")
            {
                Move[31] = false;
                Move[32] = true;
            }
            else if (other.gameObject.name == "MovePoint (32)")
            {
                Move[32] = false;
                Move[33] = true;
            }
            else if (other.gameObject.name == "MovePoint (33)")
            {
                Move[33] = false;
                Move[34] = true;
            }
            else if (other.gameObject.name == "MovePoint (34)")
            {
                Move[34] = false;
                Move[35] = true;
            }
            else if (other.gameObject.name == "MovePoint (35)")
            {
                Move[35] = false;
                Move[36] = true;
                // From point 35 to point 43, each touch switches on the next target and switches
                // off a point behind. The touched index plus the switched-off index stays at 69:
                // 35 switches off 34, 36 switches off 33, and so on up to 43 switching off 26.
                MovePoint[36].SetActive(true);
                MovePoint[34].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (36)")
            {
                Move[36] = false;
                Move[37] = true;
                MovePoint[37].SetActive(true);
                // Point 36 follows the sum-69 pattern: MovePoint[37] on, MovePoint[33] off.
                MovePoint[33].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (37)")
            {
                Move[37] = false;
                Move[38] = true;
                MovePoint[38].SetActive(true);
                MovePoint[32].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (38)")
            {
                Move[38] = false;
                Move[39] = true;
                MovePoint[39].SetActive(true);
                MovePoint[31].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (39)")
            {
                Move[39] = false;
                Move[40] = true;
                MovePoint[40].SetActive(true);
                // Point 39 switches MovePoint[40] on and MovePoint[30] off, as 39 + 30 = 69.
                MovePoint[30].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (40)")
            {
                Move[40] = false;
                Move[41] = true;
                MovePoint[41].SetActive(true);
                MovePoint[29].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (41)")
            {
                Move[41] = false;
                Move[42] = true;
                MovePoint[42].SetActive(true);
                MovePoint[28].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (42)")
            {
                Move[42] = false;
                Move[43] = true;
                MovePoint[43].SetActive(true);
                MovePoint[27].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (43)")
            {
                Move[43] = false;
                Move[44] = true;
                MovePoint[44].SetActive(true);
                // Point 43 ends that run with MovePoint[44] on and MovePoint[26] off. Points 44 to
                // 46 only pass the flag on.
                MovePoint[26].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (44)")
            {
                Move[44] = false;
                Move[45] = true;
            }
            else if (other.gameObject.name == "MovePoint (45)")
            {
                Move[45] = false;
                Move[46] = true;
            }
            else if (other.gameObject.name == "MovePoint (46)")
            {
                Move[46] = false;
                Move[47] = true;
            }
            else if (other.gameObject.name == "MovePoint (47)")
            {
                Move[47] = false;
                Move[48] = true;
                // Point 47 switches 48 on and 46 off, the n + 1 on, n - 1 off step.
                MovePoint[48].SetActive(true);
                MovePoint[46].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (48)")
            {
                Move[48] = false;
                Move[49] = true;
                // Point 48 switches MovePoint[49] on but switches nothing off.
                MovePoint[49].SetActive(true);
            }
            else if (other.gameObject.name == "MovePoint (49)")
            {
                Move[49] = false;
                Move[50] = true;
            }
            else if (other.gameObject.name == "MovePoint (50)")
            {
                Move[50] = false;
                Move[51] = true;
            }
            else if (other.gameObject.name == "MovePoint (51)")
            {
                Move[51] = false;
                Move[52] = true;
            }
            else if (other.gameObject.name == "MovePoint (52)")
            {
                Move[52] = false;
                Move[53] = true;
            }
            else if (other.gameObject.name == "MovePoint (53)")
            {
                Move[53] = false;
                Move[54] = true;
            }
            else if (other.gameObject.name == "MovePoint (54)")
            {
                Move[54] = false;
                Move[55] = true;
            }
            else if (other.gameObject.name == "MovePoint (55)")
            {
                Move[55] = false;
                Move[56] = true;
            }
            else if (other.gameObject.name == "MovePoint (56)")
            {
                Move[56] = false;
                Move[57] = true;
            }
            else if (other.gameObject.name == "MovePoint (57)")
            {
                Move[57] = false;
                Move[58] = true;
                // From point 57 to point 59, the touched index rises while the switched-off index
                // falls toward the start of the chain: 57 turns off 6 and 5, 58 turns off 4 and 59
                // turns off 3. Each also switches on its next target.
                MovePoint[58].SetActive(true);
                MovePoint[6].SetActive(false);
                // Point 57 is the only case in this level that switches off two points in one
                // touch.
                MovePoint[5].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (58)")
            {
                Move[58] = false;
                Move[59] = true;
                MovePoint[59].SetActive(true);
                // Point 58 switches MovePoint[59] on and MovePoint[4] off. The touched index plus
                // the switched-off index stays at 62 for these three cases.
                MovePoint[4].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (59)")
            {
                Move[59] = false;
                Move[60] = true;
                MovePoint[60].SetActive(true);
                // Point 59 switches MovePoint[60] on and MovePoint[3] off. Points 60 and 61 only
                // pass the flag on.
                MovePoint[3].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (60)")
            {
                Move[60] = false;
                Move[61] = true;
            }
            else if (other.gameObject.name == "MovePoint (61)")
            {
                Move[61] = false;
                // Last hand-off of level 5. Move[62] stays set.
                Move[62] = true;
            }
        }
        else if (MazeLevelManager.LevelNo == 6)
        {
            // Level 6 hand-offs for points 0 to 81, the longest list of cases.
            if (other.gameObject.name == "MovePoint (0)")
            {
                Move[0] = false;
                Move[1] = true;
            }

            else if (other.gameObject.name == "MovePoint (1)")
            {
                Move[1] = false;
                Move[2] = true;
            }

            else if (other.gameObject.name == "MovePoint (2)")
            {
                Move[2] = false;
                Move[3] = true;
            }

            else if (other.gameObject.name == "MovePoint (3)")
            {
                Move[3] = false;
                Move[4] = true;
            }

            else if (other.gameObject.name == "MovePoint (4)")
            {
                Move[4] = false;
                Move[5] = true;
            }

            else if (other.gameObject.name == "MovePoint (5)")
            {
                Move[5] = false;
                Move[6] = true;
                // Point 5 switches MovePoint[6] on and MovePoint[4] off.
                MovePoint[6].SetActive(true);
                MovePoint[4].SetActive(false);
            }

            else if (other.gameObject.name == "MovePoint (6)")
            {
                Move[6] = false;
                Move[7] = true;
                // Point 6 then switches MovePoint[3] off without switching anything on.
                MovePoint[3].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (7)")
            {
                Move[7] = false;
                Move[8] = true;
            }
            else if (other.gameObject.name == "MovePoint (8)")
            {
                Move[8] = false;
                Move[9] = true;
            }
            else if (other.gameObject.name == "MovePoint (9)")
            {
                Move[9] = false;
                Move[10] = true;
            }
            else if (other.gameObject.name == "MovePoint (10)")
            {
                Move[10] = false;
                Move[11] = true;
            }
            else if (other.gameObject.name == "MovePoint (11)")
            {
                Move[11] = false;
                Move[12] = true;
                // Point 11 switches on MovePoint[12]. Point 12 later switches off MovePoint[9],
                // three behind it.
                MovePoint[12].SetActive(true);
            }
            else if (other.gameObject.name == "MovePoint (12)")
            {
                Move[12] = false;
                Move[13] = true;
                // Points 13 and 14 only pass the flag on.
                MovePoint[9].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (13)")
            {
                Move[13] = false;
                Move[14] = true;
            }
            else if (other.gameObject.name == "MovePoint (14)")
            {
                Move[14] = false;
                Move[15] = true;
            }
            else if (other.gameObject.name == "MovePoint (15)")
            {
                Move[15] = false;
                Move[16] = true;
                // Point 15 switches off MovePoint[14], the point touched just before.
                MovePoint[14].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (16)")
            {
                Move[16] = false;
                Move[17] = true;
            }
            else if (other.gameObject.name == "MovePoint (17)")
            {
                Move[17] = false;
                Move[18] = true;
            }
            else if (other.gameObject.name == "MovePoint (18)")
            {
                Move[18] = false;
                Move[19] = true;
            }
            else if (other.gameObject.name == "MovePoint (19)")
            {
                Move[19] = false;
                Move[20] = true;
            }
            else if (other.gameObject.name == "MovePoint (20)")
            {
                Move[20] = false;
                Move[21] = true;
            }
            else if (other.gameObject.name == "MovePoint (21)")
            {
                Move[21] = false;
                Move[22] = true;
            }
            else if (other.gameObject.name == "MovePoint (22)")
            {
                Move[22] = false;
                Move[23] = true;
            }
            else if (other.gameObject.name == "MovePoint (23)")
            {
                Move[23] = false;
                Move[24] = true;
            }
            else if (other.gameObject.name == "MovePoint (24)")
            {
                Move[24] = false;
                Move[25] = true;
            }
            else if (other.gameObject.name == "MovePoint (25)")
            {
                Move[25] = false;
                Move[26] = true;
            }
            else if (other.gameObject.name == "MovePoint (26)")
            {
                Move[26] = false;
                Move[27] = true;
            }
            else if (other.gameObject.name == "MovePoint (27)")
            {
                Move[27] = false;
                Move[28] = true;
            }
            else if (other.gameObject.name == "MovePoint (28)")
            {
                Move[28] = false;
                Move[29] = true;
            }
            else if (other.gameObject.name == "MovePoint (29)")
            {
                Move[29] = false;
                Move[30] = true;
            }
            else if (other.gameObject.name == "MovePoint (30)")
            {
                Move[30] = false;
                Move[31] = true;
            }
            else if (other.gameObject.name == "MovePoint (31)")
            {
                Move[31] = false;
                Move[32] = true;
                // Touching point 31 switches on the next three points at once, 32, 33 and 34, so
                // each of their triggers can fire as the ball reaches it in turn. It also switches
                // MovePoint[0] and MovePoint[1] off.
                MovePoint[32].SetActive(true);
                MovePoint[33].SetActive(true);
                MovePoint[34].SetActive(true);
                // Switching off the first two points does not affect Update's start test, which
                // compares positions only.
                MovePoint[0].SetActive(false);
                // After this, only the start test can set Move[0] again, since "MovePoint (0)" and
                // "MovePoint (1)" raise no trigger events while their objects are inactive.
                MovePoint[1].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (32)")
            {
                Move[32] = false;
                Move[33] = true;
            }
            else if (other.gameObject.name == "MovePoint (33)")
            {
                Move[33] = false;
                Move[34] = true;
            }
            else if (other.gameObject.name == "MovePoint (34)")
            {
                Move[34] = false;
                Move[35] = true;
            }
            else if (other.gameObject.name == "MovePoint (35)")
            {
                Move[35] = false;
                Move[36] = true;
            }
            else if (other.gameObject.name == "MovePoint (36)")
            {
                Move[36] = false;
                Move[37] = true;
                // Point 36 switches MovePoint[37] on and MovePoint[35] off.
                MovePoint[37].SetActive(true);
                MovePoint[35].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (37)")
            {
                Move[37] = false;
                Move[38] = true;
            }
            else if (other.gameObject.name == "MovePoint (38)")
            {
                Move[38] = false;
                Move[39] = true;
            }
            else if (other.gameObject.name == "MovePoint (39)")
            {
                Move[39] = false;
                Move[40] = true;
            }
            else if (other.gameObject.name == "MovePoint (40)")
            {
                Move[40] = false;
                Move[41] = true;
            }
            else if (other.gameObject.name == "MovePoint (41)")
            {
                Move[41] = false;
                Move[42] = true;
            }
            else if (other.gameObject.name == "MovePoint (42)")
            {
                Move[42] = false;
                Move[43] = true;
            }
            else if (other.gameObject.name == "MovePoint (43)")
            {
                Move[43] = false;
                Move[44] = true;
            }
            else if (other.gameObject.name == "MovePoint (44)")
            {
                Move[44] = false;
                Move[45] = true;
            }
            else if (other.gameObject.name == "MovePoint (45)")
            {
                Move[45] = false;
                Move[46] = true;
            }
            else if (other.gameObject.name == "MovePoint (46)")
            {
                Move[46] = false;
                Move[47] = true;
            }
            else if (other.gameObject.name == "MovePoint (47)")
            {
                Move[47] = false;
                Move[48] = true;
                // Point 47 switches MovePoint[48] on and MovePoint[46] off.
                MovePoint[48].SetActive(true);
                MovePoint[46].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (48)")
            {
                Move[48] = false;
                Move[49] = true;
                // Point 48 then switches off MovePoint[45], three behind it.
                MovePoint[45].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (49)")
            {
                Move[49] = false;
                Move[50] = true;
            }
            else if (other.gameObject.name == "MovePoint (50)")
            {
                Move[50] = false;
                Move[51] = true;
            }
            else if (other.gameObject.name == "MovePoint (51)")
            {
                Move[51] = false;
                Move[52] = true;
            }
            else if (other.gameObject.name == "MovePoint (52)")
            {
                Move[52] = false;
                Move[53] = true;
            }
            else if (other.gameObject.name == "MovePoint (53)")
            {
                Move[53] = false;
                Move[54] = true;
            }
            else if (other.gameObject.name == "MovePoint (54)")
            {
                Move[54] = false;
                Move[55] = true;
            }
            else if (other.gameObject.name == "MovePoint (55)")
            {
                Move[55] = false;
                Move[56] = true;
            }
            else if (other.gameObject.name == "MovePoint (56)")
            {
                Move[56] = false;
                Move[57] = true;
            }
            else if (other.gameObject.name == "MovePoint (57)")
            {
                Move[57] = false;
                Move[58] = true;
            }
            else if (other.gameObject.name == "MovePoint (58)")
            {
                Move[58] = false;
                Move[59] = true;
            }
            else if (other.gameObject.name == "MovePoint (59)")
            {
                Move[59] = false;
                Move[60] = true;
            }
            else if (other.gameObject.name == "MovePoint (60)")
            {
                Move[60] = false;
                Move[61] = true;
            }
            else if (other.gameObject.name == "MovePoint (61)")
            {
                Move[61] = false;
                Move[62] = true;
            }

            else if (other.gameObject.name == "MovePoint (62)")
            {
                Move[62] = false;
                Move[63] = true;
                // Point 62 switches MovePoint[63] on and MovePoint[61] off. Points 63 to 72 only
                // pass the flag on.
                MovePoint[63].SetActive(true);
                MovePoint[61].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (63)")
            {
                Move[63] = false;
                Move[64] = true;
            }
            else if (other.gameObject.name == "MovePoint (64)")
            {
                Move[64] = false;
                Move[65] = true;
            }
            else if (other.gameObject.name == "MovePoint (65)")
            {
                Move[65] = false;
                Move[66] = true;
            }
            else if (other.gameObject.name == "MovePoint (66)")
            {
                Move[66] = false;
                Move[67] = true;
            }
            else if (other.gameObject.name == "MovePoint (67)")
            {
                Move[67] = false;
                Move[68] = true;
            }
            else if (other.gameObject.name == "MovePoint (68)")
            {
                Move[68] = false;
                Move[69] = true;
            }
            else if (other.gameObject.name == "MovePoint (69)")
            {
                Move[69] = false;
                Move[70] = true;
            }
            else if (other.gameObject.name == "MovePoint (70)")
            {
                Move[70] = false;
                Move[71] = true;
            }
            else if (other.gameObject.name == "MovePoint (71)")
            {
                Move[71] = false;
                Move[72] = true;
            }
            else if (other.gameObject.name == "MovePoint (72)")
            {
                Move[72] = false;
                Move[73] = true;
            }
            else if (other.gameObject.name == "MovePoint (73)")
            {
                Move[73] = false;
                Move[74] = true;
                // Point 73 switches off MovePoint[72], and point 80 later switches off
                // MovePoint[79]. Between and after them, the cases only pass the flag on.
                MovePoint[72].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (74)")
            {
                Move[74] = false;
                Move[75] = true;
            }
            else if (other.gameObject.name == "MovePoint (75)")
            {
                Move[75] = false;
                Move[76] = true;
            }
            else if (other.gameObject.name == "MovePoint (76)")
            {
                Move[76] = false;
                Move[77] = true;
            }
            else if (other.gameObject.name == "MovePoint (77)")
            {
                Move[77] = false;
                Move[78] = true;
            }
            else if (other.gameObject.name == "MovePoint (78)")
            {
                Move[78] = false;
                Move[79] = true;
            }
            else if (other.gameObject.name == "MovePoint (79)")
            {
                Move[79] = false;
                Move[80] = true;
            }
            else if (other.gameObject.name == "MovePoint (80)")
            {
                Move[80] = false;
                Move[81] = true;
                // Point 80 switches off MovePoint[79], the point touched just before, and sets
                // Move[81].
                MovePoint[79].SetActive(false);
            }
            else if (other.gameObject.name == "MovePoint (81)")
            {
                Move[81] = false;
                // Last hand-off of this component. Move[82] is set and never cleared, so the ball
                // stays on MovePoint[82].
                Move[82] = true;
            }
        }

    }
}
