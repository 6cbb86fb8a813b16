/*
 * Drives the main menu, mode screen, settings and surface board through HostRun.Run, which takes a
 * semicolon-separated script of commands (wait, press, slide, click, show, prefs) and optional
 * starting prefs text, and returns one text log. Each test then asserts on lines of that log.
 * Every script starts with ToMenu, so the menu is up before the first command runs. The last test
 * instead loads MainMenu itself, calls the board's methods directly and steps single frames with
 * Engine.Frame, because it needs two calls to land before one Update. The "Engine" collection
 * makes xUnit run these tests one after another rather than in parallel.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
    /// <summary>Jobs 2 to 9: the main menu and the mode screen, then the rules they rest on.</summary>
    [Collection("Engine")]
    public class MenuTests
    {
        /// <summary>
        /// Leading wait put in front of every script so that the menu can take presses; the
        /// staged-menu test measures its later waits from this point.
        /// </summary>
        const string ToMenu = "wait 2.1; ";

        /// <summary>
        /// Counts the lines, trimmed at the start, that begin with the name and a space. Any line
        /// ending in "active" is left out, and that also covers "inactive", so only lines without a
        /// state suffix are counted.
        /// </summary>
        static int Count(string output, string name) =>
            output.Split('\n').Count(l => l.TrimStart().StartsWith(name + " ") && !l.EndsWith("active"));

        [Fact]
        public void MusicSurvivesSceneLoadsAsOneCopyAndSoundsFollowTheirSliders()
        {
            // Three full "show" dumps are taken: on the menu, on the mode screen, and on the menu
            // again after a trip into rolling mode and back. After that the two sliders are moved
            // and the music and click-sound objects are shown.
            string output = HostRun.Run(ToMenu + "show; press MainMenuManager.PLAY; show; " +
                "press SelectGameModeManager.ROLLING; wait 0.1; press RollingLevelManager.BACK; wait 0.1; show; " +
                "press MainMenuManager.SETTINGS; slide MusicSlider 0.8; slide SoundSlider 0.3; show BackgroundMusic; " +
                "press MainMenuManager.SETTINGS_BACK; show ButtonClick(Clone)");
            // Each full dump begins with "scene ", so splitting on it and skipping the text before
            // the first one leaves one element per dump, in order.
            string[] scenes = output.Split("scene ").Skip(1).ToArray();
            Assert.Equal(3, scenes.Length);
            // Exactly one BackgroundMusic in every dump, including the one taken after coming back
            // from the rolling grid, means that loading scenes neither destroys the music nor
            // creates a second copy.
            Assert.All(scenes, s => Assert.Equal(1, Count(s, "BackgroundMusic")));
            Assert.StartsWith("SelectGameMode", scenes[1]);
            // The music volume follows MusicSlider (0.8 gives volume=0.80), and the click clone
            // created by SETTINGS_BACK takes SoundSlider's 0.3.
            Assert.Contains("BackgroundMusic [Background] pos=(0.00, 0.00, 0.00) volume=0.80 active", output);
            Assert.Contains("ButtonClick(Clone) pos=(0.00, 0.00, 0.00) volume=0.30 active", output);
        }

        [Fact]
        public void FirstMenuVisitIsStagedAndALaterOneShowsAllAtOnce()
        {
            // Timings on the first visit: Play is shown at 0.5 s and at 1.1 s after ToMenu,
            // BallAnim at 1.1 s and 2.1 s. After a round trip through rolling mode, everything is
            // shown only 0.1 s after the return.
            string output = HostRun.Run(ToMenu + "wait 0.5; show Play; wait 0.6; show Play; show BallAnim; wait 1; show BallAnim; " +
                "press MainMenuManager.PLAY; press SelectGameModeManager.ROLLING; wait 0.1; press RollingLevelManager.BACK; wait 0.1; show Play; show BallAnim; show MenuAnimation");
            // There is no trim here, so only lines starting at column zero match, which means the
            // output of "show Play"/"show BallAnim" and not indented lines in full dumps.
            string[] play = output.Split('\n').Where(l => l.StartsWith("Play ")).ToArray();
            string[] ball = output.Split('\n').Where(l => l.StartsWith("BallAnim ")).ToArray();
            Assert.EndsWith("inactive", play[0]);
            Assert.EndsWith(" active", play[1]);
            Assert.EndsWith("inactive", ball[0]);
            // At 2.1 s the ball animation is not only on but is playing the BallAnim clip.
            Assert.Contains("clip=BallAnim active", ball[1]);
            Assert.EndsWith(" active", play[2]);
            Assert.EndsWith(" active", ball[2]);
            Assert.Contains("MenuAnimation pos=(0.00, 0.00, 0.00) clip=BallAnim active", output);
        }

        [Fact]
        public void SettingsPanelSlidersDefaultToHalfAndSaveWithShadowsAndPercent()
        {
            // Opens settings, checks that all three sliders start at 0.5, moves them, then reads
            // their shadow copies, the speed text and the saved prefs before closing the panel.
            string output = HostRun.Run(ToMenu + "press MainMenuManager.SETTINGS; show SettingPanel; show MusicSlider; show SoundSlider; show BallSpeed; " +
                "slide MusicSlider 0.2; slide SoundSlider 0.9; slide BallSpeed 0.75; " +
                "show MusicSliderShadow; show SoundSliderShadow; show BallSpeedShadow; show BallSpeedText; prefs; " +
                "press MainMenuManager.SETTINGS_BACK; show SettingPanel");
            Assert.Contains("SettingPanel pos=(0.00, 0.00, 0.00) active", output);
            Assert.Contains("MusicSlider pos=(0.00, 0.00, 0.00) value=0.50 active", output);
            Assert.Contains("SoundSlider pos=(0.00, 0.00, 0.00) value=0.50 active", output);
            Assert.Contains("BallSpeed pos=(0.00, 0.00, 0.00) value=0.50 active", output);
            // Each shadow repeats the value its slider was moved to, not the 0.50 default.
            Assert.Contains("MusicSliderShadow pos=(0.00, 0.00, 0.00) value=0.20 active", output);
            Assert.Contains("SoundSliderShadow pos=(0.00, 0.00, 0.00) value=0.90 active", output);
            Assert.Contains("BallSpeedShadow pos=(0.00, 0.00, 0.00) value=0.75 active", output);
            // BallSpeedText is the slider value as a whole percentage: 0.75 gives "75 %".
            Assert.Contains("text=\"75 %\"", output);
            Assert.Contains("float GameMusic 0.2", output);
            Assert.Contains("float GameSound 0.9", output);
            Assert.Contains("float BallSpeed 0.75", output);
            // SETTINGS_BACK hides the panel again.
            Assert.Contains("SettingPanel pos=(0.00, 0.00, 0.00) inactive", output);
        }

        [Fact]
        public void BallControlIsSavedAndTheSelectorFollows()
        {
            // Shows the selector, then presses SWIPE, TILT_AND_SWIPE and TILT in turn, showing the
            // selector after each press.
            string output = HostRun.Run(ToMenu + "show ControlSelecter; press MainMenuManager.BALL_CONTROL; press MainMenuManager.SWIPE_THE_PHONE; show ControlSelecter; " +
                "press MainMenuManager.TILT_AND_SWIPE; show ControlSelecter; press MainMenuManager.TILT_THE_PHONE; prefs; show ControlSelecter");
            string[] selector = output.Split('\n').Where(l => l.StartsWith("ControlSelecter ")).ToArray();
            // The selector starts under TILT at x = -2. SWIPE_THE_PHONE moves it to 0,
            // TILT_AND_SWIPE to 2, and TILT_THE_PHONE back to -2.
            Assert.StartsWith("ControlSelecter pos=(-2.00, 1.00, 0.00)", selector[0]);
            Assert.StartsWith("ControlSelecter pos=(0.00, 1.00, 0.00) active", selector[1]);
            Assert.StartsWith("ControlSelecter pos=(2.00, 1.00, 0.00) active", selector[2]);
            // The trailing newline makes the match exact, so a saved "TILT_AND_SWIPE" cannot
            // satisfy it.
            Assert.Contains("string Control TILT\n", output);
            Assert.StartsWith("ControlSelecter pos=(-2.00, 1.00, 0.00) active", selector[3]);
        }

        [Fact]
        public void BoardChoosesFreeSurfacesAndAVideoUnlocksALockedOne()
        {
            // SURFACE_3 picks a free surface. UNLOCK_SUR_9 plays a rewarded video, and after a
            // short wait the lock should be gone and the button usable.
            string output = HostRun.Run(ToMenu + "press MainMenuManager.BOARD; press RollingBoardManager.SURFACE_3; show SurfaceSelecter; show SurLock_9; show SurButton_9; " +
                "press RollingBoardManager.UNLOCK_SUR_9; wait 0.1; show SurLock_9; show SurButton_9; prefs");
            Assert.Contains("SurfaceSelecter pos=(-0.75, 4.00, 0.00) active", output);
            // The saved material index is one less than the button number: SURFACE_3 stores SurMat
            // 2.
            Assert.Contains("int SurMat 2", output);
            Assert.Contains("SurLock_9 pos=(-0.75, 2.50, 0.00) active", output);
            Assert.Contains("SurButton_9 pos=(-0.75, 2.50, 0.00) inactive", output);
            Assert.Contains("[ads] Unity Ads shows placement rewardedVideo", output);
            Assert.Contains("SurLock_9 pos=(-0.75, 2.50, 0.00) inactive", output);
            Assert.Contains("SurButton_9 pos=(-0.75, 2.50, 0.00) active", output);
            // The unlock key is also one below the button, so surface 9 writes Sur_Lock_8, and the
            // key beside it, Sur_Lock_7, is never written.
            Assert.Contains("int Sur_Lock_8 1", output);
            Assert.DoesNotContain("Sur_Lock_7 ", output);
        }

        [Fact]
        public void LeaderboardSignsInReportsBothScoresAndShowsThem()
        {
            // The second argument seeds prefs, one "type key value" per line, so the leaderboard
            // reports 12 and 340 as given.
            string output = HostRun.Run(ToMenu + "press MainMenuManager.LEADERBOARD", "int RollingLevel 12\nint TotalCoins 340\n");
            Assert.Contains("[play games] signed in", output);
            Assert.Contains("[play games]   LEADERBOARD_ID_ROLLING_LEVEL 12", output);
            Assert.Contains("[play games]   LEADERBOARD_ID_TOTAL_COINS 340", output);
        }

        [Fact]
        public void ShareRateAndMoreGamesReachThePhone()
        {
            // SHARE goes out as an Android send intent. RATE and MORE_GAMES each open a store URL.
            string output = HostRun.Run(ToMenu + "press MainMenuManager.SHARE; press MainMenuManager.RATE; press MainMenuManager.MORE_GAMES");
            Assert.Contains("[android] startActivity action=android.intent.action.SEND type=text/plain " +
                "android.intent.extra.SUBJECT=Rolling Balls 3D android.intent.extra.TEXT=https://play.google.com/store/apps/details?id=com.example.rollingballs3d", output);
            Assert.Contains("[phone] open URL https://play.google.com/store/apps/details?id=com.example.rollingballs3d", output);
            Assert.Contains("[phone] open URL https://play.google.com/store/apps/developer?id=Example+Studio", output);
        }

        [Theory]
        [InlineData("ROLLING", "RollingSelectLevel")]
        [InlineData("RUNNER", "RunnerGamePlay")]
        [InlineData("MAZE", "MazeGamePlay")]
        public void PlayOpensTheModeScreenAndEachModeLoadsItsScene(string mode, string scene)
        {
            // PLAY loads the mode screen. Each mode button then loads its own scene, and the log
            // must not contain "has no builder" anywhere.
            string output = HostRun.Run(ToMenu + "press MainMenuManager.PLAY; show SelectGameModeManager; press SelectGameModeManager." + mode);
            Assert.Contains("[scene] load SelectGameMode", output);
            Assert.Contains("SelectGameModeManager pos=(0.00, 0.00, 0.00) active", output);
            Assert.Contains("[scene] load " + scene, output);
            Assert.DoesNotContain("has no builder", output);
        }

        [Fact]
        public void SliderDefaultsHoldUntilASliderLeavesHalf()
        {
            // Without MusicTest in prefs, a stored GameMusic of 0.8 is reset to 0.5. Once
            // MusicTest is 1, the stored 0.8 is kept and the slider shows it.
            string fresh = HostRun.Run(ToMenu + "prefs", "float GameMusic 0.8\n");
            Assert.Contains("float GameMusic 0.5", fresh);
            string moved = HostRun.Run(ToMenu + "press MainMenuManager.SETTINGS; show MusicSlider; prefs", "float GameMusic 0.8\nint MusicTest 1\n");
            Assert.Contains("MusicSlider pos=(0.00, 0.00, 0.00) value=0.80 active", moved);
            Assert.Contains("float GameMusic 0.8", moved);
        }

        [Fact]
        public void SurfaceLadderUnlocksAtFiveTimesIndexLessFive()
        {
            // Worked cases: with RollingLevel 9, opening the board writes keys up to Sur_Lock_6
            // and not Sur_Lock_7; with RollingLevel 210 it reaches Sur_Lock_47.
            string low = HostRun.Run(ToMenu + "press MainMenuManager.BOARD; prefs", "int RollingLevel 9\n");
            Assert.Contains("int Sur_Lock_6 1", low);
            Assert.DoesNotContain("Sur_Lock_7 ", low);
            string top = HostRun.Run(ToMenu + "press MainMenuManager.BOARD; prefs", "int RollingLevel 210\n");
            Assert.Contains("int Sur_Lock_47 1", top);
        }

        [Fact]
        public void AFinishedVideoUnlocksTheSurfaceLastRequestedAndDropsEarlierRequests()
        {
            // Loads the menu without the ToMenu wait. The frame after BOARD lets the board come up
            // before FindObjectOfType looks for it.
            HostRun.Load("MainMenu");
            Object.FindObjectOfType<MainMenuManager>().BOARD();
            Engine.Frame();
            RollingBoardManager board = Object.FindObjectOfType<RollingBoardManager>();
            // A request for a lower surface, then one for a higher, before the board's next Update.
            board.UNLOCK_SUR_9();
            // Both requests are made within one frame, and the single Update that follows serves
            // only the later one: 20 unlocks Sur_Lock_19, and 9's Sur_Lock_8 stays 0.
            board.UNLOCK_SUR_20();
            Engine.Frame();
            Assert.Equal(1, PlayerPrefs.GetInt("Sur_Lock_19"));
            Assert.Equal(0, PlayerPrefs.GetInt("Sur_Lock_8"));
            // The dropped request is not served by the next finished video either.
            board.UNLOCK_SUR_12();
            // A new request, 12, is served on its own (Sur_Lock_11), and the request dropped
            // earlier still gets nothing.
            Engine.Frame();
            Assert.Equal(1, PlayerPrefs.GetInt("Sur_Lock_11"));
            Assert.Equal(0, PlayerPrefs.GetInt("Sur_Lock_8"));
        }
    }
}
