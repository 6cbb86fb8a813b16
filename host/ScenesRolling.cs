// Builders of the Rolling mode: the level grid and the tilting board.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        [Scene("RollingSelectLevel")]
        static void RollingSelectLevel()
        {
            MainCamera(new Vector3(0, 1, -10));
            GameObject canvas = Make("Canvas");
            // The grid moves a page at a time with RollingLevelManagerPos, the parent of the
            // manager that the level balls are put under.
            GameObject gridPos = Make("RollingLevelManagerPos");
            RollingLevelManager levels = Make("RollingLevelManager", gridPos).Add<RollingLevelManager>();
            levels.RollingLevelManagerPos = gridPos;
            levels.ButtonClick = Sound("ButtonClick");
            levels.GameModePanel = Make("GameModePanel", canvas);
            levels.PrevButton = Make("PrevButton", canvas, null, null, false);
            levels.PrevButtonShadow = Make("PrevButtonShadow", canvas, null, null, false);
            levels.NextButton = Make("NextButton", canvas, null, null, false);
            levels.NextButtonShadow = Make("NextButtonShadow", canvas, null, null, false);

            // The level ball (tapped through its collider): its number on the TextMesh child, the
            // star sprites at child indexes 2, 4 and 6, each after its empty outline, off until earned.
            GameObject ball = levels.LevelBall = Prefab("LevelBall", null, typeof(SphereCollider), typeof(RollingLevelBallClick));
            Make("Number", ball, null, null, true, typeof(TextMesh));
            for (int i = 1; i <= 3; i++)
            {
                Make("StarOutline_" + i, ball, null, null, true, typeof(SpriteRenderer));
                Make("Star_" + i, ball, null, null, true, typeof(SpriteRenderer)).Get<SpriteRenderer>().enabled = false;
            }
        }

        [Scene("RollingGamePlay")]
        static void RollingGamePlay()
        {
            MainCamera(new Vector3(0, 20, 0)).transform.rotation = Quaternion.Euler(90, 0, 0);
            Make("GoogleAdMobAds", null, null, null, true, typeof(GoogleAdMobAds));
            RollingGamePlayManager game = Make("RollingGamePlayManager").Add<RollingGamePlayManager>();
            // A serialized list: Unity gives the scene's component an empty one, not null.
            typeof(RollingGamePlayManager).GetField("BallPos", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(game, new List<Vector3>());

            // The board: balls and holes spawn at x -5..5, z -9..10 (y 1); a ball past a wall is put
            // back at the centre by its PlayerController.
            GameObject Board(string tag, Vector3 at) => Make(tag, null, tag, at, true, typeof(MeshRenderer));
            game.Up = Board("Up", new Vector3(0, 1, 10.5f));
            game.Down = Board("Down", new Vector3(0, 1, -10f));
            game.Left = Board("Left", new Vector3(-5.5f, 1, 0));
            game.Right = Board("Right", new Vector3(5.5f, 1, 0));
            game.Surface = Board("Surface", Vector3.zero);
            game.SurMat = new Material[48];
            for (int i = 0; i < 48; i++) game.SurMat[i] = new Material("Surface_" + (i + 1));

            // Holes: trigger spheres; the manager places hole 1 (and 2 from level 26), the others
            // are hidden where they stand.
            GameObject whiteSound = Sound("WhiteBallSound"), redSound = Sound("RedBallSound");
            GameObject Hole(int n, Type manager, Vector3 at)
            {
                GameObject hole = Make("RollingHole_" + n, null, "RollingHole_" + n, at, true, typeof(SpriteRenderer), typeof(SphereCollider), manager);
                hole.Get<SphereCollider>().isTrigger = true;
                manager.GetField("WhiteBallSound").SetValue(hole.GetComponent(manager), whiteSound);
                manager.GetField("RedBallSound").SetValue(hole.GetComponent(manager), redSound);
                return hole;
            }
            game.RollingHole_1 = Hole(1, typeof(RollingHoleManager_1), new Vector3(0, 0.6f, 0));
            game.RollingHole_2 = Hole(2, typeof(RollingHoleManager_2), new Vector3(3, 0.6f, 5));
            game.RollingHole_3 = Hole(3, typeof(RollingHoleManager_3), new Vector3(-3, 0.6f, -5));

            // Balls: rigid spheres rolled by their PlayerController, swallowed with an animation.
            GameObject Ball(string name, string tag, Material material)
            {
                GameObject ball = Prefab(name, tag, typeof(Rigidbody), typeof(SphereCollider), typeof(Animation), typeof(MeshRenderer), typeof(PlayerController));
                ball.Get<MeshRenderer>().material = material;
                return ball;
            }
            game.PlayerRedBall = Ball("PlayerRedBall", "PlayerRedBall", new Material("PlayerRedBall") { color = Color.red });
            game.playerWhiteBallMat = new Material("PlayerWhiteBall");
            game.PlayerWhiteBall = new GameObject[54];
            for (int i = 0; i < 54; i++) game.PlayerWhiteBall[i] = Ball("PlayerWhiteBall_" + (i + 1), "PlayerWhiteBall", game.playerWhiteBallMat);

            game.ButtonClick = Sound("ButtonClick");
            game.StarSound = Sound("StarSound");
            game.ClapSound = Sound("ClapSound");
            game.Particle_1 = Prefab("Particle_1", null, typeof(ParticleSystem));
            game.Particle_2 = Prefab("Particle_2", null, typeof(ParticleSystem));

            // The screen: level, timer and red-ball penalties; tap to play, pause; the two end panels.
            GameObject canvas = Make("Canvas");
            game.ActiveLevel = Label("ActiveLevel", canvas);
            game.TimeTextMnt = Label("TimeTextMnt", canvas);
            game.TimeTextSec = Label("TimeTextSec", canvas);
            game.RedBallText = Label("RedBallText", canvas);
            game.TapToPlayPanel = Make("TapToPlayPanel", canvas);
            game.PauseButton = Make("PauseButton", canvas);
            game.PauseSubPanel = Make("PauseSubPanel", canvas, null, null, false);

            GameObject done = game.LevelCompletedPanel = Make("LevelCompletedPanel", canvas, null, null, false);
            game.LC_TimeTextMnt = Label("LC_TimeTextMnt", done);
            game.LC_TimeTextSec = Label("LC_TimeTextSec", done);
            game.LC_RedBallText = Label("LC_RedBallText", done);
            game.LC_NextLevelNo = Label("LC_NextLevelNo", done);
            game.StarFill_1 = Make("StarFill_1", done, null, null, false);
            game.StarFill_2 = Make("StarFill_2", done, null, null, false);
            game.StarFill_3 = Make("StarFill_3", done, null, null, false);
            game.YesButton = Make("YesButton", done, null, null, false);
            game.NoButton = Make("NoButton", done, null, null, false);

            GameObject failed = game.LevelFailedPanel = Make("LevelFailedPanel", canvas, null, null, false);
            game.LF_TimeTextMnt = Label("LF_TimeTextMnt", failed);
            game.LF_TimeTextSec = Label("LF_TimeTextSec", failed);
            game.LF_RedBallText = Label("LF_RedBallText", failed);
        }
    }
}
