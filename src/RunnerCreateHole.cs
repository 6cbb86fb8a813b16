/*
 * Spawns obstacles and pickups for a runner game by cycling through ten randomly chosen spawn
 * patterns. Start picks a first pattern and starts a 20-second timer. When ChangeCreate_1 expires,
 * it sets CreateNo to 0, which blocks every pattern branch in Update, and raises create_0 so
 * Update restarts the timer. After a gap of 1.5 seconds (2.5 when RGM reports game over),
 * ChangeCreate_2 picks the next pattern. Each pattern spawns one wave when its flag and CreateNo
 * match and RSM.SpeedManager is positive; its Create_N_Active coroutine then re-sets the flag
 * after that pattern's delay.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class RunnerCreateHole : MonoBehaviour
{
    /// <summary>
    /// Templates cloned by Instantiate, each with its own stored rotation. Coin, Diamond and Heart
    /// are the pickups, and Hole is the hazard of pattern 6. Each Huddle field is used by exactly
    /// one pattern: Huddle_1 to 4 by pattern 1, Huddle_5 by 2, Huddle_6_x by 3, Huddle_7 by 4,
    /// Huddle_8_x by 5, Huddle_9_x by 7, Huddle_10 by 8, Huddle_11_Men by 9 and Huddle_12_Snak by
    /// 10.
    /// </summary>
    public GameObject Hole, Coin, Diamond, Heart, //タイルのほか、アイテムも
    Huddle_1, Huddle_2, Huddle_3, Huddle_4, Huddle_5, Huddle_6_1, Huddle_6_2, Huddle_6_3, Huddle_7,
    Huddle_8_1, Huddle_8_2, Huddle_8_3, Huddle_8_4, Huddle_8_5, Huddle_9_1, Huddle_9_2, Huddle_9_3, Huddle_10, Huddle_11_Men, Huddle_12_Snak; //ハードルは多めに設定

    /// <summary>
    /// create_1 to create_10 are ready flags. True means the pattern spawns its next wave on the
    /// first Update where it is also the current CreateNo and speed is positive. A flag can be left
    /// true after its pattern is replaced; that leftover has no effect until the pattern is chosen
    /// again, and then it spawns at once. create_0 is a one-shot signal from ChangeCreate_1 asking
    /// Update to start the next 20-second timer.
    /// </summary>
    bool create_0,
    create_1, create_2, create_3, create_4, create_5, create_6, create_7, create_8, create_9, create_10;
    /// <summary>
    /// counter drives patterns 2, 4, 9 and 10, while patterns 6 and 8 use their own counters. All
    /// of them are zeroed together at every pattern change, so each run restarts its sequence at 1.
    /// CreateNo holds the active pattern, 1 to 10, or 0 during the gap between patterns.
    /// </summary>
    int counter, create_6_counter, CreateNo, create_8_counter; //カウンターは用途通り

    /// <summary>
    /// SpeedManager must be above zero for any wave to spawn. While it is not, the ready flag
    /// simply stays set and the wave fires as soon as the speed turns positive.
    /// </summary>
    RunnerSpeedManager RSM; //スクリプト使用のため
    /// <summary>
    /// Read only in ChangeCreate_1, to choose how long the gap before the next pattern lasts.
    /// </summary>
    RunnerGameManager RGM;

    // Use this for initialization
    void Start()
    {
        // Both managers are dereferenced later without a null check (RSM in every pattern test,
        // RGM in ChangeCreate_1), so the scene must contain them or those lines throw.
        RSM = FindObjectOfType<RunnerSpeedManager>();
        RGM = FindObjectOfType<RunnerGameManager>();

        // Same reset that ChangeCreate_1 performs, so the first pattern also counts from 1 like
        // every later one.
        counter = 0; create_6_counter = 0; CreateNo = 0; create_8_counter = 0; //カウンター0

        // The int overload of Random.Range excludes its upper bound, so rnd is 1 to 10 and exactly
        // one branch below fires. The first pattern therefore starts immediately, with no gap.
        int rnd = Random.Range(1, 11); //10パターン
        if (rnd == 1) { create_1 = true; CreateNo = 1; }
        else if (rnd == 2) { create_2 = true; CreateNo = 2; }
        else if (rnd == 3) { create_3 = true; CreateNo = 3; }
        else if (rnd == 4) { create_4 = true; CreateNo = 4; }
        else if (rnd == 5) { create_5 = true; CreateNo = 5; }
        else if (rnd == 6) { create_6 = true; CreateNo = 6; }
        else if (rnd == 7) { create_7 = true; CreateNo = 7; }
        else if (rnd == 8) { create_8 = true; CreateNo = 8; }
        else if (rnd == 9) { create_9 = true; CreateNo = 9; }
        else if (rnd == 10) { create_10 = true; CreateNo = 10; }

        // The only place besides Update's create_0 branch that starts this timer, so exactly one
        // ChangeCreate_1 is waiting at any time.
        StartCoroutine(ChangeCreate_1(20f)); //初期設定の20f
    }

    // Update is called once per frame
    void Update()
    {
        // create_0 rises the moment ChangeCreate_1 finishes waiting, so each new 20-second timer
        // starts at the end of the previous one and includes the gap. After the first cycle, a
        // pattern therefore spawns for about 20 − 1.5 = 18.5 seconds, or 17.5 seconds after a game
        // over.
        if (create_0)
        {
            create_0 = false;
            StartCoroutine(ChangeCreate_1(20f)); //毎回20fに再設定
        }

        // Pattern 1 is a set piece: one hurdle at z 90, three pickups at z 95, and a row of three
        // coins at z 115 at x −2, 0 and 2. Clearing the flag first makes this block run once per
        // re-arm instead of once per frame.
        if (create_1 && RSM.SpeedManager > 0 && CreateNo == 1)
        {
            create_1 = false;
            // Values 1 to 4 pick the hurdle variant. The variant also fixes what sits in the
            // centre slot at z 95: a Heart for 1, a Diamond for 2, and a coin for 3 and 4.
            int rnd = Random.Range(1, 5); //4パターン
            if (rnd == 1)
            {
                Vector3 Huddle = new Vector3(0, 0, 90);
                Instantiate(Huddle_1, Huddle, Huddle_1.transform.rotation);

                // Hearts are placed at y 0.8 and Diamonds at y 0.25 in every pattern. Coins use y
                // 0.2, except the centre coin of variants 3 and 4 below.
                Vector3 Item = new Vector3(0, 0.8f, 95);
                Instantiate(Heart, Item, Heart.transform.rotation);
                Vector3 Coin1 = new Vector3(2, 0.2f, 95);
                Instantiate(Coin, Coin1, Coin.transform.rotation);
                Vector3 Coin2 = new Vector3(-2, 0.2f, 95);
                Instantiate(Coin, Coin2, Coin.transform.rotation);

                Vector3 Coin3 = new Vector3(0, 0.2f, 115);
                Instantiate(Coin, Coin3, Coin.transform.rotation);
                Vector3 Coin4 = new Vector3(2, 0.2f, 115);
                Instantiate(Coin, Coin4, Coin.transform.rotation);
                Vector3 Coin5 = new Vector3(-2, 0.2f, 115);
                Instantiate(Coin, Coin5, Coin.transform.rotation);
            }
            else if (rnd == 2)
            {
                Vector3 Huddle = new Vector3(0, 0, 90);
                Instantiate(Huddle_2, Huddle, Huddle_2.transform.rotation);

                Vector3 Item = new Vector3(0, 0.25f, 95);
                Instantiate(Diamond, Item, Diamond.transform.rotation);
                Vector3 Coin1 = new Vector3(2, 0.2f, 95);
                Instantiate(Coin, Coin1, Coin.transform.rotation);
                Vector3 Coin2 = new Vector3(-2, 0.2f, 95);
                Instantiate(Coin, Coin2, Coin.transform.rotation);

                Vector3 Coin3 = new Vector3(0, 0.2f, 115);
                Instantiate(Coin, Coin3, Coin.transform.rotation);
                Vector3 Coin4 = new Vector3(2, 0.2f, 115);
                Instantiate(Coin, Coin4, Coin.transform.rotation);
                Vector3 Coin5 = new Vector3(-2, 0.2f, 115);
                Instantiate(Coin, Coin5, Coin.transform.rotation);
            }
            else if (rnd == 3)
            {
                Vector3 Huddle = new Vector3(0, 0, 90);
                Instantiate(Huddle_3, Huddle, Huddle_3.transform.rotation);

                Vector3 Item = new Vector3(0, 0.25f, 95);
                // This centre coin takes the y of 0.25 that a Diamond uses in the same slot, not
                // the usual 0.2 for coins.
                Instantiate(Coin, Item, Coin.transform.rotation);
                Vector3 Coin1 = new Vector3(2, 0.2f, 95);
                Instantiate(Coin, Coin1, Coin.transform.rotation);
                Vector3 Coin2 = new Vector3(-2, 0.2f, 95);
                Instantiate(Coin, Coin2, Coin.transform.rotation);

                Vector3 Coin3 = new Vector3(0, 0.2f, 115);
                Instantiate(Coin, Coin3, Coin.transform.rotation);
                Vector3 Coin4 = new Vector3(2, 0.2f, 115);
                Instantiate(Coin, Coin4, Coin.transform.rotation);
                Vector3 Coin5 = new Vector3(-2, 0.2f, 115);
                Instantiate(Coin, Coin5, Coin.transform.rotation);
            }
            else if (rnd == 4)
            {
                Vector3 Huddle = new Vector3(0, 0, 90);
                Instantiate(Huddle_4, Huddle, Huddle_4.transform.rotation);

                Vector3 Item = new Vector3(0, 0.25f, 95);
                Instantiate(Coin, Item, Coin.transform.rotation);
                Vector3 Coin1 = new Vector3(2, 0.2f, 95);
                Instantiate(Coin, Coin1, Coin.transform.rotation);
                Vector3 Coin2 = new Vector3(-2, 0.2f, 95);
                Instantiate(Coin, Coin2, Coin.transform.rotation);

                Vector3 Coin3 = new Vector3(0, 0.2f, 115);
                Instantiate(Coin, Coin3, Coin.transform.rotation);
                Vector3 Coin4 = new Vector3(2, 0.2f, 115);
                Instantiate(Coin, Coin4, Coin.transform.rotation);
                Vector3 Coin5 = new Vector3(-2, 0.2f, 115);
                Instantiate(Coin, Coin5, Coin.transform.rotation);
            }

            // Re-arms pattern 1 one second after this wave. WaitForSeconds runs on scaled time, so
            // a timeScale of 0 also holds back every re-arm and pattern change in this class.
            StartCoroutine(Create_1_Active(1f)); //生成して生成
        }
        // Pattern 2 streams one object per wave at z 90, with x random in [−4, 4]. The counter
        // picks the kind: 60 gives a Heart, 30 a Diamond, other multiples of 3 a Coin, and
        // everything else a Huddle_5. The tests must stay in this order, because 60 is also a
        // multiple of 30 and of 3.
        if (create_2 && RSM.SpeedManager > 0 && CreateNo == 2)
        {
            create_2 = false;
            // Starts from 0 after every reset. Waves 1 and 2 are hurdles, 3 is a coin, 4 and 5 are
            // hurdles, 6 is a coin, and so on, so two waves in three are hurdles.
            counter++; //カウントを回す
            if (counter % 60 == 0)
            {
                Vector3 Item = new Vector3(Random.Range(-4f, 4f), 0.8f, 90);
                Instantiate(Heart, Item, Heart.transform.rotation);
            }
            else if (counter % 30 == 0)
            {
                Vector3 Item = new Vector3(Random.Range(-4f, 4f), 0.25f, 90);
                Instantiate(Diamond, Item, Diamond.transform.rotation);
            }
            else if (counter % 3 == 0)
            {
                Vector3 Item = new Vector3(Random.Range(-4f, 4f), 0.2f, 90);
                Instantiate(Coin, Item, Coin.transform.rotation);
            }
            else
            {
                // Huddle_5 is raised to y 0.5, while the stream hurdles of patterns 4, 8, 9 and 10
                // use y 0.
                Vector3 Huddle = new Vector3(Random.Range(-4f, 4f), 0.5f, 90);
                Instantiate(Huddle_5, Huddle, Huddle_5.transform.rotation);
            }
            // At four waves a second, the counter reaches 30 about 7.5 seconds into the pattern
            // and 60 about 15 seconds in. An 18.5-second run therefore gets one Diamond and one
            // Heart; frame timing stretches each interval slightly.
            StartCoroutine(Create_2_Active(0.25f));
        }
        // Pattern 3 works like pattern 1 but uses Huddle_6_1 to 6_3 and adds a third coin row at z
        // 125. The separate if statements still pick only one variant, because rnd holds a single
        // value.
        if (create_3 && RSM.SpeedManager > 0 && CreateNo == 3)
        {
            create_3 = false;
            // Values 1 to 3 put a Heart, a Diamond or a plain coin in the centre slot at z 95.
            int rnd = Random.Range(1, 4); //3パターン
            if (rnd == 1)
            {
                Vector3 Huddle = new Vector3(0, 0, 90);
                Instantiate(Huddle_6_1, Huddle, Huddle_6_1.transform.rotation);

                Vector3 Item = new Vector3(0, 0.8f, 95);
                Instantiate(Heart, Item, Heart.transform.rotation);
                Vector3 Coin1 = new Vector3(2, 0.2f, 95);
                Instantiate(Coin, Coin1, Coin.transform.rotation);
                Vector3 Coin2 = new Vector3(-2, 0.2f, 95);
                Instantiate(Coin, Coin2, Coin.transform.rotation);

                Vector3 Coin3 = new Vector3(0, 0.2f, 115);
                Instantiate(Coin, Coin3, Coin.transform.rotation);
                Vector3 Coin4 = new Vector3(2, 0.2f, 115);
                Instantiate(Coin, Coin4, Coin.transform.rotation);
                Vector3 Coin5 = new Vector3(-2, 0.2f, 115);
                Instantiate(Coin, Coin5, Coin.transform.rotation);

                Vector3 Coin6 = new Vector3(0, 0.2f, 125);
                Instantiate(Coin, Coin6, Coin.transform.rotation);
                Vector3 Coin7 = new Vector3(2, 0.2f, 125);
                Instantiate(Coin, Coin7, Coin.transform.rotation);
                Vector3 Coin8 = new Vector3(-2, 0.2f, 125);
                Instantiate(Coin, Coin8, Coin.transform.rotation);
            }
            if (rnd == 2)
            {
                Vector3 Huddle = new Vector3(0, 0, 90);
                Instantiate(Huddle_6_2, Huddle, Huddle_6_2.transform.rotation);

                Vector3 Item = new Vector3(0, 0.25f, 95);
                Instantiate(Diamond, Item, Diamond.transform.rotation);
                Vector3 Coin1 = new Vector3(2, 0.2f, 95);
                Instantiate(Coin, Coin1, Coin.transform.rotation);
                Vector3 Coin2 = new Vector3(-2, 0.2f, 95);
                Instantiate(Coin, Coin2, Coin.transform.rotation);

                Vector3 Coin3 = new Vector3(0, 0.2f, 115);
                Instantiate(Coin, Coin3, Coin.transform.rotation);
                Vector3 Coin4 = new Vector3(2, 0.2f, 115);
                Instantiate(Coin, Coin4, Coin.transform.rotation);
                Vector3 Coin5 = new Vector3(-2, 0.2f, 115);
                Instantiate(Coin, Coin5, Coin.transform.rotation);

                Vector3 Coin6 = new Vector3(0, 0.2f, 125);
                Instantiate(Coin, Coin6, Coin.transform.rotation);
                Vector3 Coin7 = new Vector3(2, 0.2f, 125);
                Instantiate(Coin, Coin7, Coin.transform.rotation);
                Vector3 Coin8 = new Vector3(-2, 0.2f, 125);
                Instantiate(Coin, Coin8, Coin.transform.rotation);
            }
            if (rnd == 3)
            {
                Vector3 Huddle = new Vector3(0, 0, 90);
                Instantiate(Huddle_6_3, Huddle, Huddle_6_3.transform.rotation);

                Vector3 Coin0 = new Vector3(0, 0.2f, 95);
                Instantiate(Coin, Coin0, Coin.transform.rotation);
                Vector3 Coin1 = new Vector3(2, 0.2f, 95);
                Instantiate(Coin, Coin1, Coin.transform.rotation);
                Vector3 Coin2 = new Vector3(-2, 0.2f, 95);
                Instantiate(Coin, Coin2, Coin.transform.rotation);

                Vector3 Coin3 = new Vector3(0, 0.2f, 115);
                Instantiate(Coin, Coin3, Coin.transform.rotation);
                Vector3 Coin4 = new Vector3(2, 0.2f, 115);
                Instantiate(Coin, Coin4, Coin.transform.rotation);
                Vector3 Coin5 = new Vector3(-2, 0.2f, 115);
                Instantiate(Coin, Coin5, Coin.transform.rotation);

                Vector3 Coin6 = new Vector3(0, 0.2f, 125);
                Instantiate(Coin, Coin6, Coin.transform.rotation);
                Vector3 Coin7 = new Vector3(2, 0.2f, 125);
                Instantiate(Coin, Coin7, Coin.transform.rotation);
                Vector3 Coin8 = new Vector3(-2, 0.2f, 125);
                Instantiate(Coin, Coin8, Coin.transform.rotation);
            }
            // With a 2-second re-arm, a run of about 18.5 seconds fits roughly ten waves of this
            // layout, starting 1.5 seconds after the gap opens.
            StartCoroutine(Create_3_Active(2f));
        }
        // Pattern 4 uses the same counter rule and 0.25-second spacing as pattern 2, but its
        // hurdle is Huddle_7 at y 0.
        if (create_4 && RSM.SpeedManager > 0 && CreateNo == 4)
        {
            create_4 = false;
            // Shared with patterns 2, 9 and 10. Only the branch matching CreateNo can run, and the
            // counter is zeroed at every change, so no sequence carries over from another pattern.
            counter++; //カウントを回す
            if (counter % 60 == 0)
            {
                Vector3 Item = new Vector3(Random.Range(-4f, 4f), 0.8f, 90);
                Instantiate(Heart, Item, Heart.transform.rotation);
            }
            else if (counter % 30 == 0)
            {
                Vector3 Item = new Vector3(Random.Range(-4f, 4f), 0.25f, 90);
                Instantiate(Diamond, Item, Diamond.transform.rotation);
            }
            else if (counter % 3 == 0)
            {
                Vector3 Item = new Vector3(Random.Range(-4f, 4f), 0.2f, 90);
                Instantiate(Coin, Item, Coin.transform.rotation);
            }
            else
            {
                Vector3 Huddle = new Vector3(Random.Range(-4f, 4f), 0, 90);
                Instantiate(Huddle_7, Huddle, Huddle_7.transform.rotation);
            }
            StartCoroutine(Create_4_Active(0.25f));
        }
        // Pattern 5 places one of Huddle_8_1 to 8_5 at z 90 and coin rows at z 115 and 125,
        // leaving no coins at z 95. Variant 1 adds a Heart, variant 2 adds a Diamond, and variants
        // 3 to 5 add no extra pickup.
        if (create_5 && RSM.SpeedManager > 0 && CreateNo == 5)
        {
            create_5 = false;
            // Values 1 to 5, one per hurdle variant.
            int rnd = Random.Range(1, 6); //5パターン
            if (rnd == 1)
            {
                Vector3 Huddle = new Vector3(0, 0, 90);
                Instantiate(Huddle_8_1, Huddle, Huddle_8_1.transform.rotation);

                // The only set piece that puts its extra pickup off centre, at x 2.
                Vector3 Item = new Vector3(2, 0.8f, 95);
                Instantiate(Heart, Item, Heart.transform.rotation);

                Vector3 Coin3 = new Vector3(0, 0.2f, 115);
                Instantiate(Coin, Coin3, Coin.transform.rotation);
                Vector3 Coin4 = new Vector3(2, 0.2f, 115);
                Instantiate(Coin, Coin4, Coin.transform.rotation);
                Vector3 Coin5 = new Vector3(-2, 0.2f, 115);
                Instantiate(Coin, Coin5, Coin.transform.rotation);

                Vector3 Coin6 = new Vector3(0, 0.2f, 125);
                Instantiate(Coin, Coin6, Coin.transform.rotation);
                Vector3 Coin7 = new Vector3(2, 0.2f, 125);
                Instantiate(Coin, Coin7, Coin.transform.rotation);
                Vector3 Coin8 = new Vector3(-2, 0.2f, 125);
                Instantiate(Coin, Coin8, Coin.transform.rotation);
            }
            if (rnd == 2)
            {
                Vector3 Huddle = new Vector3(0, 0, 90);
                Instantiate(Huddle_8_2, Huddle, Huddle_8_2.transform.rotation);

                Vector3 Item = new Vector3(0, 0.25f, 95);
                Instantiate(Diamond, Item, Diamond.transform.rotation);

                Vector3 Coin3 = new Vector3(0, 0.2f, 115);
                Instantiate(Coin, Coin3, Coin.transform.rotation);
                Vector3 Coin4 = new Vector3(2, 0.2f, 115);
                Instantiate(Coin, Coin4, Coin.transform.rotation);
                Vector3 Coin5 = new Vector3(-2, 0.2f, 115);
                Instantiate(Coin, Coin5, Coin.transform.rotation);

                Vector3 Coin6 = new Vector3(0, 0.2f, 125);
                Instantiate(Coin, Coin6, Coin.transform.rotation);
                Vector3 Coin7 = new Vector3(2, 0.2f, 125);
                Instantiate(Coin, Coin7, Coin.transform.rotation);
                Vector3 Coin8 = new Vector3(-2, 0.2f, 125);
                Instantiate(Coin, Coin8, Coin.transform.rotation);
            }
            if (rnd == 3)
            {
                Vector3 Huddle = new Vector3(0, 0, 90);
                Instantiate(Huddle_8_3, Huddle, Huddle_8_3.transform.rotation);

                Vector3 Coin3 = new Vector3(0, 0.2f, 115);
                Instantiate(Coin, Coin3, Coin.transform.rotation);
                Vector3 Coin4 = new Vector3(2, 0.2f, 115);
                Instantiate(Coin, Coin4, Coin.transform.rotation);
                Vector3 Coin5 = new Vector3(-2, 0.2f, 115);
                Instantiate(Coin, Coin5, Coin.transform.rotation);

                Vector3 Coin6 = new Vector3(0, 0.2f, 125);
                Instantiate(Coin, Coin6, Coin.transform.rotation);
                Vector3 Coin7 = new Vector3(2, 0.2f, 125);
                Instantiate(Coin, Coin7, Coin.transform.rotation);
                Vector3 Coin8 = new Vector3(-2, 0.2f, 125);
                Instantiate(Coin, Coin8, Coin.transform.rotation);
            }
            if (rnd == 4)
            {
                Vector3 Huddle = new Vector3(0, 0, 90);
                Instantiate(Huddle_8_4, Huddle, Huddle_8_4.transform.rotation);

                Vector3 Coin3 = new Vector3(0, 0.2f, 115);
                Instantiate(Coin, Coin3, Coin.transform.rotation);
                Vector3 Coin4 = new Vector3(2, 0.2f, 115);
                Instantiate(Coin, Coin4, Coin.transform.rotation);
                Vector3 Coin5 = new Vector3(-2, 0.2f, 115);
                Instantiate(Coin, Coin5, Coin.transform.rotation);

                Vector3 Coin6 = new Vector3(0, 0.2f, 125);
                Instantiate(Coin, Coin6, Coin.transform.rotation);
                Vector3 Coin7 = new Vector3(2, 0.2f, 125);
                Instantiate(Coin, Coin7, Coin.transform.rotation);
                Vector3 Coin8 = new Vector3(-2, 0.2f, 125);
                Instantiate(Coin, Coin8, Coin.transform.rotation);
            }
            if (rnd == 5)
            {
                Vector3 Huddle = new Vector3(0, 0, 90);
                Instantiate(Huddle_8_5, Huddle, Huddle_8_5.transform.rotation);

                Vector3 Coin3 = new Vector3(0, 0.2f, 115);
                Instantiate(Coin, Coin3, Coin.transform.rotation);
                Vector3 Coin4 = new Vector3(2, 0.2f, 115);
                Instantiate(Coin, Coin4, Coin.transform.rotation);
                Vector3 Coin5 = new Vector3(-2, 0.2f, 115);
                Instantiate(Coin, Coin5, Coin.transform.rotation);

                Vector3 Coin6 = new Vector3(0, 0.2f, 125);
                Instantiate(Coin, Coin6, Coin.transform.rotation);
                Vector3 Coin7 = new Vector3(2, 0.2f, 125);
                Instantiate(Coin, Coin7, Coin.transform.rotation);
                Vector3 Coin8 = new Vector3(-2, 0.2f, 125);
                Instantiate(Coin, Coin8, Coin.transform.rotation);
            }

            // Re-arm delay of 1.5 seconds, between the 1 second of pattern 1 and the 2 seconds of
            // patterns 3 and 7.
            StartCoroutine(Create_5_Active(1.5f));
        }
        // Pattern 6 is the stream rule with its own counter and a Hole in place of a hurdle,
        // raised to y 0.6.
        if (create_6 && RSM.SpeedManager > 0 && CreateNo == 6)
        {
            create_6 = false;
            // Zeroed together with the other counters in ChangeCreate_1, so it follows the same
            // sequence: 1 and 2 spawn Holes, 3 a coin, 30 a Diamond and 60 a Heart.
            create_6_counter++; //カウントを回す
            if (create_6_counter % 60 == 0)
            {
                Vector3 Item = new Vector3(Random.Range(-4f, 4f), 0.8f, 90);
                Instantiate(Heart, Item, Heart.transform.rotation);
            }
            else if (create_6_counter % 30 == 0)
            {
                Vector3 Item = new Vector3(Random.Range(-4f, 4f), 0.25f, 90);
                Instantiate(Diamond, Item, Diamond.transform.rotation);
            }
            else if (create_6_counter % 3 == 0)
            {
                Vector3 Item = new Vector3(Random.Range(-4f, 4f), 0.2f, 90);
                Instantiate(Coin, Item, Coin.transform.rotation);
            }
            else
            {
                Vector3 Huddle = new Vector3(Random.Range(-4f, 4f), 0.6f, 90);
                Instantiate(Hole, Huddle, Hole.transform.rotation);
            }
            StartCoroutine(Create_6_Active(0.25f));
        }
        // Pattern 7 uses Huddle_9_1 to 9_3 with the same three-row coin grid as pattern 3. Here
        // variant 1 carries the Diamond and variant 2 the Heart, the reverse of pattern 3.
        if (create_7 && RSM.SpeedManager > 0 && CreateNo == 7)
        {
            create_7 = false;
            int rnd = Random.Range(1, 4); //3パターン
            if (rnd == 1)
            {
                Vector3 Huddle = new Vector3(0, 0, 90);
                Instantiate(Huddle_9_1, Huddle, Huddle_9_1.transform.rotation);

                Vector3 Item = new Vector3(0, 0.25f, 95);
                Instantiate(Diamond, Item, Diamond.transform.rotation);
                Vector3 Coin1 = new Vector3(2, 0.2f, 95);
                Instantiate(Coin, Coin1, Coin.transform.rotation);
                Vector3 Coin2 = new Vector3(-2, 0.2f, 95);
                Instantiate(Coin, Coin2, Coin.transform.rotation);

                Vector3 Coin3 = new Vector3(0, 0.2f, 115);
                Instantiate(Coin, Coin3, Coin.transform.rotation);
                Vector3 Coin4 = new Vector3(2, 0.2f, 115);
                Instantiate(Coin, Coin4, Coin.transform.rotation);
                Vector3 Coin5 = new Vector3(-2, 0.2f, 115);
                Instantiate(Coin, Coin5, Coin.transform.rotation);

                Vector3 Coin6 = new Vector3(0, 0.2f, 125);
                Instantiate(Coin, Coin6, Coin.transform.rotation);
                Vector3 Coin7 = new Vector3(2, 0.2f, 125);
                Instantiate(Coin, Coin7, Coin.transform.rotation);
                Vector3 Coin8 = new Vector3(-2, 0.2f, 125);
                Instantiate(Coin, Coin8, Coin.transform.rotation);
            }
            if (rnd == 2)
            {
                Vector3 Huddle = new Vector3(0, 0, 90);
                Instantiate(Huddle_9_2, Huddle, Huddle_9_2.transform.rotation);

                Vector3 Item = new Vector3(0, 0.8f, 95);
                Instantiate(Heart, Item, Heart.transform.rotation);
                Vector3 Coin1 = new Vector3(2, 0.2f, 95);
                Instantiate(Coin, Coin1, Coin.transform.rotation);
                Vector3 Coin2 = new Vector3(-2, 0.2f, 95);
                Instantiate(Coin, Coin2, Coin.transform.rotation);

                Vector3 Coin3 = new Vector3(0, 0.2f, 115);
                Instantiate(Coin, Coin3, Coin.transform.rotation);
                Vector3 Coin4 = new Vector3(2, 0.2f, 115);
                Instantiate(Coin, Coin4, Coin.transform.rotation);
                Vector3 Coin5 = new Vector3(-2, 0.2f, 115);
                Instantiate(Coin, Coin5, Coin.transform.rotation);

                Vector3 Coin6 = new Vector3(0, 0.2f, 125);
                Instantiate(Coin, Coin6, Coin.transform.rotation);
                Vector3 Coin7 = new Vector3(2, 0.2f, 125);
                Instantiate(Coin, Coin7, Coin.transform.rotation);
                Vector3 Coin8 = new Vector3(-2, 0.2f, 125);
                Instantiate(Coin, Coin8, Coin.transform.rotation);
            }
            if (rnd == 3)
            {
                Vector3 Huddle = new Vector3(0, 0, 90);
                Instantiate(Huddle_9_3, Huddle, Huddle_9_3.transform.rotation);

                Vector3 Coin0 = new Vector3(0, 0.2f, 95);
                Instantiate(Coin, Coin0, Coin.transform.rotation);
                Vector3 Coin1 = new Vector3(2, 0.2f, 95);
                Instantiate(Coin, Coin1, Coin.transform.rotation);
                Vector3 Coin2 = new Vector3(-2, 0.2f, 95);
                Instantiate(Coin, Coin2, Coin.transform.rotation);

                Vector3 Coin3 = new Vector3(0, 0.2f, 115);
                Instantiate(Coin, Coin3, Coin.transform.rotation);
                Vector3 Coin4 = new Vector3(2, 0.2f, 115);
                Instantiate(Coin, Coin4, Coin.transform.rotation);
                Vector3 Coin5 = new Vector3(-2, 0.2f, 115);
                Instantiate(Coin, Coin5, Coin.transform.rotation);

                Vector3 Coin6 = new Vector3(0, 0.2f, 125);
                Instantiate(Coin, Coin6, Coin.transform.rotation);
                Vector3 Coin7 = new Vector3(2, 0.2f, 125);
                Instantiate(Coin, Coin7, Coin.transform.rotation);
                Vector3 Coin8 = new Vector3(-2, 0.2f, 125);
                Instantiate(Coin, Coin8, Coin.transform.rotation);
            }
            // Same 2-second spacing as pattern 3.
            StartCoroutine(Create_7_Active(2f));
        }
        // Pattern 8 is the stream rule with its own counter and Huddle_10 placed at y 0.
        if (create_8 && RSM.SpeedManager > 0 && CreateNo == 8)
        {
            create_8 = false;
            create_8_counter++; //カウントを回す
            if (create_8_counter % 60 == 0)
            {
                Vector3 Item = new Vector3(Random.Range(-4f, 4f), 0.8f, 90);
                Instantiate(Heart, Item, Heart.transform.rotation);
            }
            else if (create_8_counter % 30 == 0)
            {
                Vector3 Item = new Vector3(Random.Range(-4f, 4f), 0.25f, 90);
                Instantiate(Diamond, Item, Diamond.transform.rotation);
            }
            else if (create_8_counter % 3 == 0)
            {
                Vector3 Item = new Vector3(Random.Range(-4f, 4f), 0.2f, 90);
                Instantiate(Coin, Item, Coin.transform.rotation);
            }
            else
            {
                Vector3 Huddle = new Vector3(Random.Range(-4f, 4f), 0f, 90);
                Instantiate(Huddle_10, Huddle, Huddle_10.transform.rotation);
            }
            StartCoroutine(Create_8_Active(0.25f));
        }
        // Pattern 9 is the stream rule on the shared counter. The Huddle_11_Men x range is
        // narrowed to [−3, 3], while pickups keep [−4, 4].
        if (create_9 && RSM.SpeedManager > 0 && CreateNo == 9)
        {
            create_9 = false;
            counter++; //カウントを回す
            if (counter % 60 == 0)
            {
                Vector3 Item = new Vector3(Random.Range(-4f, 4f), 0.8f, 90);
                Instantiate(Heart, Item, Heart.transform.rotation);
            }
            else if (counter % 30 == 0)
            {
                Vector3 Item = new Vector3(Random.Range(-4f, 4f), 0.25f, 90);
                Instantiate(Diamond, Item, Diamond.transform.rotation);
            }
            else if (counter % 3 == 0)
            {
                Vector3 Item = new Vector3(Random.Range(-4f, 4f), 0.2f, 90);
                Instantiate(Coin, Item, Coin.transform.rotation);
            }
            else
            {
                Vector3 Huddle = new Vector3(Random.Range(-3f, 3f), 0, 90);
                Instantiate(Huddle_11_Men, Huddle, Huddle_11_Men.transform.rotation);
            }
            StartCoroutine(Create_9_Active(0.25f));
        }
        // Pattern 10 is the same again, with Huddle_12_Snak and an x range of [−3.5, 3.5].
        if (create_10 && RSM.SpeedManager > 0 && CreateNo == 10)
        {
            create_10 = false;
            counter++; //カウントを回す
            if (counter % 60 == 0)
            {
                Vector3 Item = new Vector3(Random.Range(-4f, 4f), 0.8f, 90);
                Instantiate(Heart, Item, Heart.transform.rotation);
            }
            else if (counter % 30 == 0)
            {
                Vector3 Item = new Vector3(Random.Range(-4f, 4f), 0.25f, 90);
                Instantiate(Diamond, Item, Diamond.transform.rotation);
            }
            else if (counter % 3 == 0)
            {
                Vector3 Item = new Vector3(Random.Range(-4f, 4f), 0.2f, 90);
                Instantiate(Coin, Item, Coin.transform.rotation);
            }
            else
            {
                Vector3 Huddle = new Vector3(Random.Range(-3.5f, 3.5f), 0, 90);
                Instantiate(Huddle_12_Snak, Huddle, Huddle_12_Snak.transform.rotation);
            }
            StartCoroutine(Create_10_Active(0.25f));
        }
    }

    /// <summary>
    /// Ends the current pattern after waitTime. Setting CreateNo to 0 blocks every branch of
    /// Update, even if the old pattern's flag is re-armed during the gap. The counter reset makes
    /// the next pattern begin its modulo sequence at 1. The next 20-second timer is handed to
    /// Update through create_0 rather than started here.
    /// </summary>
    IEnumerator ChangeCreate_1(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        create_0 = true; //falseの段階で立ち上げる
        counter = 0; create_6_counter = 0; CreateNo = 0; create_8_counter = 0; //カウントリセット
        // GameOver is read once, when the wait ends. A game over stretches the spawn-free gap from
        // 1.5 to 2.5 seconds; patterns keep cycling either way.
        if (RGM.GameOver == true)
        {
            StartCoroutine(ChangeCreate_2(2.5f));
        }
        else
        {
            StartCoroutine(ChangeCreate_2(1.5f)); //生成間隔
        }
    }
    /// <summary>
    /// Chooses the next pattern once the gap has passed. Setting its flag here is what fires the
    /// first wave on the next Update, and the pattern's Create_N_Active coroutine then keeps it
    /// going. The same pattern that just ended can be picked again.
    /// </summary>
    IEnumerator ChangeCreate_2(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        // Values 1 to 10, each equally likely, matching the ten branches in Update.
        int rnd = Random.Range(1, 11); //10パターン
        if (rnd == 1)
        {
            CreateNo = 1; create_1 = true; //生成する数字を入力して、生成
        }
        else if (rnd == 2)
        {
            CreateNo = 2; create_2 = true;
        }
        else if (rnd == 3)
        {
            CreateNo = 3; create_3 = true;
        }
        else if (rnd == 4)
        {
            CreateNo = 4; create_4 = true;
        }
        else if (rnd == 5)
        {
            CreateNo = 5; create_5 = true;
        }
        else if (rnd == 6)
        {
            CreateNo = 6; create_6 = true;
        }
        else if (rnd == 7)
        {
            CreateNo = 7; create_7 = true;
        }
        else if (rnd == 8)
        {
            CreateNo = 8; create_8 = true;
        }
        else if (rnd == 9)
        {
            CreateNo = 9; create_9 = true;
        }
        else if (rnd == 10)
        {
            CreateNo = 10; create_10 = true;
        }
    }
    /// <summary>
    /// Sets only the flag, not CreateNo. If the pattern was replaced during the wait, the flag
    /// stays true with no effect until pattern 1 is chosen again.
    /// </summary>
    IEnumerator Create_1_Active(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        create_1 = true; //生成地が作成した時間から再び動き出す
    }
    /// <summary>
    /// Re-arm for pattern 2; with its 0.25-second delay, the counter advances about four times a
    /// second.
    /// </summary>
    IEnumerator Create_2_Active(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        create_2 = true;
    }
    /// <summary>
    /// Re-arm for pattern 3, called with 2 seconds.
    /// </summary>
    IEnumerator Create_3_Active(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        create_3 = true;
    }
    /// <summary>
    /// Re-arm for pattern 4, called with 0.25 seconds.
    /// </summary>
    IEnumerator Create_4_Active(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        create_4 = true;
    }
    /// <summary>
    /// Re-arm for pattern 5, called with 1.5 seconds.
    /// </summary>
    IEnumerator Create_5_Active(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        create_5 = true;
    }
    /// <summary>
    /// Re-arm for pattern 6, which paces create_6_counter.
    /// </summary>
    IEnumerator Create_6_Active(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        create_6 = true;
    }
    /// <summary>
    /// Re-arm for pattern 7, called with 2 seconds.
    /// </summary>
    IEnumerator Create_7_Active(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        create_7 = true;
    }
    /// <summary>
    /// Re-arm for pattern 8, which paces create_8_counter.
    /// </summary>
    IEnumerator Create_8_Active(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        create_8 = true;
    }
    /// <summary>
    /// Re-arm for pattern 9, called with 0.25 seconds.
    /// </summary>
    IEnumerator Create_9_Active(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        create_9 = true;
    }
    /// <summary>
    /// Re-arm for pattern 10, the last of the ten; like the others, it waits on scaled time.
    /// </summary>
    IEnumerator Create_10_Active(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        create_10 = true;
    }
}
