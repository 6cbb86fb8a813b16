// Builders of the main menu (build index 1) and the mode screen.
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// Builds the main menu: the intro pieces, the settings and ball-control panels with their
        /// sliders, and the 48-surface board picker.
        /// </summary>
        [Scene("MainMenu")]
        static void MainMenu()
        {
            MainCamera(new Vector3(0, 1, -10));
            Music();
            GameObject click = Sound("ButtonClick");
            // MainMenuAninManager takes the first Animation it finds for the menu's own clips.
            Make("MenuAnimation", null, null, null, true, typeof(Animation));
            GameObject canvas = Make("Canvas");

            // The intro pieces are all created inactive and handed to MainMenuAninManager.
            MainMenuAninManager intro = Make("MainMenuAninManager", canvas).Add<MainMenuAninManager>();
            intro.GameName = Make("GameName", canvas, null, null, false, typeof(Animation));
            intro.BallAnim = Make("BallAnim", canvas, null, null, false, typeof(Animation));
            intro.Share = Make("Share", canvas, null, null, false);
            intro.Store = Make("Store", canvas, null, null, false);
            intro.Settings = Make("Settings", canvas, null, null, false);
            intro.MoreGames = Make("MoreGames", canvas, null, null, false);
            intro.Play = Make("Play", canvas, null, null, false);

            MainMenuManager menu = Make("MainMenuManager", canvas).Add<MainMenuManager>();
            menu.ButtonClick = click;
            menu.SettingPanel = Make("SettingPanel", canvas, null, null, false);
            menu.BallControlPanel = Make("BallControlPanel", canvas, null, null, false);
            // The three control choices sit at x -2, 0 and 2, one unit up inside the control
            // panel. ControlSelecter stays at the panel's origin.
            menu.Tilt = Make("Tilt", menu.BallControlPanel, null, new Vector3(-2, 1, 0));
            menu.Swipe = Make("Swipe", menu.BallControlPanel, null, new Vector3(0, 1, 0));
            menu.TiltSwipe = Make("TiltSwipe", menu.BallControlPanel, null, new Vector3(2, 1, 0));
            menu.ControlSelecter = Make("ControlSelecter", menu.BallControlPanel);

            // The sliders sit in the settings panel; their manager runs from the start, so a first
            // run saves the 0.5 defaults before the panel is ever opened.
            SliderManager sliders = Make("SliderManager", canvas).Add<SliderManager>();
            Slider NewSlider(string name)
            {
                // Every slider hangs under the settings panel and starts at 0.5.
                Slider s = Make(name, menu.SettingPanel, null, null, true, typeof(Slider)).Get<Slider>();
                s.value = 0.5f;
                return s;
            }
            sliders.MusicSlider = NewSlider("MusicSlider");
            sliders.MusicSliderShadow = NewSlider("MusicSliderShadow");
            sliders.SoundSlider = NewSlider("SoundSlider");
            sliders.SoundSliderShadow = NewSlider("SoundSliderShadow");
            // SliderManager and MainMenuManager share this one ball-speed slider.
            sliders.BallSpeed = menu.BallSpeed = NewSlider("BallSpeed");
            menu.BallSpeedShadow = NewSlider("BallSpeedShadow");
            menu.BallSpeedText = Label("BallSpeedText", menu.SettingPanel);

            menu.BoardPanel = Make("BoardPanel", canvas, null, null, false);
            // RollingBoardManager is placed on the panel itself, not on an object of its own, so
            // it is inactive together with the panel.
            RollingBoardManager board = menu.BoardPanel.Add<RollingBoardManager>();
            board.ButtonClick = click;
            board.SurfaceSelecter = Make("SurfaceSelecter", menu.BoardPanel);
            board.Surface = new GameObject[48];
            board.SurLock = new GameObject[48];
            board.SurButton = new GameObject[48];
            board.SurVideo = new bool[48];
            for (int i = 0; i < 48; i++)
            {
                // A grid of six columns 1.5 apart, from x -3.75 to 3.75, with rows stepping down
                // from y 4. For i = 7: column 1 gives x -2.25 and row 1 gives y 2.5.
                Vector3 at = new Vector3(i % 6 * 1.5f - 3.75f, 4 - i / 6 * 1.5f, 0);
                board.Surface[i] = Make("Surface_" + (i + 1), menu.BoardPanel, null, at);
                // Each lock and button sits at the origin of its surface. The names count from 1
                // while the array indexes count from 0.
                board.SurLock[i] = Make("SurLock_" + (i + 1), board.Surface[i]);
                board.SurButton[i] = Make("SurButton_" + (i + 1), board.Surface[i]);
            }
        }

        [Scene("SelectGameMode")]
        static void SelectGameMode()
        {
            MainCamera(new Vector3(0, 1, -10));
            SelectGameModeManager modes = Make("SelectGameModeManager").Add<SelectGameModeManager>();
            modes.ButtonClick = Sound("ButtonClick");
            // The loading panel is a root object that starts inactive.
            modes.LoadingPanel = Make("LoadingPanel", null, null, null, false);
        }
    }
}
