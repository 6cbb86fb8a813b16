using System;
using System.Globalization;
using System.Linq;
using Xunit;

namespace Tests
{
    /// <summary>Jobs 10 to 12: the Rolling level grid, the tilting board and its panels, then their rules.</summary>
    public class RollingTests
    {
        const string ToGrid = "wait 2.1; press MainMenuManager.PLAY; press SelectGameModeManager.ROLLING; wait 0.1; ";
        const string Tap = "press RollingGamePlayManager.TAP_TO_PLAY; ";
        static string Play(int level) => ToGrid + "click Level_" + level + "; wait 0.1; ";

        // Seed 1, level 1 (red ball at (-3.89, 0), white at (2.72, 4)), from the tap on: each move tilts
        // the phone one way and back, so the balls come to rest where the wandering hole will be.
        const string RedIntoTheHole = "wait 0.5; tilt 0.18 -0.03; wait 0.75; tilt -0.18 0.03; wait 0.75; tilt 0 0; wait 0.2; ";
        const string ThreeRedsWhiteRed = RedIntoTheHole + "wait 0.5; tilt 0.01 -0.15; wait 1; tilt -0.01 0.15; wait 1; tilt 0 0; " +
            "wait 0.7; tilt 0 -0.22; wait 1; tilt 0 0.22; wait 1; tilt 0 0; wait 0.7; tilt -0.13 0.23; wait 1.25; tilt 0.13 -0.23; wait 1.25; tilt 0 0; " +
            "wait 0.7; tilt 0.15 -0.65; wait 0.75; tilt -0.15 0.65; wait 0.75; tilt 0 0; wait 0.2; ";

        static string[] Lines(string output, string name) =>
            output.Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith(name + " ")).ToArray();

        static string Line(string output, string name) => Lines(output, name).FirstOrDefault() ?? "";

        /// <summary>The screens printed by "show", in order.</summary>
        static string[] Screens(string output) => output.Split("\nscene ").Skip(1).ToArray();

        static (float x, float z) Pos(string line)
        {
            string[] p = line.Substring(line.IndexOf("pos=(") + 5).Split(')')[0].Split(", ");
            return (float.Parse(p[0], CultureInfo.InvariantCulture), float.Parse(p[2], CultureInfo.InvariantCulture));
        }

        static string[] Balls(string screen) => screen.Split('\n').Select(l => l.Trim())
            .Where(l => l.Contains("[PlayerRedBall]") || l.Contains("[PlayerWhiteBall]")).ToArray();

        /// <summary>The level ball's line and its children's lines, from a full "show".</summary>
        static string LevelBall(string screen, string name) =>
            string.Join("\n", screen.Split('\n').SkipWhile(l => !l.TrimStart().StartsWith(name + " ")).Take(8));

        /// <summary>The lit stars (Star_1..3) of a level ball.</summary>
        static int Stars(string screen, string level) =>
            LevelBall(screen, level).Split('\n').Count(l => l.TrimStart().StartsWith("Star_") && l.Contains("sprite=on"));

        static string[] States(string output, string name) => Lines(output, name).Select(l => l.Split(' ').Last()).ToArray();

        /// <summary>Every ball moved by (dx, dz), give or take 0.1.</summary>
        static void Moved(string before, string after, float dx, float dz)
        {
            string[] a = Balls(before), b = Balls(after);
            Assert.Equal(a.Length, b.Length);
            for (int i = 0; i < a.Length; i++)
            {
                Assert.InRange(Pos(b[i]).x - Pos(a[i]).x, dx - 0.1f, dx + 0.1f);
                Assert.InRange(Pos(b[i]).z - Pos(a[i]).z, dz - 0.1f, dz + 0.1f);
            }
        }

        [Fact]
        public void GridShowsTheNewestPageWithStarsAndPagesThroughTwentyLevelsAtATime()
        {
            string fresh = HostRun.Run(ToGrid + "show");
            Assert.Single(Lines(fresh, "Level_1"));
            Assert.Empty(Lines(fresh, "Level_2"));
            Assert.Contains("Level_1 pos=(-2.00, 4.50, 0.00)", fresh);
            Assert.Contains("text=\"1\"", fresh);
            Assert.Empty(Lines(fresh, "NextButton"));
            Assert.Empty(Lines(fresh, "PrevButton"));

            string output = HostRun.Run(ToGrid + "show; press RollingLevelManager.PREV; show; press RollingLevelManager.PREV; show; press RollingLevelManager.NEXT; show",
                "int RollingLevel 45\nint StarValue1 1\nint StarValue2 3\nint StarValue45 4\n");
            string[] screens = Screens(output);
            Assert.Equal(46, screens[0].Split('\n').Count(l => l.TrimStart().StartsWith("Level_")));
            Assert.DoesNotContain("Level_47", output);
            // Four a row, the top row of the newest page (levels 41 to 60) at the top of the screen.
            Assert.Contains("Level_41 pos=(-2.00, 4.50, 0.00)", screens[0]);
            Assert.Contains("Level_44 pos=(2.00, 4.50, 0.00)", screens[0]);
            Assert.Contains("Level_46 pos=(-0.66, 3.00, 0.00)", screens[0]);
            Assert.Contains("text=\"46\"", screens[0]);
            // Stars: StarValue 1 gives three, 2 or 3 gives two, more gives one, none gives none.
            Assert.Equal(3, Stars(screens[0], "Level_1"));
            Assert.Equal(2, Stars(screens[0], "Level_2"));
            Assert.Contains("Star_3 pos=(-0.66, 19.50, 0.00) sprite=off", LevelBall(screens[0], "Level_2"));
            Assert.Equal(1, Stars(screens[0], "Level_45"));
            Assert.Equal(0, Stars(screens[0], "Level_46"));
            // Pages: PREV where earlier pages remain, NEXT where later ones do.
            Assert.Contains("  PrevButton ", screens[0]);
            Assert.DoesNotContain("  NextButton ", screens[0]);
            Assert.Contains("Level_21 pos=(-2.00, 4.50, 0.00)", screens[1]);
            Assert.Contains("  PrevButton ", screens[1]);
            Assert.Contains("  NextButtonShadow ", screens[1]);
            Assert.Contains("Level_1 pos=(-2.00, 4.50, 0.00)", screens[2]);
            Assert.DoesNotContain("  PrevButton ", screens[2]);
            Assert.Contains("  NextButton ", screens[2]);
            Assert.Contains("Level_21 pos=(-2.00, 4.50, 0.00)", screens[3]);
        }

        [Fact]
        public void DifficultyButtonsSaveAndCloseBackGoesToTheMenuAndATapOpensThatLevel()
        {
            string output = HostRun.Run(ToGrid + "show GameModePanel; press RollingLevelManager.MEDIUM; show GameModePanel; prefs; " +
                "press RollingLevelManager.HARD; prefs; press RollingLevelManager.EASY; prefs; press RollingLevelManager.BACK; " +
                "press MainMenuManager.PLAY; press SelectGameModeManager.ROLLING; wait 0.1; click Level_3; wait 0.1; prefs; show ActiveLevel",
                "int RollingLevel 5\n");
            Assert.Contains("GameModePanel pos=(0.00, 0.00, 0.00) active", output);
            Assert.Contains("GameModePanel pos=(0.00, 0.00, 0.00) inactive", output);
            string[] modes = Lines(output, "string RollingGameMode");
            Assert.Equal(new[] { "string RollingGameMode medium", "string RollingGameMode hard", "string RollingGameMode easy" }, modes.Take(3));
            string[] scenes = Lines(output, "[scene] load").Skip(3).ToArray();
            Assert.Equal(new[] { "[scene] load MainMenu", "[scene] load SelectGameMode", "[scene] load RollingSelectLevel", "[scene] load RollingGamePlay" }, scenes);
            Assert.Contains("int RollingActiveLevel 3", output);
            Assert.Contains("ActiveLevel pos=(0.00, 0.00, 0.00) text=\"3\" active", output);
        }

        [Fact]
        public void LevelOneRollsTheWhiteBallThenTheRedIntoTheWanderingHoleAndCompletesWithThreeStars()
        {
            string output = HostRun.Run(Play(1) + "show; " + Tap + "wait 1.5; show; " +
                "tilt -0.13 -0.05; wait 1; show; wait 0.5; tilt 0.13 0.05; wait 1.5; tilt 0 0; wait 0.7; show; " +
                "tilt 0.06 0.1; wait 1.5; tilt -0.06 -0.1; wait 1.5; tilt 0 0; wait 0.2; " +
                "show StarFill_1; show StarFill_2; wait 1; show StarFill_2; show StarFill_3; wait 1; show StarFill_3; show YesButton; " +
                "wait 1; show YesButton; show LC_NextLevelNo; prefs; press RollingGamePlayManager.YES; wait 0.1; prefs; show ActiveLevel");
            string[] s = Screens(output);
            Assert.Contains("[admob] banner ca-app-pub-0000000000000000/0000000000 shown at Bottom", output);
            // Before the tap nothing runs; after it the clock (10 s at half speed) and the hole do.
            Assert.Contains("TapToPlayPanel", s[0]);
            Assert.Contains("TimeTextSec pos=(0.00, 0.00, 0.00) text=\"10\"", s[0]);
            Assert.DoesNotContain("TapToPlayPanel", s[1]);
            Assert.Contains("TimeTextSec pos=(0.00, 0.00, 0.00) text=\"9\"", s[1]);
            Assert.NotEqual(Line(s[0], "RollingHole_1"), Line(s[1], "RollingHole_1"));
            Moved(s[0], s[1], 0, 0);
            // A tilt rolls every ball alike (BallSpeed 0.5: 20 units/s² per unit of tilt).
            Moved(s[1], s[2], -0.13f * 20 / 2, -0.05f * 20 / 2);
            // The white ball is swallowed: it plays its clip and stays until destroyed; the red rolls on.
            Assert.Contains("clip=PlayerBall", Balls(s[3]).Single(l => l.Contains("[PlayerWhiteBall]")));
            Assert.DoesNotContain("clip=PlayerBall", Balls(s[3]).Single(l => l.Contains("[PlayerRedBall]")));
            Assert.Contains("Level Easy or Medium", output);
            // The completed panel fills its stars a second apart, then asks for the next level.
            Assert.EndsWith(" active", Lines(output, "StarFill_1")[0]);
            Assert.Equal(new[] { "inactive", "active" }, States(output, "StarFill_2"));
            Assert.Equal(new[] { "inactive", "active" }, States(output, "StarFill_3"));
            Assert.Equal(new[] { "inactive", "active" }, States(output, "YesButton"));
            Assert.Contains("LC_NextLevelNo pos=(0.00, 0.00, 0.00) text=\"2\" active", output);
            Assert.Contains("int RollingLevel 1\n", output);
            Assert.Contains("int StarValue1 1\n", output);
            // YES opens the next level.
            Assert.Contains("int RollingActiveLevel 2\n", output);
            Assert.EndsWith("[scene] load RollingGamePlay", Lines(output, "[scene]").Last());
            Assert.Contains("ActiveLevel pos=(0.00, 0.00, 0.00) text=\"2\" active", output);
        }

        [Fact]
        public void PauseStopsTheClockWithAnAdPlayResumesRetryReloadsBackAndMainMenuLeave()
        {
            string output = HostRun.Run(Play(1) + Tap + "wait 1; press RollingGamePlayManager.PAUSE; show; wait 2; show; " +
                "press RollingGamePlayManager.PLAY; wait 1; show; press RollingGamePlayManager.RETRY; wait 0.1; show TapToPlayPanel; " +
                "press RollingGamePlayManager.BACK; wait 0.1; click Level_1; wait 0.1; press RollingGamePlayManager.MAIN_MENU");
            string[] s = Screens(output);
            Assert.StartsWith("RollingGamePlay t=3.38", s[0]);
            Assert.Contains("timeScale=0", s[0]);
            Assert.Contains("  PauseSubPanel ", s[0]);
            Assert.DoesNotContain("  PauseButton ", s[0]);
            Assert.Contains("[ads] Unity Ads shows placement video", output);
            Assert.Equal(s[0].Split('\n')[0], s[1].Split('\n')[0]);
            Assert.Equal(Line(s[0], "TimeTextSec"), Line(s[1], "TimeTextSec"));
            Moved(s[0], s[1], 0, 0);
            Assert.StartsWith("RollingGamePlay t=4.40 timeScale=1", s[2]);
            Assert.NotEqual(Line(s[1], "RollingHole_1"), Line(s[2], "RollingHole_1"));
            Assert.DoesNotContain("  PauseSubPanel ", s[2]);
            Assert.Contains("  PauseButton ", s[2]);
            Assert.Contains("TapToPlayPanel pos=(0.00, 0.00, 0.00) active", output);
            string[] scenes = Lines(output, "[scene] load").Skip(3).ToArray();
            Assert.Equal(new[] { "[scene] load RollingGamePlay", "[scene] load RollingGamePlay", "[scene] load RollingSelectLevel",
                "[scene] load RollingGamePlay", "[scene] load MainMenu" }, scenes);
            // RETRY and BACK show a StartApp ad before they leave.
            Assert.Equal(2, output.Split('\n').Count(l => l == "[startapp] show ad"));
        }

        [Fact]
        public void TimeRunsOutOnTheFailedPanelAndContinueAfterTheRewardedVideoRestartsTheClock()
        {
            // Level 12: 12 s on the clock, counted at half speed.
            string output = HostRun.Run(Play(12) + Tap + "wait 23.9; show LevelFailedPanel; wait 0.7; show; " +
                "press RollingGamePlayManager.CONTINUE_GAME; show; wait 2; show TimeTextSec; wait 23; show LevelFailedPanel", "int RollingLevel 11\n");
            string[] s = Screens(output);
            Assert.Contains("LevelFailedPanel pos=(0.00, 0.00, 0.00) inactive", output);
            Assert.Contains("  LevelFailedPanel ", s[0]);
            Assert.Contains("LF_TimeTextMnt pos=(0.00, 0.00, 0.00) text=\"0\"", s[0]);
            Assert.Contains("LF_TimeTextSec pos=(0.00, 0.00, 0.00) text=\"12\"", s[0]);
            Assert.Contains("TimeTextSec pos=(0.00, 0.00, 0.00) text=\"0\"", s[0]);
            Assert.Contains("[ads] Unity Ads shows placement rewardedVideo", output);
            Assert.DoesNotContain("  LevelFailedPanel ", s[1]);
            Assert.Contains("TimeTextSec pos=(0.00, 0.00, 0.00) text=\"12\"", s[1]);
            Assert.Contains("TimeTextSec pos=(0.00, 0.00, 0.00) text=\"11\" active", output);
            Assert.EndsWith("LevelFailedPanel pos=(0.00, 0.00, 0.00) active", Lines(output, "LevelFailedPanel").Last());
        }

        [Fact]
        public void ClockHasATenSecondFloorUpToLevelTenThenOneSecondPerLevel()
        {
            string ten = HostRun.Run(Play(10) + "show TimeTextSec; " + Tap + "wait 19.9; show LevelFailedPanel; wait 0.7; show LF_TimeTextSec", "int RollingLevel 9\n");
            Assert.Contains("TimeTextSec pos=(0.00, 0.00, 0.00) text=\"10\" active", ten);
            Assert.Contains("LevelFailedPanel pos=(0.00, 0.00, 0.00) inactive", ten);
            Assert.Contains("LF_TimeTextSec pos=(0.00, 0.00, 0.00) text=\"10\" active", ten);
            string eleven = HostRun.Run(Play(11) + "show TimeTextSec", "int RollingLevel 10\n");
            Assert.Contains("TimeTextSec pos=(0.00, 0.00, 0.00) text=\"11\" active", eleven);
        }

        [Fact]
        public void RedBallBeforeTheWhiteCostsAStarAndReplayingAnOldLevelUnlocksNothing()
        {
            string output = HostRun.Run(Play(1) + Tap + RedIntoTheHole + "show; prefs; " +
                "wait 1; tilt -0.18 -0.02; wait 1.5; tilt 0.18 0.02; wait 1.5; tilt 0 0; wait 0.7; " +
                "tilt 0.16 0.02; wait 2; tilt -0.16 -0.02; wait 1; show StarFill_1; show StarFill_2; wait 1; tilt 0 0; wait 0.2; " +
                "show StarFill_2; show YesButton; wait 1; show YesButton; wait 2; show StarFill_3; show LC_RedBallText; prefs; " +
                "press RollingGamePlayManager.NO; wait 0.1; show", "int RollingLevel 3\n");
            string[] s = Screens(output);
            // The red ball sinks first: the penalty shows, the saved stars drop, a new red ball rolls in.
            Assert.Contains("RedBallText pos=(0.00, 0.00, 0.00) text=\"1\"", s[0]);
            Assert.Equal(2, Balls(s[0]).Count(l => l.Contains("[PlayerRedBall]")));
            Assert.Contains("int StarValue1 2\n", output);
            Assert.Contains("LC_RedBallText pos=(0.00, 0.00, 0.00) text=\"1\" active", output);
            // Two stars, a second apart; then YES and NO; the third star never comes.
            Assert.EndsWith(" active", Line(output, "StarFill_1"));
            Assert.Equal(new[] { "inactive", "active" }, States(output, "StarFill_2"));
            Assert.Equal(new[] { "inactive", "active" }, States(output, "YesButton"));
            Assert.EndsWith("inactive", Line(output, "StarFill_3"));
            // Level 1 was not the newest, so RollingLevel stays 3.
            Assert.DoesNotContain("Level Easy or Medium", output);
            Assert.Equal(2, Lines(output, "int RollingLevel").Count(l => l == "int RollingLevel 3"));
            Assert.DoesNotContain("int RollingLevel 1\n", output);
            // NO shows a StartApp ad, then the grid, where level 1 now has two stars.
            Assert.Contains("[startapp] show ad", output);
            Assert.StartsWith("RollingSelectLevel", s[1]);
            Assert.Equal(2, Stars(s[1], "Level_1"));
        }

        [Fact]
        public void ThreeRedBallPenaltiesLeaveOneStarAndTheNewestLevelUnlocksTheNext()
        {
            string output = HostRun.Run(Play(1) + Tap + ThreeRedsWhiteRed +
                "show RedBallText; show StarFill_1; show YesButton; wait 1; show YesButton; wait 2; show StarFill_2; show LC_RedBallText; prefs");
            Assert.Contains("RedBallText pos=(0.00, 0.00, 0.00) text=\"3\" active", output);
            Assert.Contains("Level Easy or Medium", output);
            Assert.Contains("LC_RedBallText pos=(0.00, 0.00, 0.00) text=\"3\" active", output);
            Assert.EndsWith(" active", Line(output, "StarFill_1"));
            Assert.Equal(new[] { "inactive", "active" }, States(output, "YesButton"));
            Assert.EndsWith("inactive", Line(output, "StarFill_2"));
            Assert.Contains("int StarValue1 4\n", output);
            Assert.Contains("int RollingLevel 1\n", output);
        }

        [Fact]
        public void BallSpeedScalesTheTiltAndADesktopRollsByTheKeysInstead()
        {
            string output = HostRun.Run("wait 2.1; press MainMenuManager.SETTINGS; slide BallSpeed 1; press MainMenuManager.SETTINGS_BACK; " +
                "press MainMenuManager.PLAY; press SelectGameModeManager.ROLLING; wait 0.1; click Level_1; wait 0.1; " + Tap +
                "show; tilt 0 0.1; wait 1; tilt 0 -0.1; wait 1; tilt 0 0; show; " +
                "device Desktop; tilt 0 0.1; key Vertical -0.1; wait 1; key Vertical 0.1; wait 1; key Vertical 0; show");
            string[] s = Screens(output);
            Assert.Contains("Speed = 2000", output);
            // At BallSpeed 1 a tilt of 0.1 pushes 4 units/s², twice the 0.5 default: 4 units in 2 s.
            Moved(s[0], s[1], 0, 4);
            Moved(s[1], s[2], 0, -4);
        }

        [Fact]
        public void LevelThirtyOpensTwoHolesLevelSixtyRollsTwoRedBallsOnTheSavedSurface()
        {
            string output = HostRun.Run(Play(30) + "show; wait 1; show RollingHole_3; press RollingGamePlayManager.MAIN_MENU; " +
                "press MainMenuManager.PLAY; press SelectGameModeManager.ROLLING; wait 0.1; click Level_60; wait 0.1; show",
                "int RollingLevel 60\nint SurMat 5\nstring RollingGameMode hard\n");
            string[] s = Screens(output);
            Assert.Contains("RollingHole_1 [RollingHole_1] pos=", s[0]);
            Assert.Contains("sprite=on", Line(s[0], "RollingHole_2"));
            Assert.Contains("sprite=off", Line(s[0], "RollingHole_3"));
            Assert.Equal(30, Balls(s[0]).Count(l => l.Contains("[PlayerWhiteBall]")));
            Assert.Single(Balls(s[0]), l => l.Contains("[PlayerRedBall]"));
            foreach (string wall in new[] { "Up", "Down", "Left", "Right", "Surface" })
                Assert.Contains("material=Surface_6", Line(s[0], wall));
            // The hidden third hole still wanders, at the pace of the saved difficulty.
            string[] hole3 = Lines(output, "RollingHole_3");
            Assert.NotEqual(Pos(hole3[0]), Pos(hole3[1]));
            Assert.Equal(60, Balls(s[1]).Count(l => l.Contains("[PlayerWhiteBall]")));
            Assert.Equal(2, Balls(s[1]).Count(l => l.Contains("[PlayerRedBall]")));
            Assert.Contains("sprite=on", Line(s[1], "RollingHole_2"));
        }
    }
}
