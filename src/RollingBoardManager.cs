/*
 * Runs a screen of 48 selectable surfaces whose unlock state and current choice are kept in
 * PlayerPrefs. Start always unlocks surfaces 0 to 5, then sets each entry's lock overlay and
 * button from its Sur_Lock_ key. Update repeats that refresh every frame. It then unlocks surfaces
 * 6 to 47 from the stored RollingLevel and from a finished rewarded ad. The SURFACE_ handlers
 * store the chosen index under SurMat and move the selector, and the UNLOCK_SUR_ handlers start an
 * ad and record which surface it is for. Most writes go to PlayerPrefs keys, and the per-frame
 * loop turns those keys into what is shown.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Scene component whose public fields are assigned in the Inspector. Every loop here indexes 0 to
/// 47, so Surface, SurLock and SurButton need at least 48 entries, or Start throws at the first
/// missing index. SurVideo is read up to index 47, so it needs at least 48 entries as well.
/// </summary>
public class RollingBoardManager : MonoBehaviour
{
    /// <summary>
    /// Template cloned at this object's position by every click handler below and destroyed half a
    /// second later, so each click leaves a short-lived copy in the scene.
    /// </summary>
    public GameObject ButtonClick;

    //Surfaces
    public GameObject SurfaceSelecter;
    /// <summary>
    /// Position anchors for the selector, indexed the same way as SurMat: when SurMat holds i, the
    /// marker goes to Surface[i].
    /// </summary>
    public GameObject[] Surface;
    /// <summary>
    /// Overlays shown while a surface's Sur_Lock_ key is anything but 1 and hidden once it is 1.
    /// Entry i pairs with SurButton[i] and with the key Sur_Lock_i.
    /// </summary>
    public GameObject[] SurLock;
    /// <summary>
    /// Pending video requests, set by the UNLOCK_SUR_* handlers; each request drops any earlier one.
    /// Only indices 6 to 47 are ever set or read.
    /// </summary>
    public bool[] SurVideo;
    /// <summary>
    /// Buttons shown only while the matching Sur_Lock_ key is 1, the opposite of SurLock at the
    /// same index, so after each refresh exactly one of the pair is active.
    /// </summary>
    public GameObject[] SurButton;

    /// <summary>
    /// Polled every frame through AdFinished rather than called back, so a finished ad is handled
    /// on the next Update after the flag is raised.
    /// </summary>
    private UnityAdsExample UAE = new UnityAdsExample();

    // Start is called before the first frame update
    void Start()
    {
        #region FirstTimePlayerPrefs
        // Runs on every Start, not only the first, so surfaces 0 to 5 are always unlocked. Any
        // other value stored under these six keys is overwritten before the loop below reads them.
        PlayerPrefs.SetInt("Sur_Lock_0", 1);
        PlayerPrefs.SetInt("Sur_Lock_1", 1);
        PlayerPrefs.SetInt("Sur_Lock_2", 1);
        PlayerPrefs.SetInt("Sur_Lock_3", 1);
        PlayerPrefs.SetInt("Sur_Lock_4", 1);
        PlayerPrefs.SetInt("Sur_Lock_5", 1);
        #endregion

        // This is the same refresh that Update runs each frame. Doing it here as well makes the
        // first frame show the stored locks and selection, rather than whatever active state the
        // objects had in the saved scene.
        for (int i = 0; i < 48; i++)
        {
            // PlayerPrefs.GetInt returns 0 for a key that was never written, so on a fresh install
            // the selector lands on Surface[0]. A stored value outside 0 to 47 matches no i and
            // leaves the selector where it is.
            if (i == PlayerPrefs.GetInt("SurMat"))
            {
                SurfaceSelecter.transform.position = Surface[i].transform.position;
            }
            // Only the exact value 1 counts as unlocked; 0, a missing key or any other number
            // shows the lock. For example, Sur_Lock_6 left unset reads 0, so SurLock[6] is shown
            // and SurButton[6] is hidden.
            if (PlayerPrefs.GetInt("Sur_Lock_" + i) == 1)
            {
                SurLock[i].SetActive(false);
                SurButton[i].SetActive(true);
            }
            else
            {
                // Both objects are set on every pass, so any active state changed elsewhere is
                // brought back in line with the stored key on the next refresh.
                SurLock[i].SetActive(true);
                SurButton[i].SetActive(false);
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Reading every key again each frame is what makes changes from the click handlers and
        // from the unlock blocks below show up. Those mostly write PlayerPrefs, and this loop
        // brings the overlays, buttons and selector in line with them.
        for (int i = 0; i < 48; i++)
        {
            if (i == PlayerPrefs.GetInt("SurMat"))
            {
                SurfaceSelecter.transform.position = Surface[i].transform.position;
            }
            // This loop runs before the level and ad checks in the same Update. A surface unlocked
            // further down therefore gets its button shown only on the next frame.
            if (PlayerPrefs.GetInt("Sur_Lock_" + i) == 1)
            {
                SurLock[i].SetActive(false);
                SurButton[i].SetActive(true);
            }
            else
            {
                SurLock[i].SetActive(true);
                SurButton[i].SetActive(false);
            }
        }

        #region LevelPassed
        // Each threshold is 5 higher than the last and unlocks the next index: surface k (6 to 47)
        // needs a RollingLevel of at least 5 × (k − 5). For RollingLevel 23, the checks for 5, 10,
        // 15 and 20 pass, so Sur_Lock_6 to Sur_Lock_9 are set, while Sur_Lock_10 (which needs 25)
        // is not.
        if (PlayerPrefs.GetInt("RollingLevel") >= 5)
        {
            // None of these blocks ever writes 0, so a surface unlocked by level stays unlocked
            // even if RollingLevel is later lowered. While the condition holds, the same value 1
            // is written again every frame.
            PlayerPrefs.SetInt("Sur_Lock_6", 1);
        }

        // The checks are separate ifs, not an else-if chain. A single high level therefore unlocks
        // every lower threshold in the same frame too, for example 12 unlocks indices 6 and 7.
        if (PlayerPrefs.GetInt("RollingLevel") >= 10)
        {
            PlayerPrefs.SetInt("Sur_Lock_7", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 15)
        {
            PlayerPrefs.SetInt("Sur_Lock_8", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 20)
        {
            PlayerPrefs.SetInt("Sur_Lock_9", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 25)
        {
            PlayerPrefs.SetInt("Sur_Lock_10", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 30)
        {
            PlayerPrefs.SetInt("Sur_Lock_11", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 35)
        {
            PlayerPrefs.SetInt("Sur_Lock_12", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 40)
        {
            PlayerPrefs.SetInt("Sur_Lock_13", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 45)
        {
            PlayerPrefs.SetInt("Sur_Lock_14", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 50)
        {
            PlayerPrefs.SetInt("Sur_Lock_15", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 55)
        {
            PlayerPrefs.SetInt("Sur_Lock_16", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 60)
        {
            PlayerPrefs.SetInt("Sur_Lock_17", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 65)
        {
            PlayerPrefs.SetInt("Sur_Lock_18", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 70)
        {
            PlayerPrefs.SetInt("Sur_Lock_19", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 75)
        {
            PlayerPrefs.SetInt("Sur_Lock_20", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 80)
        {
            PlayerPrefs.SetInt("Sur_Lock_21", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 85)
        {
            PlayerPrefs.SetInt("Sur_Lock_22", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 90)
        {
            PlayerPrefs.SetInt("Sur_Lock_23", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 95)
        {
            PlayerPrefs.SetInt("Sur_Lock_24", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 100)
        {
            PlayerPrefs.SetInt("Sur_Lock_25", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 105)
        {
            PlayerPrefs.SetInt("Sur_Lock_26", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 110)
        {
            PlayerPrefs.SetInt("Sur_Lock_27", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 115)
        {
            PlayerPrefs.SetInt("Sur_Lock_28", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 120)
        {
            PlayerPrefs.SetInt("Sur_Lock_29", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 125)
        {
            PlayerPrefs.SetInt("Sur_Lock_30", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 130)
        {
            PlayerPrefs.SetInt("Sur_Lock_31", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 135)
        {
            PlayerPrefs.SetInt("Sur_Lock_32", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 140)
        {
            PlayerPrefs.SetInt("Sur_Lock_33", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 145)
        {
            PlayerPrefs.SetInt("Sur_Lock_34", 1);
        }

        // Index 35 needs level 150, from the rule above: 35 − 5 = 30 steps of 5 levels each.
        if (PlayerPrefs.GetInt("RollingLevel") >= 150)
        {
            PlayerPrefs.SetInt("Sur_Lock_35", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 155)
        {
            PlayerPrefs.SetInt("Sur_Lock_36", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 160)
        {
            PlayerPrefs.SetInt("Sur_Lock_37", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 165)
        {
            PlayerPrefs.SetInt("Sur_Lock_38", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 170)
        {
            PlayerPrefs.SetInt("Sur_Lock_39", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 175)
        {
            PlayerPrefs.SetInt("Sur_Lock_40", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 180)
        {
            PlayerPrefs.SetInt("Sur_Lock_41", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 185)
        {
            PlayerPrefs.SetInt("Sur_Lock_42", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 190)
        {
            PlayerPrefs.SetInt("Sur_Lock_43", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 195)
        {
            PlayerPrefs.SetInt("Sur_Lock_44", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 200)
        {
            PlayerPrefs.SetInt("Sur_Lock_45", 1);
        }

        if (PlayerPrefs.GetInt("RollingLevel") >= 205)
        {
            PlayerPrefs.SetInt("Sur_Lock_46", 1);
        }

        // This is the last threshold: at RollingLevel 210 or more, every surface from 6 to 47 is
        // unlocked, since 5 × (47 − 5) = 210. A missing RollingLevel key reads 0, which passes
        // none of these checks.
        if (PlayerPrefs.GetInt("RollingLevel") >= 210)
        {
            PlayerPrefs.SetInt("Sur_Lock_47", 1);
        }
        #endregion


        //Surface Lock
        #region Surface unlock with video
        if (UAE.AdFinished == true)
        {
            // The flag is lowered before the chain runs, so each raise of AdFinished is handled
            // once. If this code left it true, every later frame would enter this block again and
            // grant any request flag raised afterwards, without another ad finishing.
            UAE.AdFinished = false;
            #region 6 to 11
            // The else-if chain unlocks the index whose request flag is set, the surface last
            // requested. If no flag is set, the finished ad is consumed and nothing unlocks.
            if (SurVideo[6])
            {
                // Lowering the request flag means that a later AdFinished raise, with no new
                // UNLOCK_SUR_ click in between, finds no flag here.
                SurVideo[6] = false;
                // Hides the overlay at once. The matching SurButton is not changed here; the
                // refresh loop shows it on the next frame, once it reads the key written below.
                SurLock[6].SetActive(false);

                // Writing the key is what makes the unlock last. The refresh loop rebuilds every
                // overlay from PlayerPrefs, so without this write it would show the lock again on
                // the next frame and after any reload.
                PlayerPrefs.SetInt("Sur_Lock_6", 1);
            }
            else if (SurVideo[7])
            {
                SurVideo[7] = false;
                SurLock[7].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_7", 1);

            }
            else if (SurVideo[8])
            {
                SurVideo[8] = false;
                // Index 8 answers UNLOCK_SUR_9. In every branch, the index is one less than the
                // number in the name of the handler that raised it.
                SurLock[8].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_8", 1);

            }
            else if (SurVideo[9])
            {
                SurVideo[9] = false;
                SurLock[9].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_9", 1);

            }
            else if (SurVideo[10])
            {
                SurVideo[10] = false;
                SurLock[10].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_10", 1);

            }
            else if (SurVideo[11])
            {
                SurVideo[11] = false;
                SurLock[11].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_11", 1);
            }
            #endregion

            #region 12 to 17
            else if (SurVideo[12])
            {
                // Index 12 is reached only after the flags for 6 to 11 are found false. Because
                // each UNLOCK handler leaves at most one flag raised, the order of this chain
                // never changes which surface unlocks.
                SurVideo[12] = false;
                SurLock[12].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_12", 1);
            }
            else if (SurVideo[13])
            {
                SurVideo[13] = false;
                SurLock[13].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_13", 1);

            }
            else if (SurVideo[14])
            {
                SurVideo[14] = false;
                SurLock[14].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_14", 1);

            }
            else if (SurVideo[15])
            {
                SurVideo[15] = false;
                SurLock[15].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_15", 1);

            }
            else if (SurVideo[16])
            {
                SurVideo[16] = false;
                SurLock[16].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_16", 1);

            }
            else if (SurVideo[17])
            {
                SurVideo[17] = false;
                SurLock[17].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_17", 1);
            }
            #endregion

            #region 18 to 23
            else if (SurVideo[18])
            {
                SurVideo[18] = false;
                SurLock[18].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_18", 1);
            }
            else if (SurVideo[19])
            {
                SurVideo[19] = false;
                SurLock[19].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_19", 1);
            }
            else if (SurVideo[20])
            {
                // Index 20 can also unlock by level, at RollingLevel 75. If both paths fire, they
                // write the same key, and the stored value is 1 either way.
                SurVideo[20] = false;
                SurLock[20].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_20", 1);

            }

            else if (SurVideo[21])
            {
                SurVideo[21] = false;
                SurLock[21].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_21", 1);
            }
            else if (SurVideo[22])
            {
                SurVideo[22] = false;
                SurLock[22].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_22", 1);

            }
            else if (SurVideo[23])
            {
                SurVideo[23] = false;
                SurLock[23].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_23", 1);
            }
            #endregion

            #region 24 to 29
            else if (SurVideo[24])
            {
                SurVideo[24] = false;
                SurLock[24].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_24", 1);

            }
            else if (SurVideo[25])
            {
                SurVideo[25] = false;
                SurLock[25].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_25", 1);

            }
            else if (SurVideo[26])
            {
                SurVideo[26] = false;
                SurLock[26].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_26", 1);

            }
            else if (SurVideo[27])
            {
                SurVideo[27] = false;
                SurLock[27].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_27", 1);
            }
            else if (SurVideo[28])
            {
                SurVideo[28] = false;
                SurLock[28].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_28", 1);


            }
            else if (SurVideo[29])
            {
                SurVideo[29] = false;
                SurLock[29].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_29", 1);
            }
            #endregion

            #region 30 and above
            else if (SurVideo[30])
            {
                // Index 30 answers UNLOCK_SUR_31 and also unlocks by level at RollingLevel 125.
                SurVideo[30] = false;
                SurLock[30].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_30", 1);
            }
            else if (SurVideo[31])
            {
                SurVideo[31] = false;
                SurLock[31].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_31", 1);

            }
            else if (SurVideo[32])
            {
                SurVideo[32] = false;
                SurLock[32].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_32", 1);

            }
            else if (SurVideo[33])
            {
                SurVideo[33] = false;
                SurLock[33].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_33", 1);

            }
            else if (SurVideo[34])
            {
                SurVideo[34] = false;
                SurLock[34].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_34", 1);

            }
            else if (SurVideo[35])
            {
                SurVideo[35] = false;
                SurLock[35].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_35", 1);

            }
            else if (SurVideo[36])
            {
                SurVideo[36] = false;
                SurLock[36].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_36", 1);

            }
            else if (SurVideo[37])
            {
                SurVideo[37] = false;
                SurLock[37].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_37", 1);

            }
            else if (SurVideo[38])
            {
                SurVideo[38] = false;
                SurLock[38].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_38", 1);
            }
            else if (SurVideo[39])
            {
                SurVideo[39] = false;
                SurLock[39].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_39", 1);
            }
            else if (SurVideo[40])
            {
                SurVideo[40] = false;
                SurLock[40].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_40", 1);
            }

            else if (SurVideo[41])
            {
                SurVideo[41] = false;
                SurLock[41].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_41", 1);
            }
            else if (SurVideo[42])
            {
                SurVideo[42] = false;
                SurLock[42].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_42", 1);
            }
            else if (SurVideo[43])
            {
                SurVideo[43] = false;
                SurLock[43].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_43", 1);
            }
            else if (SurVideo[44])
            {
                SurVideo[44] = false;
                SurLock[44].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_44", 1);
            }
            else if (SurVideo[45])
            {
                SurVideo[45] = false;
                SurLock[45].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_45", 1);
            }
            else if (SurVideo[46])
            {
                SurVideo[46] = false;
                SurLock[46].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_46", 1);
            }
            else if (SurVideo[47])
            {
                // Index 47 is the highest surface any branch handles. Indices 0 to 5 have no
                // branch because Start already unlocks them.
                SurVideo[47] = false;
                SurLock[47].SetActive(false);

                PlayerPrefs.SetInt("Sur_Lock_47", 1);
            }
            #endregion
        }
        #endregion
    }
    #region Surface Function
    /// <summary>
    /// Each SURFACE_n handler stores n − 1. SURFACE_1 stores 0 and SURFACE_48 stores 47, matching
    /// the zero-based Surface array and the indices the refresh loop compares with SurMat.
    /// </summary>
    public void SURFACE_1()
    {
        // The clone is placed at this component's own position and rotation, not at the pressed
        // button, and the next line destroys it 0.5 seconds later.
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        // Storing the index lets Start and every later Update put the selector back on this
        // surface, including after the scene is loaded again.
        PlayerPrefs.SetInt("SurMat", 0);
        // Moves the marker right away rather than waiting for the next Update, which would put it
        // in the same place from SurMat anyway.
        SurfaceSelecter.transform.position = Surface[0].transform.position;
    }

    public void SURFACE_2()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 1);
        SurfaceSelecter.transform.position = Surface[1].transform.position;
    }

    public void SURFACE_3()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 2);
        SurfaceSelecter.transform.position = Surface[2].transform.position;
    }

    public void SURFACE_4()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 3);
        SurfaceSelecter.transform.position = Surface[3].transform.position;
    }

    public void SURFACE_5()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 4);
        SurfaceSelecter.transform.position = Surface[4].transform.position;
    }

    /// <summary>
    /// SURFACE_6 stores index 5, the last of the six surfaces that Start always unlocks.
    /// </summary>
    public void SURFACE_6()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 5);
        SurfaceSelecter.transform.position = Surface[5].transform.position;
    }

    /// <summary>
    /// SURFACE_7 stores index 6, the first surface that starts locked until RollingLevel 5 or a
    /// finished ad requested by UNLOCK_SUR_7.
    /// </summary>
    public void SURFACE_7()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 6);
        SurfaceSelecter.transform.position = Surface[6].transform.position;
    }

    public void SURFACE_8()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 7);
        SurfaceSelecter.transform.position = Surface[7].transform.position;
    }

    public void SURFACE_9()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 8);
        SurfaceSelecter.transform.position = Surface[8].transform.position;
    }

    /// <summary>
    /// SURFACE_10 stores 9, again because handler numbers are one-based while SurMat and the arrays
    /// are zero-based.
    /// </summary>
    public void SURFACE_10()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 9);
        SurfaceSelecter.transform.position = Surface[9].transform.position;
    }

    public void SURFACE_11()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 10);
        SurfaceSelecter.transform.position = Surface[10].transform.position;
    }

    public void SURFACE_12()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 11);
        SurfaceSelecter.transform.position = Surface[11].transform.position;
    }

    public void SURFACE_13()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 12);
        SurfaceSelecter.transform.position = Surface[12].transform.position;
    }

    public void SURFACE_14()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 13);
        SurfaceSelecter.transform.position = Surface[13].transform.position;
    }

    public void SURFACE_15()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 14);
        SurfaceSelecter.transform.position = Surface[14].transform.position;
    }

    public void SURFACE_16()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 15);
        SurfaceSelecter.transform.position = Surface[15].transform.position;
    }

    public void SURFACE_17()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 16);
        SurfaceSelecter.transform.position = Surface[16].transform.position;
    }

    public void SURFACE_18()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 17);
        SurfaceSelecter.transform.position = Surface[17].transform.position;
    }

    public void SURFACE_19()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 18);
        SurfaceSelecter.transform.position = Surface[18].transform.position;
    }

    public void SURFACE_20()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 19);
        SurfaceSelecter.transform.position = Surface[19].transform.position;
    }

    public void SURFACE_21()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 20);
        SurfaceSelecter.transform.position = Surface[20].transform.position;
    }

    public void SURFACE_22()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 21);
        SurfaceSelecter.transform.position = Surface[21].transform.position;
    }

    public void SURFACE_23()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 22);
        SurfaceSelecter.transform.position = Surface[22].transform.position;
    }

    public void SURFACE_24()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 23);
        SurfaceSelecter.transform.position = Surface[23].transform.position;
    }

    public void SURFACE_25()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 24);
        SurfaceSelecter.transform.position = Surface[24].transform.position;
    }

    public void SURFACE_26()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 25);
        SurfaceSelecter.transform.position = Surface[25].transform.position;
    }

    public void SURFACE_27()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 26);
        SurfaceSelecter.transform.position = Surface[26].transform.position;
    }

    public void SURFACE_28()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 27);
        SurfaceSelecter.transform.position = Surface[27].transform.position;
    }

    public void SURFACE_29()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 28);
        SurfaceSelecter.transform.position = Surface[28].transform.position;
    }

    public void SURFACE_30()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 29);
        SurfaceSelecter.transform.position = Surface[29].transform.position;
    }

    public void SURFACE_31()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 30);
        SurfaceSelecter.transform.position = Surface[30].transform.position;
    }

    public void SURFACE_32()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 31);
        SurfaceSelecter.transform.position = Surface[31].transform.position;
    }

    public void SURFACE_33()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 32);
        SurfaceSelecter.transform.position = Surface[32].transform.position;
    }

    public void SURFACE_34()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 33);
        SurfaceSelecter.transform.position = Surface[33].transform.position;
    }

    public void SURFACE_35()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 34);
        SurfaceSelecter.transform.position = Surface[34].transform.position;
    }

    public void SURFACE_36()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 35);
        SurfaceSelecter.transform.position = Surface[35].transform.position;
    }

    public void SURFACE_37()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 36);
        SurfaceSelecter.transform.position = Surface[36].transform.position;
    }

    public void SURFACE_38()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 37);
        SurfaceSelecter.transform.position = Surface[37].transform.position;
    }

    public void SURFACE_39()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 38);
        SurfaceSelecter.transform.position = Surface[38].transform.position;
    }

    public void SURFACE_40()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 39);
        SurfaceSelecter.transform.position = Surface[39].transform.position;
    }

    public void SURFACE_41()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 40);
        SurfaceSelecter.transform.position = Surface[40].transform.position;
    }

    public void SURFACE_42()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 41);
        SurfaceSelecter.transform.position = Surface[41].transform.position;
    }

    public void SURFACE_43()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 42);
        SurfaceSelecter.transform.position = Surface[42].transform.position;
    }

    public void SURFACE_44()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 43);
        SurfaceSelecter.transform.position = Surface[43].transform.position;
    }

    public void SURFACE_45()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 44);
        SurfaceSelecter.transform.position = Surface[44].transform.position;
    }

    public void SURFACE_46()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 45);
        SurfaceSelecter.transform.position = Surface[45].transform.position;
    }

    public void SURFACE_47()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 46);
        SurfaceSelecter.transform.position = Surface[46].transform.position;
    }

    /// <summary>
    /// SURFACE_48 stores 47, the highest value the refresh loop can match against SurMat.
    /// </summary>
    public void SURFACE_48()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        PlayerPrefs.SetInt("SurMat", 47);
        SurfaceSelecter.transform.position = Surface[47].transform.position;
    }
    #endregion

    #region Surfaces Unlocking
    /// <summary>
    /// UNLOCK_SUR_n raises the flag for index n − 1. This one serves index 6, the lowest surface
    /// that Start leaves locked.
    /// </summary>
    public void UNLOCK_SUR_7()
    {
        // The click clone is made before the ad is requested, so it appears whatever
        // ShowRewardedAd then does.
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        // The request flag is read only when Update next sees AdFinished, after this handler has
        // returned, so setting it after the ad call still comes before the check.
        UAE.ShowRewardedAd();
        // Clearing the whole array leaves at most one flag raised, so the else-if chain in Update
        // never sees two requests. Pressing UNLOCK_SUR_7 and then UNLOCK_SUR_9 before an ad
        // finishes leaves only index 8 set.
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        // This flag is raised after the clear. In the opposite order, the clear would wipe it and
        // the finished ad would unlock nothing.
        SurVideo[6] = true;
    }

    /// <summary>
    /// Raises the flag for index 7, a surface that also unlocks without an ad at RollingLevel 10.
    /// </summary>
    public void UNLOCK_SUR_8()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[7] = true;
    }

    public void UNLOCK_SUR_9()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[8] = true;
    }

    public void UNLOCK_SUR_10()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[9] = true;
    }

    public void UNLOCK_SUR_11()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[10] = true;
    }

    public void UNLOCK_SUR_12()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[11] = true;
    }


    public void UNLOCK_SUR_13()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[12] = true;
    }

    public void UNLOCK_SUR_14()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[13] = true;
    }

    public void UNLOCK_SUR_15()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[14] = true;
    }

    public void UNLOCK_SUR_16()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[15] = true;
    }

    public void UNLOCK_SUR_17()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[16] = true;
    }

    /// <summary>
    /// Raises the flag for index 17; the same surface unlocks without an ad once RollingLevel
    /// reaches 60, since 5 × (17 − 5) = 60.
    /// </summary>
    public void UNLOCK_SUR_18()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[17] = true;
    }

    public void UNLOCK_SUR_19()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[18] = true;
    }

    /// <summary>
    /// Raises the flag for index 19, which the level path reaches at RollingLevel 70.
    /// </summary>
    public void UNLOCK_SUR_20()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[19] = true;
    }

    public void UNLOCK_SUR_21()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[20] = true;
    }

    public void UNLOCK_SUR_22()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[21] = true;
    }

    public void UNLOCK_SUR_23()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[22] = true;
    }

    public void UNLOCK_SUR_24()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[23] = true;
    }

    public void UNLOCK_SUR_25()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[24] = true;
    }

    public void UNLOCK_SUR_26()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[25] = true;
    }

    public void UNLOCK_SUR_27()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[26] = true;
    }

    public void UNLOCK_SUR_28()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[27] = true;
    }

    public void UNLOCK_SUR_29()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[28] = true;
    }

    /// <summary>
    /// Raises the flag for index 29, which the level path reaches at RollingLevel 120.
    /// </summary>
    public void UNLOCK_SUR_30()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[29] = true;
    }

    public void UNLOCK_SUR_31()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[30] = true;
    }

    public void UNLOCK_SUR_32()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[31] = true;
    }

    public void UNLOCK_SUR_33()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[32] = true;
    }

    public void UNLOCK_SUR_34()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[33] = true;
    }

    public void UNLOCK_SUR_35()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[34] = true;
    }

    public void UNLOCK_SUR_36()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[35] = true;
    }

    public void UNLOCK_SUR_37()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[36] = true;
    }

    public void UNLOCK_SUR_38()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[37] = true;
    }

    /// <summary>
    /// Raises the flag for index 38, which the level path reaches at RollingLevel 165.
    /// </summary>
    public void UNLOCK_SUR_39()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[38] = true;
    }

    public void UNLOCK_SUR_40()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[39] = true;
    }

    public void UNLOCK_SUR_41()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[40] = true;
    }

    public void UNLOCK_SUR_42()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[41] = true;
    }

    public void UNLOCK_SUR_43()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[42] = true;
    }

    public void UNLOCK_SUR_44()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[43] = true;
    }

    public void UNLOCK_SUR_45()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[44] = true;
    }

    public void UNLOCK_SUR_46()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[45] = true;
    }

    public void UNLOCK_SUR_47()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[46] = true;
    }

    /// <summary>
    /// Raises the flag for index 47, the last entry the Update chain checks. Without an ad, this
    /// surface needs RollingLevel 210.
    /// </summary>
    public void UNLOCK_SUR_48()
    {
        GameObject clone_button = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(clone_button, 0.5f);
        UAE.ShowRewardedAd();
        System.Array.Clear(SurVideo, 0, SurVideo.Length);
        SurVideo[47] = true;
    }
    #endregion
}
