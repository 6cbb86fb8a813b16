// Builder of the Maze mode: level select, difficulty panel, scoreboard, pause, and seven level
// objects, each a straight race track along +z from the computer ball at the origin.
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        // Per level: waypoints MazeCompBallManager reads, then the hole's coin and diamond quotas.
        static readonly int[] mazePoints = { 4, 24, 33, 30, 51, 63, 83 };
        static readonly int[] mazeCoins = { 3, 13, 17, 19, 23, 21, 27 };
        static readonly int[] mazeDiamonds = { 1, 3, 3, 5, 5, 7, 7 };

        [Scene("MazeGamePlay")]
        static void MazeGamePlay()
        {
            MainCamera(new Vector3(0, 10, -5));
            Music();
            GameObject click = Sound("ButtonClick");
            Make("GoogleAdMobAds", null, null, null, true, typeof(GoogleAdMobAds));
            GameObject canvas = Make("Canvas");

            // Managers sit on objects of their own that stay active, so their Update runs while
            // the panels they drive are hidden.
            MazeGameManager game = Make("MazeGameManager").Add<MazeGameManager>();
            game.ButtonClick = click;
            game.SelectLevel = Make("SelectLevel", canvas);
            game.TapToPlay = Make("TapToPlay", canvas);
            game.GameMode = Make("GameModePanel", canvas);
            game.PausePanel = Make("PausePanel", canvas, null, null, false);
            game.pauseButton = Make("PauseButton", canvas);

            MazeGameModeManager modes = Make("MazeGameModeManager").Add<MazeGameModeManager>();
            modes.GameModePanel = game.GameMode;
            modes.SliderObject = Make("Slider", game.GameMode, null, null, true, typeof(Slider));
            modes.sliderText = Label("SliderText", game.GameMode);
            modes.PlayButton = Make("PlayButton", game.GameMode);

            MazeScoreboardManager board = Make("MazeScoreboardManager").Add<MazeScoreboardManager>();
            board.WiningSound = Sound("WiningSound");
            board.Scoreboard = game.Scoreboard = Make("Scoreboard", canvas, null, null, false);
            board.Winner = game.Winner = Make("Winner", board.Scoreboard, null, null, false);
            board.Looser = game.Looser = Make("Looser", board.Scoreboard, null, null, false);
            board.Retry = Make("Retry", board.Scoreboard);
            board.NextLevel = Make("NextLevel", board.Scoreboard);
            board.playerTime = Label("PlayerTime", board.Scoreboard);
            board.computerTime = Label("ComputerTime", board.Scoreboard);
            board.playerCoin = Label("PlayerCoin", board.Scoreboard);
            board.computerCoin = Label("ComputerCoin", board.Scoreboard);
            board.playerDimond = Label("PlayerDimond", board.Scoreboard);
            board.computerDimond = Label("ComputerDimond", board.Scoreboard);
            board.playerYellowBall = Label("PlayerYellowBall", board.Scoreboard);
            board.computerYellowBall = Label("ComputerYellowBall", board.Scoreboard);

            MazeLevelManager levels = Make("MazeLevelManager").Add<MazeLevelManager>();
            levels.SelectLevel = game.SelectLevel;
            levels.LevelButton = new GameObject[7];
            levels.LevelButtonShadow = new GameObject[7];
            levels.LevelObject = new GameObject[7];

            GameObject coinParticle = Prefab("CoinParticle", null, typeof(ParticleSystem));
            GameObject yellowParticle = Prefab("YellowBallParticle", null, typeof(ParticleSystem));
            GameObject coinSound = Sound("CoinSound"), diamondSound = Sound("DiamondSound");
            GameObject holeSound = Sound("HoleSound"), yellowSound = Sound("YellowBallSound");
            var surfaces = new Material[48];
            for (int i = 0; i < 48; i++) surfaces[i] = new Material("Surface_" + (i + 1));

            // A sphere collider object: balls, the hole, waypoints (radius 0.1) and pickups (0.3) are all one.
            GameObject Sphere(string name, GameObject level, string tag, Vector3 at, bool trigger = false, float radius = 0.5f)
            {
                GameObject go = Make(name, level, tag, at, true, typeof(SphereCollider));
                go.Get<SphereCollider>().radius = radius;
                go.Get<SphereCollider>().isTrigger = trigger;
                return go;
            }
            void Yellow(string name, GameObject level, Vector3 at)
            {
                YellowBallManager y = Sphere(name, level, null, at).Add<YellowBallManager>();
                y.gameObject.Add<Rigidbody>();
                y.Particle = yellowParticle;
                y.YellowBallSound = yellowSound;
            }

            for (int n = 0; n < 7; n++)
            {
                levels.LevelButton[n] = Make("LevelButton_" + n, game.SelectLevel);
                levels.LevelButtonShadow[n] = Make("LevelButtonShadow_" + n, game.SelectLevel);
                GameObject level = levels.LevelObject[n] = Make("Level_" + n, null, null, null, false);

                // The track: waypoints 0 .. W-3 every s units up to z = L, the hole 3 further on,
                // waypoint W-2 3 past the hole, and the last waypoint W-1 on the hole. The computer
                // crosses the still closed hole one pickup short, takes the last pickup at W-2
                // (a coin on even levels, a diamond on odd ones) and comes back to sink.
                int points = mazePoints[n], coins = mazeCoins[n], diamonds = mazeDiamonds[n], pickups = coins + diamonds;
                float s = n == 0 ? 3f : 1f, L = (points - 2) * s, hole = L + 3f;
                Make("Board_" + n, level, null, new Vector3(0, 0, hole / 2), true, typeof(MeshRenderer)).Add<MazeSurfaceManager>().Surface = surfaces;

                MazeHoleManager holeManager = Sphere("Hole_" + n, level, null, new Vector3(0, 0.5f, hole), true).Add<MazeHoleManager>();
                holeManager.GetComponent<SphereCollider>().enabled = false;
                holeManager.HoleSound = holeSound;

                MazeCompBallManager computer = Sphere("CompBall_" + n, level, "MazeComputer", new Vector3(0, 0.5f, 0)).Add<MazeCompBallManager>();
                computer.gameObject.Add<Rigidbody>();
                computer.gameObject.Add<Animation>();
                computer.MovePoint = new GameObject[points];
                computer.Move = new bool[points];
                for (int k = 0; k < points; k++)
                {
                    float z = k < points - 2 ? (k + 1) * s : k == points - 2 ? hole + 3f : hole;
                    computer.MovePoint[k] = Sphere("MovePoint (" + k + ")", level, null, new Vector3(0, 0.5f, z), true, 0.1f);
                }

                bool diamondLast = n % 2 == 1;
                for (int i = 0; i < pickups; i++)
                {
                    // Pickups before the hole evenly up to L, coins first; the last one at W-2.
                    bool last = i == pickups - 1;
                    bool diamond = last ? diamondLast : i >= coins - (diamondLast ? 0 : 1);
                    Vector3 at = new Vector3(0, 0.5f, last ? hole + 3f : (i + 1) * L / pickups);
                    GameObject pickup = Sphere((diamond ? "Diamond_" : "Coin_") + n + "_" + i, level, null, at, true, 0.3f);
                    if (diamond)
                    {
                        MazeDimondManager d = pickup.Add<MazeDimondManager>();
                        d.CoinParticle = coinParticle;
                        d.DiamondSound = diamondSound;
                    }
                    else
                    {
                        MazeCoinManager c = pickup.Add<MazeCoinManager>();
                        c.CoinParticle = coinParticle;
                        c.CoinSound = coinSound;
                    }
                }
                // One yellow ball on the computer's route after the pickups, one in the player's lane.
                Yellow("CompYellowBall_" + n, level, new Vector3(0, 0.5f, (pickups - 0.5f) * L / pickups));
                Yellow("PlayerYellowBall_" + n, level, new Vector3(-2, 0.5f, 2.5f));

                GameObject player = Sphere("PlayerBall_" + n, level, "MazePlayer", new Vector3(-2, 0.5f, 0));
                player.Add<MazePlayer>();
                player.Add<Rigidbody>();
                player.Add<Animation>();
            }
        }
    }
}
