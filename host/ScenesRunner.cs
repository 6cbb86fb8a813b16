// Builder of the Runner play scene: the corridor, the ball with its 59 looks, the pickups and
// obstacles the spawner copies, the HUD and panels, and the ball shop.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        [Scene("RunnerGamePlay")]
        static void RunnerGamePlay()
        {
            // The camera looks down the corridor from behind the ball at height 4.5; the ball
            // steers toward the x of the point 10 units along the touch ray.
            GameObject cam = MainCamera(new Vector3(0, 4.5f, -8));
            cam.transform.rotation = Quaternion.Euler(20, 0, 0);
            GameObject click = Sound("ButtonClick");
            Make("GoogleAdMobAds", null, null, null, true, typeof(GoogleAdMobAds));
            Make("FadeIn", null, null, null, true, typeof(DestroyObject));

            // Shared material assets: the theme paints the surfaces, ColorManager the walls and obstacles.
            Material wall0 = new Material("Wall_0"), wall1 = new Material("Wall_1");
            Material huddle = new Material("Huddle"), huddle10 = new Material("Huddle_10");
            ColorManager colors = Make("ColorManager").Add<ColorManager>();
            colors.wall_0 = wall0;
            colors.wall_1 = wall1;
            colors.huddle = huddle;
            colors.huddle_10 = huddle10;

            // Three walls and three surfaces 84 apart, recycled to the front as they pass z -84.
            RunnerWallSurfaceManager corridor = Make("RunnerWallSurfaceManager").Add<RunnerWallSurfaceManager>();
            corridor.Wall = new GameObject[3];
            corridor.Surface = new GameObject[3];
            for (int i = 0; i < 3; i++)
            {
                corridor.Wall[i] = Make("Wall_" + i, null, null, new Vector3(0, 0, 84 * i), true, typeof(MeshRenderer), typeof(RunnerMoveWallSurface));
                corridor.Wall[i].Get<MeshRenderer>().material = wall0;
                corridor.Surface[i] = Make("Surface_" + (i + 1), null, null, new Vector3(0, 0, 84 * i), true, typeof(MeshRenderer), typeof(RunnerMoveWallSurface));
                corridor.Surface[i].Get<MeshRenderer>().material = new Material("Surface_" + (i + 1));
            }
            // Scenery on the walls: a tip off each spinner's axis shows its turn.
            RotateObject fan = Make("Fan", corridor.Wall[0], null, new Vector3(-5, 3, 20)).Add<RotateObject>();
            fan.speed_z = 90;
            Make("FanTip", fan.gameObject, null, new Vector3(-5, 4, 20));
            RotateObject1 wheel = Make("Wheel", corridor.Wall[0], null, new Vector3(5, 3, 20)).Add<RotateObject1>();
            wheel.speed_z = 90;
            Make("WheelTip", wheel.gameObject, null, new Vector3(5, 4, 20));
            Make("WallBlock", corridor.Wall[1], null, new Vector3(-5, 0, 100), true, typeof(MeshRenderer), typeof(RunnerWallPos)).Get<MeshRenderer>().material = wall1;
            Make("SkyBlock", corridor.Wall[2], null, new Vector3(0, 17, 180), true, typeof(MeshRenderer), typeof(RunnerWallPos1)).Get<MeshRenderer>().material = wall1;

            RunnerSpeedManager speed = Make("RunnerSpeedManager").Add<RunnerSpeedManager>();
            RunnerGameManager game = Make("RunnerGameManager").Add<RunnerGameManager>();
            RunnerScoreManager score = Make("RunnerScoreManager").Add<RunnerScoreManager>();
            game.ButtonClick = score.ButtonClick = click;
            game.CameraBG = cam;
            game.Surface_1 = corridor.Surface[0].Get<MeshRenderer>().material;
            game.Surface_2 = corridor.Surface[1].Get<MeshRenderer>().material;
            game.Surface_3 = corridor.Surface[2].Get<MeshRenderer>().material;

            // HUD: the 3D counters follow the camera's x; the UI texts and panels sit on the canvas.
            game.MenuItem = Make("MenuItem", null, null, new Vector3(0, 7, 0));
            TextMesh Counter(string name, float x) => Make(name, game.MenuItem, null, new Vector3(x, 7.7f, 0), true, typeof(TextMesh)).Get<TextMesh>();
            score.Heart = Counter("HeartText", -2.7f);
            score.Diamond = Counter("DiamondText", -1.8f);
            score.Coin = Counter("CoinText", -0.7f);
            GameObject canvas = Make("Canvas");
            score.Score = Label("Score", canvas);
            score.ScoreShadow = Label("ScoreShadow", canvas);
            game.Score = score.Score.gameObject;
            game.ScoreShadow = score.ScoreShadow.gameObject;
            game.GamePlayPanel = Make("GamePlayPanel", canvas);
            game.SunButton = Make("SunButton", game.GamePlayPanel);
            game.StarMoonButton = Make("StarMoonButton", game.GamePlayPanel);
            game.RunnerGameMode = Make("RunnerGameMode", game.GamePlayPanel);
            game.HandAnim = Make("HandAnim", canvas, null, null, false);
            game.PauseButton = Make("PauseButton", canvas, null, null, false);
            game.PauseSubPanel = Make("PauseSubPanel", canvas, null, null, false);
            game.GameOverPanel = speed.GameoverPanel = score.GameOverPanel = Make("GameOverPanel", canvas, null, null, false);
            score.GO_Best = Label("GO_Best", game.GameOverPanel);
            score.GO_Score = Label("GO_Score", game.GameOverPanel);
            score.GO_Diamond = Label("GO_Diamond", game.GameOverPanel);
            score.GO_Coin = Label("GO_Coin", game.GameOverPanel);
            score.Total_Coin = Label("Total_Coin", game.GameOverPanel);
            game.GO_SunButton = Make("GO_SunButton", game.GameOverPanel);
            game.GO_StarMoonButton = Make("GO_StarMoonButton", game.GameOverPanel);

            // The ball: its 59 looks, trails and break-ups ride along; the break-up sprites give
            // each ball the colour its crash particles take (ParticleColor).
            GameObject ball = Make("RunnerPlayer", null, "RunnerPlayer", new Vector3(0, 0.85f, 0), true,
                typeof(Rigidbody), typeof(SphereCollider), typeof(BoxCollider), typeof(MeshRenderer), typeof(Animation));
            ball.Get<SphereCollider>().isTrigger = true;
            ball.Get<BoxCollider>().isTrigger = true;
            RunnerPlayerManager player = ball.Add<RunnerPlayerManager>();
            score.RunnerPlayerBall = ball;
            player.CameraPos = cam;
            player.MenuItem = game.MenuItem;
            player.GameOverSound = Sound("GameOverSound");
            player.Balls = new GameObject[59];
            player.Trail = new GameObject[59];
            player.BallDestroy = new GameObject[59];
            for (int i = 0; i < 59; i++)
            {
                player.Balls[i] = Make("RunnerBall_" + i, ball, null, ball.transform.position, false, typeof(MeshRenderer));
                player.Trail[i] = Make("Trail_" + i, ball, null, ball.transform.position, false);
                player.BallDestroy[i] = Make("BallDistroy (" + i + ")", ball, null, ball.transform.position, false, typeof(SpriteRenderer), typeof(Animation));
                player.BallDestroy[i].Get<SpriteRenderer>().color = new Color(i / 58f, 1 - i / 58f, 0.5f);
            }

            // What the spawner copies 90 ahead: pickups, a hole lying flat (local down is world
            // -z, the way it scrolls) and twenty obstacles tagged Enemy that take a heart on contact.
            RunnerCreateHole spawner = Make("RunnerCreateHole").Add<RunnerCreateHole>();
            GameObject particle = Prefab("HitParticle", null, typeof(ParticleSystem), typeof(ParticleColor));
            GameObject Pickup(string name, Type manager)
            {
                GameObject p = Prefab(name, null, typeof(MeshRenderer), typeof(SphereCollider), manager);
                p.Get<SphereCollider>().isTrigger = true;
                return p;
            }
            spawner.Coin = Pickup("Coin", typeof(RunnerCoinManager));
            spawner.Coin.Get<RunnerCoinManager>().CoinSound = Sound("CoinSound");
            spawner.Diamond = Pickup("Diamond", typeof(RunnerDiamondManager));
            spawner.Diamond.Get<RunnerDiamondManager>().DimondSound = Sound("DiamondSound");
            spawner.Heart = Pickup("Heart", typeof(RunnerLifeManager));
            spawner.Heart.Get<RunnerLifeManager>().HeartSound = Sound("HeartSound");
            spawner.Hole = game.RunnerHole = Prefab("Hole", null, typeof(SpriteRenderer), typeof(SphereCollider), typeof(RunnerHoleManager));
            spawner.Hole.Get<SphereCollider>().isTrigger = true;
            spawner.Hole.transform.rotation = Quaternion.Euler(90, 0, 0);
            foreach (FieldInfo f in typeof(RunnerCreateHole).GetFields())
            {
                if (!f.Name.StartsWith("Huddle_")) continue;
                // Animated obstacles scroll themselves (Huddle_*_Anim) and stand still relative
                // to that (RunnerHuddleCollision); the others scroll as RunnerMoveHuddle.
                Type anim = typeof(RunnerCreateHole).Assembly.GetType(f.Name + "_Anim");
                GameObject h = Prefab(f.Name, "Enemy", typeof(MeshRenderer), typeof(BoxCollider));
                if (anim != null)
                {
                    h.AddComponent(typeof(Animation));
                    h.AddComponent(anim);
                    h.Add<RunnerHuddleCollision>().Particle = particle;
                }
                else h.Add<RunnerMoveHuddle>().Particle = particle;
                h.Get<BoxCollider>().isTrigger = true;
                h.Get<BoxCollider>().size = new Vector3(2, 2, 1);
                h.Get<MeshRenderer>().material = f.Name == "Huddle_10" ? huddle10 : huddle;
                f.SetValue(spawner, h);
            }

            // The ball shop: a list of 59 balls in pages of twelve 5.8 apart, their price tags and
            // previews, the page buttons, and the unlock message.
            game.BallPanel = Make("BallPanel", null, null, null, false);
            game.BallPanelCanvas = Make("BallPanelCanvas", canvas, null, null, false);
            game.UnlockBallMsg = Make("UnlockBallMsg", game.BallPanelCanvas, null, null, false);
            SelectBallManager shop = game.BallPanel.Add<SelectBallManager>();
            shop.BallPanel = game.BallPanel;
            shop.BallPanelCanvas = game.BallPanelCanvas;
            shop.UnlockBallMsg = game.UnlockBallMsg;
            shop.MsgTextValue = Label("MsgTextValue", game.UnlockBallMsg);
            shop.AllBall_BG = Make("AllBall_BG", game.BallPanel);
            shop.NextButton = Make("NextButton", game.BallPanel, null, new Vector3(3.5f, 0, -3), true, typeof(BallClick));
            shop.PrevButton = Make("PrevButton", game.BallPanel, null, new Vector3(-3.5f, 0, -3), true, typeof(BallClick));
            shop.BallsGroup = new GameObject[59];
            shop.BallPrice = new GameObject[59];
            for (int i = 0; i < 59; i++)
            {
                Vector3 at = new Vector3(i % 4 * 1.5f - 2.25f, -5.8f * (i / 12), i % 12 / 4 * -1.5f);
                GameObject b = Make("Ball_" + i, shop.AllBall_BG, null, at, true, typeof(BallClick));
                shop.BallPrice[i] = Make("BallPrice_" + i, b);
                shop.BallsGroup[i] = Make("BallsGroup_" + i, game.BallPanel, null, new Vector3(0, 0, 3), false);
            }
        }
    }
}
