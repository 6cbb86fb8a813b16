using System;
using System.Globalization;
using System.Linq;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Maze mode, jobs 18 to 21, played through the host as a player would. The host's track for
    /// level n runs along +z: the computer ball at the origin, its waypoints, the pickups of the
    /// level's quota on its route (coins, then diamonds, then a yellow ball), the hole 3 past the
    /// route, the last pickup 3 past the hole, and the player ball with its own yellow ball in a
    /// lane at x = -2. Level 0: waypoints at z 3 and 6, hole and last waypoint at 9, waypoint 2 and
    /// the last coin at 12.
    /// </summary>
    public class MazeTests
    {
        const string Enter = "wait 2.1; press MainMenuManager.PLAY; press SelectGameModeManager.MAZE; wait 0.1; ";
        const string PlayLevel0Easy = Enter + "press MazeLevelManager.Level_0; press MazeGameModeManager.EASY; press MazeGameManager.PLAY; ";
        // Swipes the player (v = delta / 30) across to the route ahead of the computer, along it
        // through coin 1, the diamond and the computer's yellow ball, and stops it on the closed
        // hole; the computer takes the last coin past the hole, the hole opens and the player sinks.
        const string PlayerSinksAndWins = PlayLevel0Easy + "swipe 60 90; wait 1; swipe -60 0; wait 2; swipe 0 -90; wait 2.3; show PlayerBall_0; wait 2.5; ";
        const string Swipe = "string Control SWIPE\n";

        static string[] Shown(string output, string name) =>
            output.Split('\n').Select(l => l.Trim()).Where(l => l.StartsWith(name + " ")).ToArray();

        static string Text(string output, string name) => Shown(output, name).Last().Split('"')[1];

        static float Z(string line) =>
            float.Parse(line.Split("pos=(")[1].Split(')')[0].Split(", ")[2], CultureInfo.InvariantCulture);

        static float X(string line) =>
            float.Parse(line.Split("pos=(")[1].Split(", ")[0], CultureInfo.InvariantCulture);

        /// <summary>The screens that "show" printed, in order.</summary>
        static string[] Screens(string output) => output.Split("scene MazeGamePlay t=").Skip(1).ToArray();

        static void Scores(string output, string player, string computer)
        {
            Assert.Equal(player, Text(output, "PlayerYellowBall") + "/" + Text(output, "PlayerCoin") + "/" + Text(output, "PlayerDimond"));
            Assert.Equal(computer, Text(output, "ComputerYellowBall") + "/" + Text(output, "ComputerCoin") + "/" + Text(output, "ComputerDimond"));
        }

        [Fact]
        public void Job18_LevelSelectShowsUnlockedLevelsAndOpensOnlyAnUnlockedOne()
        {
            string output = HostRun.Run(Enter + "show; press MazeLevelManager.Level_3; show; " +
                "press MazeGameManager.PAUSE; press MazeGameManager.PAUSE_LEVELS; wait 0.1; press MazeLevelManager.Level_0; wait 0.1; show", "int LevelNo_2 1\nint SurMat 47\n");
            string[] screens = Screens(output);
            Assert.Contains("SelectLevel pos", screens[0]);
            foreach (int n in new[] { 0, 2 }) Assert.Contains("LevelButton_" + n + " pos", screens[0]);
            foreach (int n in new[] { 1, 3, 4, 5, 6 }) Assert.DoesNotContain("LevelButton_" + n + " pos", screens[0]);
            Assert.DoesNotContain("Level_", screens[0].Replace("LevelButton", ""));
            // Level 3 is locked: the select closes and no level shows.
            Assert.DoesNotContain("SelectLevel", screens[1]);
            Assert.DoesNotContain("Level_", screens[1]);
            Assert.DoesNotContain("SelectLevel", screens[2]);
            Assert.Contains("Level_0 pos", screens[2]);
            Assert.Contains("CompBall_0 [MazeComputer]", screens[2]);
            foreach (int n in new[] { 1, 2, 3, 4, 5, 6 }) Assert.DoesNotContain("Level_" + n + " pos", screens[2]);
            // The level's board wears the surface chosen on the menu; the AdMob banner shows.
            Assert.Contains("Board_0 pos=(0.00, 0.00, 4.50) renderer=on material=Surface_48", screens[2]);
            Assert.Contains("[admob] banner ca-app-pub-0000000000000000/0000000000 shown at Bottom", output);
            Assert.Contains("int LevelNo_0 1", HostRun.Run(Enter + "prefs"));
        }

        [Fact]
        public void Job19_DifficultySetsTheComputerSpeedAndCustomUsesTheSlider()
        {
            // Each mode, picked again from the pause panel, runs half a second: the computer covers speed / 2.
            string Mode(string mode) => "press MazeGameManager.PAUSE; press MazeGameManager.PAUSE_GAMEMODE; press MazeGameModeManager." + mode + "; show CompBall_0; wait 0.5; show CompBall_0; ";
            string output = HostRun.Run(Enter + "press MazeLevelManager.Level_0; show Slider; press MazeGameModeManager.EASY; show GameModePanel; " +
                "press MazeGameManager.PLAY; show CompBall_0; wait 0.5; show CompBall_0; " + Mode("MEDIUM") + Mode("HARD") +
                "press MazeGameManager.PAUSE; press MazeGameManager.PAUSE_GAMEMODE; press MazeGameModeManager.CUSTOM; show Slider; show PlayButton; " +
                "slide Slider 0.37; show SliderText; press MazeGameModeManager.PLAY; show GameModePanel; show CompBall_0; wait 0.5; show CompBall_0");
            Assert.EndsWith("inactive", Shown(output, "Slider")[0]);
            Assert.EndsWith("inactive", Shown(output, "GameModePanel")[0]);
            float[] z = Shown(output, "CompBall_0").Select(Z).ToArray();
            Assert.Equal(new[] { 1.0, 2.0, 3.0 }, new[] { z[1] - z[0], z[3] - z[2], z[5] - z[4] }.Select(d => Math.Round(d, 2)));
            Assert.EndsWith(" active", Shown(output, "Slider")[1]);
            Assert.EndsWith(" active", Shown(output, "PlayButton")[0]);
            Assert.Equal("37 %", Text(output, "SliderText"));
            Assert.EndsWith("inactive", Shown(output, "GameModePanel")[1]);
            Assert.Equal(1.85f, z[7] - z[6], 2);
        }

        [Fact]
        public void Job20_TheComputerCollectsItsRouteSinksAndWinsWhenThePlayerTakesNothing()
        {
            string output = HostRun.Run(PlayLevel0Easy + "wait 1; show; wait 9; show; prefs");
            string[] screens = Screens(output);
            // At 1 s the first coin is taken; the rest wait ahead.
            Assert.DoesNotContain("Coin_0_0", screens[0]);
            Assert.Contains("Coin_0_1", screens[0]);
            Assert.Contains("Diamond_0_2", screens[0]);
            Assert.DoesNotContain("Scoreboard pos", screens[0]);
            Assert.Contains("CoinSound(Clone)", screens[0]);
            Assert.Contains("Looser pos", screens[1]);
            Assert.Contains("Retry pos", screens[1]);
            Assert.DoesNotContain("Winner", screens[1]);
            Assert.DoesNotContain("NextLevel", screens[1]);
            Assert.DoesNotContain("CompBall_0", screens[1]);
            Scores(output, "0/0/0", "1/3/1");
            // Both clocks count from PLAY until the board is written, 1 s after the computer sank.
            Assert.Equal("7/7", Text(output, "PlayerTime") + "/" + Text(output, "ComputerTime"));
            Assert.DoesNotContain("LevelNo_1", output);
        }

        [Fact]
        public void Job20_ThePlayerBallRollsByTiltSwipeAndDesktopKeys()
        {
            string Run(string moves, string prefs = null) => Shown(HostRun.Run(PlayLevel0Easy + moves + "; show PlayerBall_0", prefs), "PlayerBall_0")[0];
            // Tilt 0.1 for half a second pushes it to 4 units/s: 1 unit in that time.
            Assert.StartsWith("PlayerBall_0 [MazePlayer] pos=(-1.00, 0.50, 0.00)", Run("tilt 0.1 0; wait 0.5"));
            Assert.StartsWith("PlayerBall_0 [MazePlayer] pos=(-2.00, 0.50, 1.00)", Run("device Desktop; key Vertical 0.1; wait 0.5"));
            Assert.StartsWith("PlayerBall_0 [MazePlayer] pos=(-2.00, 0.50, 0.00)", Run("tilt 0.1 0; wait 0.5", Swipe));
            Assert.StartsWith("PlayerBall_0 [MazePlayer] pos=(-1.00, 0.50, 0.00)", Run("swipe 60 0; wait 0.5", Swipe));
        }

        [Fact]
        public void Job20_ThePlayerTakesPickupsSinksInTheOpenedHoleAndWinsTheNextLevel()
        {
            string output = HostRun.Run(PlayerSinksAndWins + "show; prefs", Swipe);
            // Still on the hole while the computer had not taken the last coin yet.
            Assert.Matches(@"PlayerBall_0 \[MazePlayer\] pos=\(0\.\d\d, 0\.50, 9\.\d\d\) active", Shown(output, "PlayerBall_0")[0]);
            Assert.DoesNotContain("PlayerBall_0", Screens(output)[0]);
            Assert.Contains("Winner pos", Screens(output)[0]);
            Assert.Contains("NextLevel pos", Screens(output)[0]);
            Assert.DoesNotContain("Retry", Screens(output)[0]);
            Assert.Contains("WiningSound(Clone)", output);
            // Yellow ball and diamond to the player, coins to the computer: two of three.
            Scores(output, "1/1/1", "0/2/0");
            Assert.Contains("int LevelNo_1 1", output);
        }

        [Fact]
        public void Job21_NextLevelClearsTheCountsAndShowsTheNextLevel()
        {
            string output = HostRun.Run(PlayerSinksAndWins + "press MazeGameManager.NEXT_LEVEL; wait 0.1; show; press MazeGameManager.PLAY; wait 20; show", Swipe);
            string[] screens = Screens(output);
            Assert.Contains("Level_1 pos", screens[0]);
            Assert.DoesNotContain("Level_0", screens[0]);
            Assert.DoesNotContain("Scoreboard pos", screens[0]);
            Assert.Contains("TapToPlay", screens[0]);
            // The computer's lone round on level 1: the player's counts from level 0 are gone.
            Scores(screens[1], "0/0/0", "1/13/3");
            Assert.Contains("Looser pos", screens[1]);
            // Level 6 is the last: there NEXT_LEVEL leaves it in place.
            string last = HostRun.Run(Enter + "press MazeLevelManager.Level_6; press MazeGameManager.NEXT_LEVEL; wait 0.1; " +
                "press MazeGameManager.PLAY; press MazeGameModeManager.EASY; wait 0.1; show", "int LevelNo_6 1\n");
            Assert.Contains("Level_6 pos", Screens(last)[0]);
            Assert.Contains("CompBall_6 [MazeComputer]", Screens(last)[0]);
        }

        [Fact]
        public void Job21_RetryShowsAnAdAndReloadsStraightIntoTheLevel()
        {
            string output = HostRun.Run(PlayLevel0Easy + "wait 8; press MazeGameManager.RETRY; wait 0.1; show");
            string after = output.Substring(output.IndexOf("[startapp] load ad\n[startapp] show ad\n[scene] load MazeGamePlay"));
            Assert.Contains("Level_0 pos", after);
            Assert.Contains("Coin_0_0", after);
            Assert.DoesNotContain("SelectLevel", after);
            Assert.DoesNotContain("Scoreboard pos", after);
        }

        [Fact]
        public void Job21_PauseStopsTimeAndItsButtonsResumeRetryChangeModeLevelsOrLeave()
        {
            string output = HostRun.Run(PlayLevel0Easy + "wait 0.5; press MazeGameManager.PAUSE; show; wait 1; show CompBall_0; " +
                "press MazeGameManager.PAUSE_PLAY; wait 0.5; show; " +
                "press MazeGameManager.PAUSE; press MazeGameManager.PAUSE_GAMEMODE; show; press MazeGameModeManager.MEDIUM; " +
                "press MazeGameManager.PAUSE; press MazeGameManager.PAUSE_RETRY; wait 0.1; show; " +
                "press MazeGameManager.PAUSE; press MazeGameManager.PAUSE_LEVELS; wait 0.1; show; " +
                "press MazeGameManager.PAUSE; press MazeGameManager.PAUSE_MAINMENU; wait 0.1; show; " +
                "press MainMenuManager.PLAY; press SelectGameModeManager.MAZE; wait 0.1; press MazeGameManager.MAIN_MENU; wait 0.1; show");
            string[] screens = Screens(output);
            Assert.Contains("timeScale=0", screens[0]);
            Assert.Contains("PausePanel", screens[0]);
            Assert.DoesNotContain("PauseButton", screens[0]);
            Assert.Contains("CompBall_0 [MazeComputer] pos=(0.00, 0.50, 1.03)", screens[0]);
            Assert.Equal("CompBall_0 [MazeComputer] pos=(0.00, 0.50, 1.03) active", Shown(output, "CompBall_0").Single(l => l.EndsWith("active")));
            // Resumed: time runs again and the computer moves on.
            Assert.Contains("timeScale=1", screens[1]);
            Assert.DoesNotContain("PausePanel", screens[1]);
            Assert.Contains("PauseButton", screens[1]);
            Assert.Contains("CompBall_0 [MazeComputer] pos=(0.00, 0.50, 2.07)", screens[1]);
            // Game mode: the mode panel over a still stopped game.
            Assert.Contains("timeScale=0", screens[2]);
            Assert.Contains("GameModePanel", screens[2]);
            Assert.DoesNotContain("PausePanel", screens[2]);
            // Pause retry: the level again from its start, running, no ad.
            Assert.Contains("timeScale=1", screens[3]);
            Assert.Contains("CompBall_0 [MazeComputer] pos=(0.00, 0.50, 0.00)", screens[3]);
            Assert.DoesNotContain("SelectLevel", screens[3]);
            Assert.DoesNotContain("[startapp] show ad", output);
            // Pause levels: reloaded with the level select and no level.
            Assert.Contains("SelectLevel", screens[4]);
            Assert.DoesNotContain("Level_0", screens[4]);
            Assert.Equal(4, output.Split("[scene] load MazeGamePlay").Length - 1);
            Assert.Contains("scene MainMenu t=", output.Split("[scene] load MainMenu")[2]);
            Assert.Equal(4, output.Split("[scene] load MainMenu").Length);
        }

        [Fact]
        public void TheHoleOpensOnlyAtEachLevelsQuota()
        {
            // Every level at full custom speed (10): the computer crosses the hole one pickup short
            // (a coin on even levels, a diamond on odd ones) and is seen 1.5 past it, unswallowed;
            // it takes that pickup 3 past the hole and sinks on its way back.
            int[] points = { 4, 24, 33, 30, 51, 63, 83 };
            float[] holes = points.Select((p, n) => (p - 2) * (n == 0 ? 3f : 1f) + 3f).ToArray();
            string commands = Enter;
            for (int n = 0; n < 7; n++)
                commands += "press MazeLevelManager.Level_" + n + "; press MazeGameModeManager.CUSTOM; slide Slider 1; press MazeGameModeManager.PLAY; " +
                    "press MazeGameManager.PLAY; wait " + ((holes[n] + 1.5f) / 10f).ToString(CultureInfo.InvariantCulture) + "; show CompBall_" + n + "; " +
                    "wait 2; show CompBall_" + n + "; show Looser; show ComputerCoin; show ComputerDimond; " +
                    "press MazeGameManager.PAUSE; press MazeGameManager.PAUSE_LEVELS; wait 0.1; ";
            string prefs = string.Concat(Enumerable.Range(1, 6).Select(n => "int LevelNo_" + n + " 1\n"));
            string output = HostRun.Run(commands, prefs);
            for (int n = 0; n < 7; n++)
            {
                string[] computer = Shown(output, "CompBall_" + n);
                Assert.DoesNotContain("clip=", computer[0]);
                Assert.InRange(Z(computer[0]), holes[n] + 1.2f, holes[n] + 2f);
                Assert.Matches(@"pos=\(0\.00, 0\.\d\d, " + holes[n] + @"\.00\) clip=PlayerBall", computer[1]);
            }
            Assert.All(Shown(output, "Looser"), l => Assert.EndsWith(" active", l));
            Assert.Equal(new[] { "3", "13", "17", "19", "23", "21", "27" }, Shown(output, "ComputerCoin").Select(l => l.Split('"')[1]));
            Assert.Equal(new[] { "1", "3", "3", "5", "5", "7", "7" }, Shown(output, "ComputerDimond").Select(l => l.Split('"')[1]));
        }

        [Fact]
        public void AScoreboardTieGoesToTheComputer()
        {
            // The player takes its own yellow ball and the diamond; the computer its yellow ball and
            // the coins. Yellow balls tie 1 to 1, so the computer has two of three.
            string output = HostRun.Run(PlayLevel0Easy + "swipe 0 90; wait 0.8; swipe 60 0; wait 0.7; swipe -60 -90; wait 8; show; prefs", Swipe);
            Scores(output, "1/0/1", "1/3/0");
            Assert.Contains("Looser pos", Screens(output)[0]);
            Assert.DoesNotContain("Winner", Screens(output)[0]);
            Assert.DoesNotContain("LevelNo_1", output);
        }

        [Fact]
        public void AWinUnlocksOnlyTheLevelAfterThePlayedOne()
        {
            // Level 2: the player cuts across to the route ahead of the computer and takes the
            // diamonds and both yellow balls; the computer sinks when the last coin opens the hole.
            string output = HostRun.Run(Enter + "press MazeLevelManager.Level_2; press MazeGameModeManager.EASY; press MazeGameManager.PLAY; " +
                "swipe 6 75; wait 10; swipe -6 0; wait 8; show Winner; prefs; press MazeGameManager.PAUSE; press MazeGameManager.PAUSE_LEVELS; wait 0.1; show",
                Swipe + "int LevelNo_2 1\n");
            Assert.EndsWith(" active", Shown(output, "Winner")[0]);
            Assert.Contains("int LevelNo_3 1", output);
            Assert.DoesNotContain("LevelNo_4", output);
            Assert.DoesNotContain("LevelNo_1", output);
            string select = Screens(output)[0];
            foreach (int n in new[] { 0, 2, 3 }) Assert.Contains("LevelButton_" + n + " pos", select);
            foreach (int n in new[] { 1, 4 }) Assert.DoesNotContain("LevelButton_" + n + " pos", select);
        }

        [Fact]
        public void TheRouteAdvancesOnlyOnTheWaypointItHeadsFor()
        {
            // Level 0 at speed 2: touching MovePoint (3), the last point, on the way out changes
            // nothing, so the ball goes on to MovePoint (2) at z 12, turns there, and comes back.
            string output = HostRun.Run(PlayLevel0Easy + "wait 1.5; show CompBall_0; wait 3; show CompBall_0; wait 0.5; show CompBall_0; wait 1; show CompBall_0; wait 1; show CompBall_0");
            float[] z = Shown(output, "CompBall_0").Select(Z).ToArray();
            Assert.Equal(new[] { 3.03f, 9.03f, 10.03f, 10.77f, 9.00f }, z);
            Assert.Contains("clip=PlayerBall", Shown(output, "CompBall_0").Last());
            Assert.All(Shown(output, "CompBall_0"), l => Assert.Equal(0f, X(l)));
        }
    }
}
