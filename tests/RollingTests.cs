/*
 * Plays rolling mode through HostRun.Run scripts, with optional starting prefs and a seed. The
 * seed fixes where balls and holes start, so each tilt plan below only works with the seed it was
 * made for. The helpers cut the text log into per-object lines, show states, last prefs values,
 * ball coordinates and lit stars. The last few tests skip the menus: HostRun.Load opens
 * RollingGamePlay with prefs given as key/value pairs, the test sets the hole's counters and steps
 * one frame, and then checks what the manager did.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    /// <summary>Rolling mode, jobs 10 to 12: the level grid, the tilting board and its panels.</summary>
    [Collection("Engine")]
    public class RollingTests
    {
        /// <summary>
        /// Gets to the level grid: the menu wait, PLAY, ROLLING, then a short wait for the grid
        /// scene to build.
        /// </summary>
        const string Grid = "wait 2.1; press MainMenuManager.PLAY; press SelectGameModeManager.ROLLING; wait 0.05";
        /// <summary>
        /// Neither the clock nor the holes start until this press.
        /// </summary>
        const string Tap = "press RollingGamePlayManager.TAP_TO_PLAY";
        /// <summary>
        /// Level n can only be clicked when it is open, which means RollingLevel must be at least n
        /// - 1 (RollingLevel 2 opens level 3, and 10 opens level 11).
        /// </summary>
        static string Level(int n) => Grid + "; click Level_" + n + "; wait 0.05";

        // Tilts planned for level 1 on these seeds (balls and holes are placed by the seed).
        const string WhiteThenRed = "tilt -0.02 0.1"; // seed 9: the white ball sinks after 3 s, the red one after 3.6 s
        const string RedFirstOnce = "tilt -0.15 0.13; wait 1; tilt 0.11 0.03; wait 1"; // seed 12: red, then white and red
        /// <summary>
        /// Used with seed 12 right after RedFirstOnce, and goes on from the board that RedFirstOnce
        /// leaves, sinking the remaining balls to finish the level.
        /// </summary>
        const string RedFirstOnceThenWin = "tilt -0.03 -0.35; wait 1; tilt 0.07 0.01; wait 1; tilt -0.20 0.50; wait 1; tilt -0.05 -0.16; wait 1";
        /// <summary>
        /// Three red balls sink before the whites, and then the level is completed.
        /// </summary>
        const string RedFirstThriceThenWin = "tilt -0.07 -0.19; wait 1; tilt 0.17 0.36; wait 1; tilt 0.01 0.02; wait 2; " + // seed 21
            "tilt -0.16 -0.41; wait 1; tilt 0.09 0.02; wait 1; tilt -0.02 -0.02; wait 1; tilt 0.28 0.38; wait 1; " +
            "tilt -0.25 -0.20; wait 1; tilt -0.07 0.08; wait 1; tilt 0.10 0.33; wait 1; tilt 0.11 -0.03; wait 1";

        /// <summary>Every line printed for that object name, in order.</summary>
        static List<string> Lines(string output, string name) =>
            output.Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith(name + " ")).ToList();

        /// <summary>"active" or "inactive" from each "show NAME" line of that object, in order.</summary>
        static string[] States(string output, string name) => output.Split('\n')
            .Where(l => l.StartsWith(name + " ") && l.EndsWith("active")).Select(l => l.Split(' ').Last()).ToArray();

        /// <summary>
        /// Prefs dumps are "type key value", so this finds the last line whose second word is the
        /// key, which is the most recent dump. It returns "" when the key never appears.
        /// </summary>
        static string Prefs(string output, string key) =>
            output.Split('\n').Select(l => l.Trim()).LastOrDefault(l => l.Split(' ').ElementAtOrDefault(1) == key) ?? "";

        /// <summary>(x, z) of each ball on the n-th full screen shown.</summary>
        static List<(float x, float z)> Balls(string output, int screen)
        {
            // Element 0 of the split is the text before the first dump, so screen n is at index n
            // + 1. The regex keeps x and z and skips y.
            string shown = output.Split("\nscene ")[screen + 1];
            // The log writes '.' as its decimal point, so parsing uses the invariant culture
            // whatever the test machine's culture is.
            return Regex.Matches(shown, @"Player(Red|White)Ball\w*\(Clone\) \[\w+\] pos=\(([-\d.]+), [-\d.]+, ([-\d.]+)\)")
                .Select(m => (float.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture), float.Parse(m.Groups[3].Value, CultureInfo.InvariantCulture))).ToList();
        }

        /// <summary>How many star sprites are on for that level ball on the last full screen shown.</summary>
        static int Stars(string output, int level)
        {
            // Only the last dump is searched. The star lines are expected within the seven lines
            // after the level ball's line.
            List<string> lines = output.Split("\nscene ").Last().Split('\n').Select(l => l.Trim()).ToList();
            int ball = lines.FindIndex(l => l.StartsWith("Level_" + level + " "));
            // Fails with a clear message rather than letting FindIndex's -1 turn into a skip from
            // the top of the dump.
            Assert.True(ball >= 0, "no Level_" + level);
            return lines.Skip(ball + 1).Take(7).Count(l => l.StartsWith("Star_") && l.Contains("sprite=on"));
        }

        // Job 10 -------------------------------------------------------------------------------

        [Fact]
        public void Job10_NewPlayerSeesOneLevelAndTappingALevelOpensIt()
        {
            // A new player has one level ball at the top-left slot, and BACK ends the grid with a
            // load of MainMenu.
            string output = HostRun.Run(Grid + "; show; press RollingLevelManager.BACK");
            // Only indented dump lines ("\n" then spaces) are matched, so "show" lines for a
            // single object are not counted.
            Assert.Single(Regex.Matches(output, @"\n +Level_\d+ pos="));
            Assert.Contains("Level_1 pos=(-2.00, 4.50, 0.00)", output);
            Assert.Contains("Number pos=(-2.00, 4.50, 0.00) text=\"1\"", output);
            Assert.Equal(0, Stars(output, 1));
            Assert.EndsWith("[scene] load MainMenu", output.Split("[scene] load RollingSelectLevel")[1].Trim());

            // With RollingLevel 2, level 3 opens: the click saves RollingActiveLevel 3 and the
            // gameplay scene shows it.
            output = HostRun.Run(Grid + "; click Level_3; wait 0.05; prefs; show ActiveLevel", "int RollingLevel 2");
            Assert.Contains("int RollingActiveLevel 3", output);
            Assert.Contains("[scene] load RollingGamePlay", output);
            Assert.Contains("ActiveLevel pos=(0.00, 0.00, 0.00) text=\"3\" active", output);
            // The board's GoogleAdMobAds requests its banner and interstitial.
            Assert.Contains("[admob] banner ca-app-pub-0000000000000000/0000000000 shown at Bottom", output);
            Assert.Contains("[admob] interstitial ca-app-pub-0000000000000000/1111111111 loaded", output);
        }

        [Fact]
        public void GridOpensOnThePageOfTheNewestLevelWithStarsAndPagesWithNextAndPrev()
        {
            // RollingLevel 45 opens 46 levels. The script shows the grid, pages back twice to the
            // first page and forward once, reading both paging buttons after each step.
            string output = HostRun.Run(Grid + "; show; show NextButton; show PrevButton; " +
                "press RollingLevelManager.PREV; show NextButton; show PrevButton; press RollingLevelManager.PREV; show NextButton; show PrevButton; " +
                "press RollingLevelManager.NEXT; show Level_1", "int RollingLevel 45\nint StarValue41 1\nint StarValue42 3\nint StarValue43 4");
            Assert.Equal(46, Regex.Matches(output, @"\n +Level_\d+ pos=").Count);
            Assert.DoesNotContain("Level_47", output);
            // Four a row, 1.5 apart, the grid raised two pages so levels 41 to 46 are the top rows.
            Assert.Contains("RollingLevelManagerPos pos=(0.00, 15.00, 0.00)", output);
            Assert.Contains("Level_41 pos=(-2.00, 4.50, 0.00)", output);
            Assert.Contains("Level_44 pos=(2.00, 4.50, 0.00)", output);
            // Level 46 is the second ball of its row (41-44, 45-46), so it sits at x -0.66, one
            // row below 4.5 at y 3.0.
            Assert.Contains("Level_46 pos=(-0.66, 3.00, 0.00)", output);
            Assert.Contains("Number pos=(-0.66, 3.00, 0.00) text=\"46\"", output);
            // StarValue (1 + red-ball penalties) 1 gives three stars, 2 or 3 two, more one, none none.
            Assert.Equal(new[] { 3, 2, 1, 0 }, new[] { 41, 42, 43, 44 }.Select(level => Stars(output, level)));
            // Last page: PREV only; middle page: both; first page: NEXT only.
            Assert.Equal(new[] { "inactive", "active", "active" }, States(output, "NextButton"));
            Assert.Equal(new[] { "active", "active", "inactive" }, States(output, "PrevButton"));
            // After the final NEXT, Level_1 is shown at y 12.
            Assert.Contains("Level_1 pos=(-2.00, 12.00, 0.00) active", output);
        }

        [Fact]
        public void DifficultyButtonsSaveTheModeAndCloseThePanel()
        {
            // Each difficulty button is followed by a prefs dump, so the three saved values appear
            // in the log in press order. Level 1 is then opened under hard.
            string output = HostRun.Run(Grid + "; press RollingLevelManager.EASY; show GameModePanel; prefs; press RollingLevelManager.MEDIUM; prefs; " +
                "press RollingLevelManager.HARD; prefs; click Level_1; wait 0.05; show RollingHole_3; wait 1; show RollingHole_3");
            Assert.Contains("GameModePanel pos=(0.00, 0.00, 0.00) inactive", output);
            // Each IndexOf must be greater than the one before, which proves that every press
            // overwrote the previous mode.
            int easy = output.IndexOf("string RollingGameMode easy"), medium = output.IndexOf("string RollingGameMode medium");
            Assert.True(easy >= 0 && medium > easy && output.IndexOf("string RollingGameMode hard") > medium);
            // Hole 3 reads the mode: hard moves it 4 units a second.
            List<string> hole = Lines(output, "RollingHole_3");
            // One second apart, hole 3 moves from z -4.80 to -0.82 at the hard speed. These
            // positions depend on the default seed.
            Assert.Contains("pos=(-2.98, 0.61, -4.80)", hole[0]);
            Assert.Contains("pos=(-2.65, 0.72, -0.82)", hole[1]);
        }

        // Job 11 -------------------------------------------------------------------------------

        [Fact]
        public void Job11_WhiteThenRedCompletesTheLevelWithStarsOneByOne()
        {
            // Seed 9: the clock is shown before and after one idle second, the level is played
            // with WhiteThenRed, a full dump is taken 3.3 s after the tilt, and then the star
            // fills and buttons are read one second apart.
            string output = HostRun.Run(Level(1) + "; show TimeTextSec; wait 1; show TimeTextSec; " + Tap + "; " + WhiteThenRed +
                "; wait 3.3; show; wait 1.3; show LevelCompletedPanel; show StarFill_1; show StarFill_2; wait 1; show StarFill_2; show StarFill_3; " +
                "wait 1; show StarFill_3; show YesButton; wait 1; show YesButton; show NoButton; show LC_RedBallText; show LC_NextLevelNo; prefs", seed: 9);
            // The clock waits for TAP_TO_PLAY, then counts 10 s down at half speed.
            Assert.Equal(new[] { "text=\"10\" active", "text=\"10\" active" }, Lines(output, "TimeTextSec").Take(2).Select(l => l.Split(") ")[1]));
            // The first full dump, 3.3 s after the tap. At half speed the clock has counted about
            // 1.65 s, so it shows 8.
            string midway = output.Split("\nscene ")[1];
            Assert.Contains("text=\"8\"", Lines(midway, "TimeTextSec")[0]);
            // By then the white ball has sunk (3 s) and carries the PlayerBall clip. The red ball
            // (3.6 s) has no clip yet, and the white ball's sound has been spawned.
            Assert.Matches(@"PlayerWhiteBall_\d+\(Clone\) \[PlayerWhiteBall\] pos=\S+ \S+ \S+ clip=PlayerBall", midway);
            Assert.DoesNotContain("clip", Lines(midway, "PlayerRedBall(Clone)")[0]);
            Assert.Contains("WhiteBallSound(Clone)", midway);
            Assert.Contains("Level Easy or Medium", output);
            Assert.EndsWith(" active", Lines(output, "LevelCompletedPanel")[0]);
            // Star 1 is on at once, and stars 2 and 3 each go from off to on a second later. With
            // no penalties, all three are filled.
            Assert.Equal(new[] { "active", "inactive", "active", "inactive", "active" },
                States(output, "StarFill_1").Concat(States(output, "StarFill_2")).Concat(States(output, "StarFill_3")));
            // The YES button only appears one second after the third star.
            Assert.Equal(new[] { "inactive", "active" }, States(output, "YesButton"));
            Assert.Contains("LC_RedBallText pos=(0.00, 0.00, 0.00) text=\"0\" active", output);
            Assert.Contains("LC_NextLevelNo pos=(0.00, 0.00, 0.00) text=\"2\" active", output);
            // Finishing level 1 raises RollingLevel to 1 and saves StarValue1 as 1 (1 + 0
            // penalties).
            Assert.Contains("int RollingLevel 1", output);
            Assert.Contains("int StarValue1 1", output);
        }

        [Fact]
        public void TiltMovesEveryBallAtTheSavedBallSpeedAndKeysOnDesktop()
        {
            // Shows the board, taps, tilts along x only for one second, and shows again. Balls(…,
            // 0) and Balls(…, 1) are the positions before and after.
            const string Move = "show; " + Tap + "; tilt 0.1 0; wait 1; show";
            string slow = HostRun.Run(Level(1) + "; " + Move);
            // BallSpeedTest 1 is what keeps the stored BallSpeed 1. Without it the default 0.5 is
            // used, as in the slow run.
            string fast = HostRun.Run(Level(1) + "; " + Move, "float BallSpeed 1\nint BallSpeedTest 1");
            // The logged speed is BallSpeed × 2000: 0.5 gives 1000 and 1 gives 2000, and the
            // distance covered doubles from 0.99 to 1.98.
            Assert.Contains("Speed = 1000", slow);
            Assert.Contains("Speed = 2000", fast);
            foreach ((string output, float distance) in new[] { (slow, 0.99f), (fast, 1.98f) })
            {
                var before = Balls(output, 0);
                var after = Balls(output, 1);
                Assert.Equal(2, after.Count);
                for (int i = 0; i < 2; i++)
                {
                    Assert.Equal(distance, after[i].x - before[i].x, 2);
                    // A tilt with no second component leaves z exactly unchanged.
                    Assert.Equal(before[i].z, after[i].z);
                }
            }

            // On Desktop the tilt is ignored and the Vertical axis drives the balls. -0.1 for one
            // second moves z by -1.03 and leaves x as it was.
            string keys = HostRun.Run(Level(1) + "; show; device Desktop; tilt 0.3 0.3; key Vertical -0.1; " + Tap + "; wait 1; show");
            for (int i = 0; i < 2; i++)
            {
                Assert.Equal(Balls(keys, 0)[i].x, Balls(keys, 1)[i].x);
                Assert.Equal(-1.03f, Balls(keys, 1)[i].z - Balls(keys, 0)[i].z, 2);
            }
        }

        [Fact]
        public void HolesWanderOnlyWhileTheLevelPlays()
        {
            // The hole stays still through the idle second before the tap, and moves only after
            // it.
            string output = HostRun.Run(Level(1) + "; show RollingHole_1; wait 1; show RollingHole_1; " + Tap + "; wait 1; show RollingHole_1");
            List<string> hole = Lines(output, "RollingHole_1");
            Assert.Equal(hole[0], hole[1]);
            Assert.Contains("pos=(-0.67, 0.60, -2.00)", hole[1]);
            Assert.Contains("pos=(-1.26, 0.67, -1.17)", hole[2]);
        }

        [Fact]
        public void RedBallBeforeTheWhitesCostsAStarAndRespawns()
        {
            // Seed 12: RedFirstOnce sinks the red ball first, a dump and prefs are taken, then
            // RedFirstOnceThenWin finishes the level and the stars are read.
            string output = HostRun.Run(Level(1) + "; " + Tap + "; " + RedFirstOnce + "; show; prefs; " + RedFirstOnceThenWin +
                "; wait 0.6; show StarFill_1; wait 1; show StarFill_2; wait 2; show StarFill_3; show YesButton; show LC_RedBallText; prefs", seed: 12);
            // The first dump is taken right after the penalty, so it holds both the sinking red
            // ball (with the clip) and its respawned copy.
            string penalty = output.Split("\nscene ")[1];
            Assert.Contains("RedBallText pos=(0.00, 0.00, 0.00) text=\"1\"", penalty);
            List<string> reds = Lines(penalty, "PlayerRedBall(Clone)");
            Assert.Equal(2, reds.Count);
            Assert.Single(reds, l => l.Contains("clip=PlayerBall"));
            // StarValue1 is written at the moment of the penalty (1 + 1 = 2), before the level
            // ends.
            Assert.Contains("int StarValue1 2", penalty);
            // Completed after one penalty: two stars, then YES/NO.
            Assert.Contains("Level Easy or Medium", output);
            Assert.Contains("StarFill_2 pos=(0.00, 0.00, 0.00) active", output);
            Assert.Contains("StarFill_3 pos=(0.00, 0.00, 0.00) inactive", output);
            Assert.Contains("YesButton pos=(0.00, 0.00, 0.00) active", output);
            Assert.Contains("LC_RedBallText pos=(0.00, 0.00, 0.00) text=\"1\" active", output);
            // The last prefs dump still holds 2, which means completing the level does not reset
            // the penalty count.
            Assert.Equal("int StarValue1 2", Prefs(output, "StarValue1"));
        }

        [Fact]
        public void ThreePenaltiesLeaveOneStar()
        {
            // Seed 21, three penalties: StarValue1 ends at 1 + 3 = 4, and more than 3 gives one
            // star.
            string output = HostRun.Run(Level(1) + "; " + Tap + "; " + RedFirstThriceThenWin +
                "; wait 0.6; show StarFill_1; wait 1.5; show YesButton; wait 2; show StarFill_2; show StarFill_3; show LC_RedBallText; prefs", seed: 21);
            Assert.Contains("Level Easy or Medium", output);
            Assert.Contains("StarFill_1 pos=(0.00, 0.00, 0.00) active", output);
            Assert.Contains("YesButton pos=(0.00, 0.00, 0.00) active", output);
            Assert.Contains("StarFill_2 pos=(0.00, 0.00, 0.00) inactive", output);
            Assert.Contains("StarFill_3 pos=(0.00, 0.00, 0.00) inactive", output);
            Assert.Contains("LC_RedBallText pos=(0.00, 0.00, 0.00) text=\"3\" active", output);
            Assert.Equal("int StarValue1 4", Prefs(output, "StarValue1"));
        }

        [Fact]
        public void ReplayingAnOlderLevelUnlocksNothing()
        {
            // Level 1 is replayed with RollingLevel already 3, so completing it unlocks nothing
            // and RollingLevel stays at 3.
            string output = HostRun.Run(Level(1) + "; " + Tap + "; " + WhiteThenRed + "; wait 5; show LevelCompletedPanel; prefs", "int RollingLevel 3", seed: 9);
            Assert.Contains("LevelCompletedPanel pos=(0.00, 0.00, 0.00) active", output);
            Assert.DoesNotContain("Level Easy or Medium", output);
            Assert.Contains("int RollingLevel 3", output);
        }

        [Fact]
        public void TimeRunsOutIntoTheFailedPanelWithTheElapsedTime()
        {
            // Ten level seconds at half speed last 20 s, so at 19.9 s the level has not failed and
            // at 20.6 s it has. The panel shows the full 0 min 10 s.
            string output = HostRun.Run(Level(1) + "; " + Tap + "; wait 19.9; show LevelFailedPanel; wait 0.7; show LevelFailedPanel; show LF_TimeTextMnt; show LF_TimeTextSec");
            Assert.Equal(new[] { "inactive", "active" }, States(output, "LevelFailedPanel"));
            Assert.Contains("LF_TimeTextMnt pos=(0.00, 0.00, 0.00) text=\"0\" active", output);
            Assert.Contains("LF_TimeTextSec pos=(0.00, 0.00, 0.00) text=\"10\" active", output);
            Assert.DoesNotContain("LevelCompletedPanel", output);
        }

        [Fact]
        public void LevelsUpToTenGetTenSecondsAndLaterOnesTheirNumber()
        {
            const string Prefs = "int RollingLevel 10";
            Assert.Contains("TimeTextSec pos=(0.00, 0.00, 0.00) text=\"10\"", HostRun.Run(Level(9) + "; show TimeTextSec", Prefs));
            // Level 11 gets 11 s, which is 22 s of real time: not failed at 20.6 s, failed at 22.6
            // s.
            string eleven = HostRun.Run(Level(11) + "; show TimeTextSec; " + Tap + "; wait 20.6; show LevelFailedPanel; wait 2; show LevelFailedPanel", Prefs);
            Assert.Contains("TimeTextSec pos=(0.00, 0.00, 0.00) text=\"11\"", eleven);
            Assert.Equal(new[] { "inactive", "active" }, States(eleven, "LevelFailedPanel"));
        }

        [Fact]
        public void SpawnsFollowTheLevelAndTheBoardTakesTheSavedSurface()
        {
            // RollingLevel 59 opens every level in the table. SurMat 7 should put Surface_8 on all
            // five board parts.
            const string Prefs = "int RollingLevel 59\nint SurMat 7";
            // Rows are (level, red balls, second hole on). There is one red ball up to level 50
            // and two from 51, the second hole appears by level 30, and hole 3's sprite stays off
            // in every row.
            foreach ((int level, int reds, bool secondHole) in new[] { (25, 1, false), (30, 1, true), (50, 1, true), (51, 2, true), (60, 2, true) })
            {
                string output = HostRun.Run(Level(level) + "; show", Prefs);
                Assert.Equal(reds, Lines(output, "PlayerRedBall(Clone)").Count);
                // Each level spawns as many white balls as its number.
                Assert.Equal(level, Regex.Matches(output, @"PlayerWhiteBall_\d+\(Clone\)").Count);
                Assert.Contains("RollingHole_1 [RollingHole_1] pos=(", output);
                Assert.Contains("sprite=" + (secondHole ? "on" : "off"), Lines(output, "RollingHole_2")[0]);
                Assert.Contains("sprite=off", Lines(output, "RollingHole_3")[0]);
                foreach (string part in new[] { "Up", "Down", "Left", "Right", "Surface" })
                    Assert.Contains("material=Surface_8", Lines(output, part)[0]);
            }
        }

        // Job 12 -------------------------------------------------------------------------------

        [Fact]
        public void Job12_PauseStopsTheClockWithAnAdAndPlayResumes()
        {
            // Pauses 2 s into play, waits 3 s while paused, then resumes for 2 s, taking a full
            // dump at the end of each stretch.
            string output = HostRun.Run(Level(1) + "; " + Tap + "; wait 2; press RollingGamePlayManager.PAUSE; show RollingHole_1; wait 3; show; " +
                "press RollingGamePlayManager.PLAY; wait 2; show");
            Assert.Contains("[ads] Unity Ads shows placement video", output);
            string paused = output.Split("\nscene ")[1];
            // The first line of the paused dump carries the time scale, which must be 0.
            Assert.Contains("timeScale=0", paused.Split('\n')[0]);
            Assert.Contains("PauseSubPanel pos=(0.00, 0.00, 0.00)", paused);
            Assert.DoesNotContain("PauseButton", paused);
            // Two real seconds at half speed is one level second, so the clock reads 9. It still
            // reads 9 after the three paused seconds.
            Assert.Contains("TimeTextSec pos=(0.00, 0.00, 0.00) text=\"9\"", paused);
            // The hole's position from before the wait, with its state suffix removed, must appear
            // unchanged in the paused dump.
            Assert.Contains(Lines(output, "RollingHole_1")[0].Replace(" active", ""), paused);
            string resumed = output.Split("\nscene ")[2];
            Assert.Contains("timeScale=1", resumed);
            Assert.Contains("PauseButton pos=", resumed);
            Assert.DoesNotContain("PauseSubPanel", resumed);
            // Two more seconds after PLAY cost one more level second, so the clock reads 8.
            Assert.Contains("TimeTextSec pos=(0.00, 0.00, 0.00) text=\"8\"", resumed);
        }

        [Fact]
        public void RetryReloadsTheLevelAndMainMenuLeavesThePause()
        {
            // RETRY plays an ad and reloads the level, then the script pauses and leaves through
            // MAIN_MENU.
            string output = HostRun.Run(Level(1) + "; " + Tap + "; wait 3; press RollingGamePlayManager.RETRY; wait 0.05; show TimeTextSec; show TapToPlayPanel; " +
                "press RollingGamePlayManager.PAUSE; press RollingGamePlayManager.MAIN_MENU; wait 0.05; show");
            Assert.Contains("[startapp] load ad\n[startapp] show ad\n[scene] load RollingGamePlay", output);
            // Index 0 is before the first gameplay load, 1 is after the load made by Level(1), and
            // 2 is after the reload made by RETRY.
            string retry = output.Split("[scene] load RollingGamePlay")[2];
            Assert.Contains("TimeTextSec pos=(0.00, 0.00, 0.00) text=\"10\" active", retry);
            Assert.Contains("TapToPlayPanel pos=(0.00, 0.00, 0.00) active", retry);
            Assert.Contains("[scene] load MainMenu", retry);
            Assert.Contains("scene MainMenu", retry);
            // Leaving from the pause must restore a time scale of 1 in the menu.
            Assert.Contains("timeScale=1", retry.Split("scene MainMenu")[1]);
        }

        [Fact]
        public void BackNoAndYesLeaveTheLevel()
        {
            string back = HostRun.Run(Level(1) + "; press RollingGamePlayManager.BACK");
            Assert.Contains("[startapp] load ad\n[startapp] show ad\n[scene] load RollingSelectLevel", back);

            // 7.7 s after WhiteThenRed is enough for the level to complete and for the YES/NO
            // buttons to be up.
            string won = Level(1) + "; " + Tap + "; " + WhiteThenRed + "; wait 7.7; ";
            string no = HostRun.Run(won + "press RollingGamePlayManager.NO; wait 0.05; show", seed: 9);
            Assert.Contains("[startapp] load ad\n[startapp] show ad\n[scene] load RollingSelectLevel\n", no);
            Assert.Contains("\nscene RollingSelectLevel", no);
            // NO goes back to the grid with level 2 now open and level 1 showing three stars.
            Assert.Contains("Level_2 pos=(-0.66, 4.50, 0.00)", no);
            Assert.Equal(3, Stars(no, 1));

            string yes = HostRun.Run(won + "press RollingGamePlayManager.YES; wait 0.05; show ActiveLevel; prefs", seed: 9);
            Assert.Contains("int RollingActiveLevel 2", yes);
            Assert.Contains("ActiveLevel pos=(0.00, 0.00, 0.00) text=\"2\" active", yes);
            // YES sets RollingActiveLevel to 2 and loads the gameplay scene a second time.
            Assert.Equal(2, Regex.Matches(yes, @"\[scene\] load RollingGamePlay").Count);
        }

        [Fact]
        public void ContinueAfterTheRewardedVideoRestartsTheClockWithTheLevelNumber()
        {
            // After the level fails at 20.6 s, CONTINUE_GAME plays a rewarded video and restarts
            // the clock at the level number, 1 s. That lasts 2 real seconds, so the panel is still
            // off at 1.9 s and back on at 2.6 s.
            string output = HostRun.Run(Level(1) + "; " + Tap + "; wait 20.6; press RollingGamePlayManager.CONTINUE_GAME; show LevelFailedPanel; show TimeTextSec; " +
                "wait 1.9; show LevelFailedPanel; wait 0.7; show LevelFailedPanel");
            Assert.Contains("Continue Game\n[ads] Unity Ads shows placement rewardedVideo", output);
            Assert.Equal(new[] { "inactive", "inactive", "active" }, States(output, "LevelFailedPanel"));
            Assert.Contains("TimeTextSec pos=(0.00, 0.00, 0.00) text=\"1\" active", output);
        }

        [Fact]
        public void AboveLevelFiftyTheLevelCompletesOnlyWithBothRedBallsSunk()
        {
            // Opens level 51 with RollingLevel 50. The counters are set directly on hole 1 and
            // read by the manager in the following frame.
            HostRun.Load("RollingGamePlay", "RollingActiveLevel", 51, "RollingLevel", 50);
            var manager = UnityEngine.Object.FindObjectOfType<RollingGamePlayManager>();
            var hole = UnityEngine.Object.FindObjectOfType<RollingHoleManager_1>();
            hole.WhiteBallCounter = 51;
            hole.RedBallCounter = 1;
            UnityEngine.Engine.Frame();
            // With all 51 white balls and only one red ball sunk, the level is not complete and
            // RollingLevel stays at 50.
            Assert.False(manager.LevelCompleted);
            Assert.Equal(50, UnityEngine.PlayerPrefs.GetInt("RollingLevel"));
            hole.RedBallCounter = 2;
            UnityEngine.Engine.Frame();
            Assert.True(manager.LevelCompleted);
            // The second red ball completes the level and raises RollingLevel to 51.
            Assert.Equal(51, UnityEngine.PlayerPrefs.GetInt("RollingLevel"));
        }

        [Fact]
        public void TheClockShowsWholeMinutesWhereTheDecimalSeparatorIsAComma()
        {
            CultureInfo saved = CultureInfo.CurrentCulture;
            var comma = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            comma.NumberFormat.NumberDecimalSeparator = ",";
            // A culture using ',' as its decimal separator is installed for this test only and is
            // restored in finally, so later tests keep the original culture.
            CultureInfo.CurrentCulture = comma;
            try
            {
                // Level 75 gives 75 s: 1 minute 15.
                HostRun.Load("RollingGamePlay", "RollingActiveLevel", 75, "RollingLevel", 75);
                var manager = UnityEngine.Object.FindObjectOfType<RollingGamePlayManager>();
                Assert.Equal("1", manager.TimeTextMnt.text);
                Assert.Equal("15", manager.TimeTextSec.text);
            }
            finally { CultureInfo.CurrentCulture = saved; }
        }

        [Fact]
        public void APenaltyAfterAWhiteBallSankPutsItsReplacementWhereNoBallStarted()
        {
            // Level 2 starts with two white balls. One white sink and one red penalty arrive in
            // the same frame.
            HostRun.Load("RollingGamePlay", "RollingActiveLevel", 2, "RollingLevel", 2);
            var hole = UnityEngine.Object.FindObjectOfType<RollingHoleManager_1>();
            var starts = UnityEngine.GameObject.FindGameObjectsWithTag("PlayerWhiteBall").Select(b => b.transform.position).ToList();
            hole.WhiteBallCounter = 1;
            hole.RedBallCounter = 1;
            UnityEngine.Engine.Frame();
            var balls = UnityEngine.GameObject.FindGameObjectsWithTag("PlayerWhiteBall").Select(b => b.transform.position).ToList();
            Assert.Equal(3, balls.Count);
            // The penalty adds one white ball, for three in all. Exactly one of them has an x, z
            // pair that no starting ball had; the comparison is exact float equality.
            Assert.Single(balls, b => !starts.Any(s => s.x == b.x && s.z == b.z));
        }
    }
}
