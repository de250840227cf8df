using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Xunit;
using static Callanix.Tests.GameHost;

namespace Callanix.Tests
{
    public class Level3Tests
    {
        /// <summary>
        /// ResetGame, a game started from the menu, level 1 scrolled to its end (its ground J stops
        /// at x 0), the rider's height and locked control that the end of level 2 leaves, then what
        /// DrawLevel2Intro's last stage sets.
        /// </summary>
        static void StartLevel3()
        {
            ToNewGame();
            On(() =>
            {
                Get<Level>("Level1").GroundJPos.X = 0;
                Player.StartingY = 454;
                GameHost.Game.LockControl(false);
                Set("Level3Intro", 1);
                MediaPlayer.Play(Get<Song>("Level3Music"));
                MediaPlayer.IsRepeating = true;
                Set("BossSplodeEvent", 8);
                Player.AttackTimer1 = 6000;
                Player.Position = new Vector2(260, -300);
                Player.SpriteSheet = Get<Texture2D>("CallanixJumpTexture");
                Player.TotalFrames = 3;
                Obj("Truck").Origin = new Vector2(190, 258);
                Obj("Truck").Position = new Vector2(350, -200);
                GameHost.Game.GameStatus = 5;
                Set("MainScroll", -10);
            });
        }

        [Fact]
        public void TheHeroClimbsInWalkingRightScrollsToTheSkullBossAndItsDeathStartsLevel4()
        {
            StartLevel3();
            Assert.True(WaitFor(() => Get<int>("Level3Intro") == 6, 1500), "the level 3 intro did not hand over control");
            Assert.False(On(() => Get<bool>("ControlLocked")));

            // Phase 2 over, as its last step leaves it, and the ground scrolled on to put tile I
            // just past the right edge, where only scrolling brings it to the hero.
            On(() =>
            {
                Set("Level1EnemyCounter", 16);
                Set("Level1EventTracker", 11);
                Level l = Get<Level>("Level3");
                MoveGround(l, 1400 - l.GroundIPos.X);
            });
            Axis(LeftX, 32767);
            Assert.True(WaitFor(() => Get<int>("SkullBossEvent") == 2, 900), "walking right did not scroll level 3 to the skull boss");
            Axis(LeftX, 0);
            Assert.True(On(() => Get<bool>("ScrollLock")));

            Assert.True(WaitFor(() => Obj("SkullBoss").EnemyState == 2, 600), "the skull boss did not come in");
            On(() => Obj("SkullBoss").Health = 3);
            Axis(RightX, 32767);
            Assert.True(WaitFor(() => Obj("SkullBoss").EnemyState >= 6, 300), "shots right did not kill the skull boss");
            Axis(RightX, 0);

            Assert.True(WaitFor(() => GameHost.Game.GameStatus == 6, 1500), "the end of level 3 did not start level 4");
            Assert.Equal(4, On(() => Get<int>("Level3EndEvent")));
            Assert.False(On(() => Obj("SkullBoss").Alive));
        }
    }
}
