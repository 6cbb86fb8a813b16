using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Runner mode and the ball shop (jobs 13 to 17 and 22), played through the host. With seed 1
    /// the first pattern is an obstacle at x 0 with a diamond behind it and coins at x -2, 0, 2;
    /// seed 8 puts a heart there instead; seed 9 opens with a stream of holes.
    /// </summary>
    public class RunnerTests
    {
        // Splash, menu PLAY, mode RUNNER, then a few frames so the scene's scripts have started.
        const string ToRunner = "wait 2.1; press MainMenuManager.PLAY; press SelectGameModeManager.RUNNER; wait 0.1; ";
        // Touch right of centre until the obstacle has passed, then left of centre into the item behind it.
        const string PastTheObstacleIntoTheItem = "press RunnerGameManager.PLAY; touch 800 960; wait 1.79; touch 300 960; wait 0.5; ";

        static string Run(string commands, string prefs = null, int seed = 1) => HostRun.Run(ToRunner + commands, prefs, seed);

        /// <summary>Every line that "show NAME" printed for that object, in order.</summary>
        static List<string> Shows(string output, string name) => output.Split('\n').Select(l => l.Trim())
            .Where(l => l.StartsWith(name + " ") && l.EndsWith("active")).ToList();

        static float[] Pos(string line)
        {
            int start = line.IndexOf("pos=(") + 5;
            return line.Substring(start, line.IndexOf(')', start) - start).Split(", ")
                .Select(s => float.Parse(s, CultureInfo.InvariantCulture)).ToArray();
        }

        static void Active(string output, string name, int i = 0) => Assert.EndsWith(" active", Shows(output, name)[i]);
        static void Inactive(string output, string name, int i = 0) => Assert.EndsWith("inactive", Shows(output, name)[i]);

        static string Color(string line) => line.Substring(line.IndexOf("RGBA"), 32);

        /// <summary>The parts occur in the output in this order.</summary>
        static void InOrder(string output, params string[] parts)
        {
            int at = 0;
            foreach (string part in parts)
            {
                int found = output.IndexOf(part, at, StringComparison.Ordinal);
                Assert.True(found >= 0, "missing, or out of order: " + part);
                at = found + part.Length;
            }
        }

        [Fact]
        public void Job13_PlayStartsTheRunPatternsScrollTheCorridorRecyclesTouchSteersAndPickupsCount()
        {
            string output = Run("wait 1; show GamePlayPanel; show HandAnim; show Score; show Wall_1; " +
                "press RunnerGameManager.PLAY; show Huddle_9_1(Clone); touch 800 960; wait 1; show Huddle_9_1(Clone); " +
                "wait 0.79; show RunnerPlayer; show MenuItem; show Wall_0; touch 300 960; wait 0.5; show DiamondText; show CoinText; " +
                "touch 0 960; wait 1; show RunnerPlayer; show; touch 1080 960; wait 1; show RunnerPlayer; show MenuItem; release; wait 4; show Score; prefs");
            // Waiting on the play panel: nothing moves.
            Active(output, "GamePlayPanel");
            Active(output, "HandAnim");
            Inactive(output, "Score");
            Assert.Equal(84f, Pos(Shows(output, "Wall_1")[0])[2]);
            // PLAY: a pattern spawns 90 ahead and scrolls at 50 a second.
            List<string> huddle = Shows(output, "Huddle_9_1(Clone)");
            Assert.Equal(90f, Pos(huddle[0])[2]);
            Assert.InRange(Pos(huddle[0])[2] - Pos(huddle[1])[2], 50f, 52f);
            // Touching right of centre steers right; the camera (and the HUD on it) follows at 30 %.
            float x = Pos(Shows(output, "RunnerPlayer")[0])[0];
            Assert.InRange(x, 1.5f, 2.7f);
            Assert.Equal(Math.Round(x * 0.3f, 2), Pos(Shows(output, "MenuItem")[0])[0], 2);
            // Wall_0 passed z -84 and went to the front of the chain.
            Assert.InRange(Pos(Shows(output, "Wall_0")[0])[2], 150f, 170f);
            Assert.Contains("text=\"x1\"", Shows(output, "DiamondText")[0]);
            Assert.Contains("text=\"x2\"", Shows(output, "CoinText")[0]);
            // Far left and far right are clamped to x -4 and 4.
            Assert.Equal(-4f, Pos(Shows(output, "RunnerPlayer")[1])[0]);
            Assert.Equal(-1.2f, Pos(HostRun.Line(output, "Main Camera"))[0]);
            Assert.Equal(4f, Pos(Shows(output, "RunnerPlayer")[2])[0]);
            Assert.Equal(1.2f, Pos(Shows(output, "MenuItem")[1])[0]);
            // About 8.4 s of play: 0.5 a second, and Best saved.
            Assert.Contains("text=\"4\"", Shows(output, "Score")[1]);
            Assert.Contains("float Best 4.", output);
        }

        [Fact]
        public void Job14_CrashEndsTheRunBanksCoinsAndContinueRetryAndMainMenuWork()
        {
            string output = Run("press RunnerGameManager.PLAY; touch 800 960; wait 2.7; touch 540 960; wait 3; " +
                "show HeartText; show GameOverPanel; show Total_Coin; prefs; " +
                "press RunnerScoreManager.CONTINUE_GAME; wait 0.1; show HeartText; show GameOverPanel; show RunnerPlayer; show Wall_1; " +
                "wait 1; show Wall_1; press RunnerGameManager.RETRY; wait 0.1; show GamePlayPanel; show PauseButton; wait 1; show PauseButton; " +
                "press RunnerGameManager.PAUSE; press RunnerGameManager.MAIN_MENU; wait 0.1; press MainMenuManager.PLAY; " +
                "press SelectGameModeManager.RUNNER; wait 2; show GamePlayPanel; show Score");
            // Three coins at x 2, then into the next obstacle at x 0: no heart left, so game over.
            Assert.Contains("text=\"x0\"", Shows(output, "HeartText")[0]);
            Active(output, "GameOverPanel");
            Assert.Contains("text=\"3\"", Shows(output, "Total_Coin")[0]);
            Assert.Contains("int TotalCoins 3", output);
            // Continue: the rewarded video, a heart back, the panel gone, the ball blinking and the run moving.
            InOrder(output, "int TotalCoins 3", "[ads] Unity Ads shows placement rewardedVideo");
            Assert.Contains("text=\"x1\"", Shows(output, "HeartText")[1]);
            Inactive(output, "GameOverPanel", 1);
            Assert.Contains("clip=PlayerBlink", Shows(output, "RunnerPlayer")[0]);
            List<string> wall = Shows(output, "Wall_1");
            Assert.InRange(Pos(wall[0])[2] - Pos(wall[1])[2], 49f, 52f);
            // Retry: the StartApp ad, the scene again, and the run starts by itself after 1 s.
            InOrder(output, "[startapp] show ad", "[scene] load RunnerGamePlay");
            Inactive(output, "GamePlayPanel");
            Inactive(output, "PauseButton");
            Active(output, "PauseButton", 1);
            // Main menu from the pause panel; the next Runner visit waits on PLAY again.
            InOrder(output, "[startapp] show ad", "[scene] load MainMenu", "[scene] load RunnerGamePlay");
            Active(output, "GamePlayPanel", 1);
            Inactive(output, "Score");

            // A second game over after CONTINUE banks only the coins taken since: 3, then 2 more.
            string again = Run("press RunnerGameManager.PLAY; touch 800 960; wait 2.7; touch 540 960; wait 3; " +
                "press RunnerScoreManager.CONTINUE_GAME; wait 8; show CoinText; show GameOverPanel; prefs");
            Assert.Contains("text=\"x5\"", Shows(again, "CoinText")[0]);
            Active(again, "GameOverPanel");
            Assert.Contains("int TotalCoins 5\n", again);
        }

        [Fact]
        public void Job15_ThemeFollowsTheButtonsAndIsSavedPauseStopsTimeWithAnAdAndDifficultyIsSaved()
        {
            string output = Run("show; show SunButton; show StarMoonButton; press RunnerGameManager.SUN; show Surface_2; show SunButton; " +
                "show StarMoonButton; prefs; press RunnerGameManager.STAR_MOON; show Surface_3; show SunButton; show StarMoonButton; prefs; " +
                "press RunnerGameManager.SUN; press RunnerGameManager.EASY; show RunnerGameMode; prefs; press RunnerGameManager.MEDIUM; prefs; " +
                "press RunnerGameManager.HARD; prefs; press RunnerGameManager.PLAY; wait 0.5; press RunnerGameManager.PAUSE; show Wall_1; " +
                "wait 1; show; show Wall_1; press RunnerGameManager.PLAY; wait 0.5; show Wall_1; wait 2.5; show GO_SunButton; show GO_StarMoonButton; " +
                "press RunnerGameManager.GO_STAR_MOON; show GO_SunButton; show GO_StarMoonButton; show Surface_1; prefs; " +
                "press RunnerGameManager.GO_SUN; show GO_StarMoonButton; show Surface_1", "string Theme Night\n");
            string black = "RGBA(0.000, 0.000, 0.000, 1.000)", white = "RGBA(1.000, 1.000, 1.000, 1.000)";
            // A saved Night theme paints the load black, with the sun button offered.
            Assert.Contains(black, HostRun.Line(output, "Surface_1"));
            Assert.Contains("camera bg=" + black, HostRun.Line(output, "Main Camera"));
            Active(output, "SunButton");
            Inactive(output, "StarMoonButton");
            // SUN and STAR_MOON repaint the surfaces and swap the buttons; the choice is saved.
            Assert.Contains(white, Shows(output, "Surface_2")[0]);
            Inactive(output, "SunButton", 1);
            Active(output, "StarMoonButton", 1);
            Assert.Contains(black, Shows(output, "Surface_3")[0]);
            Active(output, "SunButton", 2);
            Inactive(output, "StarMoonButton", 2);
            InOrder(output, "string Theme Day", "string Theme Night", "string RunnerGameMode Easy", "string RunnerGameMode Medium",
                "string RunnerGameMode Hard");
            Inactive(output, "RunnerGameMode");
            // Paused: the interstitial video and time stopped, the camera white again after SUN; PLAY resumes.
            InOrder(output, "string RunnerGameMode Hard", "[ads] Unity Ads shows placement video", "timeScale=0");
            string paused = output.Substring(output.IndexOf("timeScale=0"));
            Assert.Contains("PauseSubPanel", paused);
            Assert.Contains("camera bg=" + white, HostRun.Line(paused, "Main Camera"));
            List<string> wall = Shows(output, "Wall_1");
            Assert.Equal(Pos(wall[0])[2], Pos(wall[1])[2]);
            Assert.InRange(Pos(wall[1])[2] - Pos(wall[2])[2], 24f, 27f);
            // Game over: its own pair of theme buttons does the same.
            Inactive(output, "GO_SunButton");
            Active(output, "GO_StarMoonButton");
            Active(output, "GO_SunButton", 1);
            Inactive(output, "GO_StarMoonButton", 1);
            Assert.Contains(black, Shows(output, "Surface_1")[0]);
            InOrder(output, "[ads] Unity Ads shows placement video", "string Theme Night");
            Active(output, "GO_StarMoonButton", 2);
            Assert.Contains(white, Shows(output, "Surface_1")[1]);

            // A hole spawned after STAR_MOON in a run turns white, so it shows on the black surface.
            string night = Run("press RunnerGameManager.PLAY; press RunnerGameManager.STAR_MOON; wait 0.5; show", null, 28);
            Assert.Contains("color=" + white, night.Split('\n').Last(l => l.StartsWith("Hole(Clone)")));
        }

        [Fact]
        public void Job16_TheShopOpensOnTheSavedBallPicksBuysPagesGoesBackAndTheRunUsesTheBall()
        {
            string output = Run("press RunnerGameManager.SELECT_BALL_GAME_PLAY; wait 0.1; show BallPanel; show BallsGroup_3; show GamePlayPanel; show; " +
                "click Ball_5; wait 0.1; show BallsGroup_5; prefs; click Ball_12; wait 0.1; show BallPrice_12; prefs; " +
                "click NextButton; wait 1.2; show AllBall_BG; show PrevButton; prefs; press RunnerGameManager.SELECT_BALL_BACK; " +
                "show BallPanel; show GamePlayPanel; press RunnerGameManager.PLAY; wait 0.1; show RunnerBall_12; show RunnerBall_3; " +
                "wait 2; show HitParticle(Clone); wait 1; press RunnerGameManager.SELECT_BALL_GAME_OVER; wait 0.1; show GameOverPanel; " +
                "show BallsGroup_12; press RunnerGameManager.SELECT_BALL_BACK; show GameOverPanel", "int TotalCoins 450\nint BallNo 3\n");
            Active(output, "BallPanel");
            Active(output, "BallsGroup_3");
            Inactive(output, "GamePlayPanel");
            Assert.Contains("pos=(0.00, 15.00, -8.00) camera bg=RGBA(1.000, 1.000, 1.000, 1.000) orthographic", HostRun.Line(output, "Main Camera"));
            // Ball 5 is free; ball 12 costs 400 of the 450 coins and loses its price tag.
            Active(output, "BallsGroup_5");
            InOrder(output, "int BallNo 5", "int BallNo 12", "int TotalCoins 50", "int Unlock_Ball_12 1");
            Inactive(output, "BallPrice_12");
            // Next page: the list slides up 5.8 and Prev appears.
            Assert.Equal(5.8f, Pos(Shows(output, "AllBall_BG")[0])[1]);
            Active(output, "PrevButton");
            InOrder(output, "int Unlock_Ball_12 1", "int NextPrevCounter 1");
            // Back to the play panel, and the run rolls ball 12, whose crash particles take its colour.
            Inactive(output, "BallPanel", 1);
            Active(output, "GamePlayPanel", 1);
            Assert.Contains("renderer=on active", Shows(output, "RunnerBall_12")[0]);
            Inactive(output, "RunnerBall_3");
            Assert.Contains("particles=RGBA(0.207, 0.793, 0.500, 1.000)", Shows(output, "HitParticle(Clone)")[0]);
            // From the game over panel and back to it.
            Inactive(output, "GameOverPanel");
            Active(output, "BallsGroup_12");
            Active(output, "GameOverPanel", 1);
        }

        [Fact]
        public void Job17_ObstaclesAnimateNearDecorationsSpinWallsBobColoursChangeAndTheFadeGoes()
        {
            string bob = string.Concat(Enumerable.Repeat("wait 0.5; show WallBlock; show SkyBlock; ", 16));
            string output = Run("wait 0.3; show FadeIn; wait 0.2; show FadeIn; wait 0.5; show FanTip; show WheelTip; wait 1; show FanTip; show WheelTip; " +
                "press RunnerGameManager.PLAY; wait 0.5; show Huddle_9_1(Clone); show FanTip; wait 1; show Huddle_9_1(Clone); " + bob +
                "wait 48.3; show Wall_0; wait 0.2; show Wall_0; show Huddle_10");
            // DestroyObject: gone 0.5 s after it started.
            Active(output, "FadeIn");
            Assert.Contains("no object named FadeIn", output);
            // While stopped only RotateObject1 turns; after PLAY RotateObject turns too.
            List<string> fan = Shows(output, "FanTip"), wheel = Shows(output, "WheelTip");
            Assert.Equal(Pos(fan[0])[0], Pos(fan[1])[0]);
            Assert.NotEqual(Pos(wheel[0])[0], Pos(wheel[1])[0]);
            Assert.NotEqual(Pos(fan[1])[0], Pos(fan[2])[0]);
            // Huddle_9_1 idles, then plays its clip once within 40 of the ball.
            Assert.Contains("clip=Huddle_9_1_0 ", Shows(output, "Huddle_9_1(Clone)")[0]);
            Assert.Contains("clip=Huddle_9_1 ", Shows(output, "Huddle_9_1(Clone)")[1]);
            // Bobbing walls reach near their limits and turn back there.
            float[] low = Shows(output, "WallBlock").Select(l => Pos(l)[1]).ToArray();
            float[] high = Shows(output, "SkyBlock").Select(l => Pos(l)[1]).ToArray();
            Assert.All(low, y => Assert.InRange(y, -3.05f, 3.05f));
            Assert.True(low.Max() > 2.5f && low.Min() < -2.5f);
            Assert.All(high, y => Assert.InRange(y, 16.68f, 17.42f));
            Assert.True(high.Max() > 17.3f && high.Min() < 16.8f);
            // ColorManager: new wall and obstacle colours at 60 s (Huddle_10 takes the walls' first colour).
            List<string> wall = Shows(output, "Wall_0");
            Assert.NotEqual(Color(wall[0]), Color(wall[1]));
            Assert.Equal(Color(wall[1]), Color(Shows(output, "Huddle_10")[0]));
        }

        [Fact]
        public void Job22_AdMobInitialisesShowsTheBottomBannerAndLoadsTheInterstitial()
        {
            string output = Run("wait 0.5");
            InOrder(output, "[scene] load RunnerGamePlay", "[admob] initialize ca-app-pub-",
                "[admob] banner ca-app-pub-0000000000000000/0000000000 loaded", "[admob] interstitial ca-app-pub-0000000000000000/1111111111 loaded",
                "HandleInterstitialLoaded event received", "[admob] banner ca-app-pub-0000000000000000/0000000000 shown at Bottom");
        }

        [Fact]
        public void Rule_OneHeartPerCrashWhileGameOverIsSet()
        {
            // Both of the ball's colliders meet the obstacle in the same step: a standing one
            // (seed 1, RunnerHuddleCollision) or a moving one (seed 2, RunnerMoveHuddle). A hole takes one too.
            foreach (int seed in new[] { 1, 2 })
            {
                string obstacle = Run("press RunnerGameManager.PLAY; wait 3; show HeartText; show GameOverPanel", null, seed);
                Assert.Contains("text=\"x0\"", Shows(obstacle, "HeartText")[0]);
                Active(obstacle, "GameOverPanel");
            }
            string hole = Run("press RunnerGameManager.PLAY; touch 1080 960; wait 3; show HeartText; show GameOverPanel; show", null, 28);
            Assert.Contains("text=\"x0\"", Shows(hole, "HeartText")[0]);
            Active(hole, "GameOverPanel");
            Assert.DoesNotContain("Huddle", hole);
        }

        [Fact]
        public void Rule_CoinsAreBankedOnlyAtZeroHearts()
        {
            // A heart picked up makes two; the first crash leaves one: blink and resume, nothing banked.
            string output = Run(PastTheObstacleIntoTheItem + "show HeartText; wait 0.5; touch 540 960; wait 2; " +
                "show HeartText; show RunnerPlayer; show GameOverPanel; prefs; wait 6; show HeartText; show GameOverPanel; show Total_Coin; prefs", null, 8);
            Assert.Contains("text=\"x2\"", Shows(output, "HeartText")[0]);
            Assert.Contains("text=\"x1\"", Shows(output, "HeartText")[1]);
            Assert.Contains("clip=PlayerBlink", Shows(output, "RunnerPlayer")[0]);
            Inactive(output, "GameOverPanel");
            int first = output.IndexOf("float GameSound");
            Assert.DoesNotContain("TotalCoins", output.Substring(first, output.IndexOf("HeartText", first) - first));
            Assert.Contains("text=\"x0\"", Shows(output, "HeartText")[2]);
            Active(output, "GameOverPanel", 1);
            Assert.Contains("text=\"5\"", Shows(output, "Total_Coin")[0]);
            Assert.Contains("int TotalCoins 5", output);
        }

        [Fact]
        public void Rule_ABallCosts400CoinsAndAnOwnedBallIsFree()
        {
            const string shop = "press RunnerGameManager.SELECT_BALL_GAME_PLAY; wait 0.1; click Ball_20; wait 0.1; show UnlockBallMsg; show MsgTextValue; prefs; ";
            string short1 = Run(shop, "int TotalCoins 399\n");
            Active(short1, "UnlockBallMsg");
            Assert.Contains("text=\"1\"", Shows(short1, "MsgTextValue")[0]);
            Assert.Contains("int TotalCoins 399", short1);
            Assert.DoesNotContain("Unlock_Ball_20", short1);
            Assert.DoesNotContain("int BallNo 20", short1);
            string enough = Run(shop + "click Ball_9; wait 0.1; click Ball_20; wait 0.1; prefs", "int TotalCoins 400\n");
            Inactive(enough, "UnlockBallMsg");
            InOrder(enough, "int BallNo 20", "int TotalCoins 0", "int Unlock_Ball_20 1", "int BallNo 20", "int TotalCoins 0");
        }

        [Fact]
        public void Rule_PageCounterRunsFrom0To4WithTheButtonsHiddenAtTheEnds()
        {
            string prev4 = string.Concat(Enumerable.Repeat("click PrevButton; wait 1.2; ", 4));
            string output = Run("press RunnerGameManager.SELECT_BALL_GAME_PLAY; wait 0.1; show NextButton; show PrevButton; " +
                "click NextButton; wait 1.2; show NextButton; show AllBall_BG; click NextButton; prefs; " + prev4 +
                "show PrevButton; show NextButton; show AllBall_BG; click PrevButton; prefs", "int NextPrevCounter 3\nfloat AllBgPos 17.4\n");
            Active(output, "NextButton");
            Active(output, "PrevButton");
            // Page 4: Next hidden, the list at 4 x 5.8.
            Inactive(output, "NextButton", 1);
            Assert.Equal(23.2f, Pos(Shows(output, "AllBall_BG")[0])[1], 2);
            // Page 0: Prev hidden, the list back at 0.
            Inactive(output, "PrevButton", 1);
            Active(output, "NextButton", 2);
            Assert.Equal(0f, Pos(Shows(output, "AllBall_BG")[1])[1], 2);
            InOrder(output, "no active object named NextButton", "int NextPrevCounter 4", "no active object named PrevButton", "int NextPrevCounter 0");
        }

        [Fact]
        public void Rule_PatternOneSpawnsOneOfItsFourLayoutsEverySecond()
        {
            // Seed 2 opens with pattern 1: an obstacle (Huddle_1 to Huddle_4) at x 0, z 90, once a
            // second; the ball keeps to x 4, clear of them. Shown every half second, each obstacle
            // is seen in its 2.4 s life, and it spawned at t - (90 - z) / 50.
            string output = Run("press RunnerGameManager.PLAY; touch 1080 960; " + string.Concat(Enumerable.Repeat("wait 0.5; show; ", 22)), seed: 2);
            List<float> spawns = new List<float>();
            foreach (string screen in output.Split("\nscene RunnerGamePlay t=").Skip(1))
            {
                float t = float.Parse(screen.Split(' ')[0], CultureInfo.InvariantCulture);
                spawns.AddRange(screen.Split('\n').Select(l => l.Trim()).Where(l => Regex.IsMatch(l, @"^Huddle_[1-4]\(Clone\) "))
                    .Select(l => t - (90 - Pos(l)[2]) / 50));
            }
            spawns.Sort();
            List<float> gaps = spawns.Zip(spawns.Skip(1), (a, b) => b - a).Where(d => d > 0.5f).ToList();
            Assert.Equal(10, gaps.Count);
            Assert.All(gaps, d => Assert.InRange(d, 0.9f, 1.1f));
        }
    }
}
