/*
 * Starts level 2 by setting the state that level 1's end leaves. The first test drives the truck,
 * brings in the boss car, breaks its body with upward fire and its bubble with rightward fire,
 * then waits for level 3. The second checks, within one update, that a bullet bursting a missile
 * leaves a soldier's shot flying.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Xunit;
using static Callanix.Tests.GameHost;

namespace Callanix.Tests
{
    public class Level2Tests
    {
        /// <summary>ResetGame, a game started from the menu, then what DrawLevel1End sets as the brain's Area Complete ends.</summary>
        static void StartLevel2()
        {
            ToNewGame();
            On(() =>
            {
                GameHost.Game.GameStatus = 4;
                Set("BeginLevel2Event", 1);
                Set("ScreenFadeAlpha", 0);
                Obj("Truck").AttackTimer1 = 5000;
                Set("AreaTextXPosition", 0);
                Set("AreaTextYPosition", 0);
                MediaPlayer.Play(Get<Song>("Level2Music"));
                MediaPlayer.IsRepeating = true;
            });
        }

        [Fact]
        public void TheTruckRollsInTheStickDrivesItTheBossCarFallsAndItsEndStartsLevel3()
        {
            StartLevel2();
            // BeginLevel2Event 2 marks the end of the intro, after which ControlLocked must be
            // clear.
            Assert.True(WaitFor(() => Get<int>("BeginLevel2Event") == 2, 900), "the level 2 intro did not hand over control");
            Assert.False(On(() => Get<bool>("ControlLocked")));
            float ground = On(() => Get<Level>("Level2").GroundAPos.X);
            Axis(LeftX, 32767);
            Frames(20);
            Axis(LeftX, 0);
            // The hero rides 132 right of the truck's X at Y 454, and the ground tiles must have
            // scrolled.
            var (truck, hero) = On(() => (Obj("Truck").Position, Player.Position));
            Assert.True(truck.X > 100, "the stick did not drive the truck: " + truck);
            Assert.Equal(new Vector2(truck.X + 132, 454), hero);
            Assert.NotEqual(ground, On(() => Get<Level>("Level2").GroundAPos.X));

            // The last wave's step sets this; the boss car then drives in from the left.
            On(() => Set("Level2SpiderAttackEvent1", 4));
            // The boss car body's EnemyState is 3 on arrival, 4 once the body breaks and 6 once
            // the bubble breaks; each part's Health is set to 3 before it is shot.
            Assert.True(WaitFor(() => Obj("BossCarBody").EnemyState == 3, 1200), "the boss car did not arrive");
            On(() => Obj("BossCarBody").Health = 3);
            Axis(RightY, -32768);
            Assert.True(WaitFor(() => Obj("BossCarBody").EnemyState == 4, 600), "shots up did not break the car body");
            Axis(RightY, 0);
            On(() => Obj("BossCarBubble").Health = 3);
            Axis(RightX, 32767);
            Assert.True(WaitFor(() => Obj("BossCarBody").EnemyState == 6, 600), "shots right did not break the bubble");
            Axis(RightX, 0);

            // Level 3 (GameStatus 5) must start with Level3Intro 1 and the hero at (260, -300).
            Assert.True(WaitFor(() => GameHost.Game.GameStatus == 5, 1800), "the end of level 2 did not start level 3");
            Assert.Equal(1, On(() => Get<int>("Level3Intro")));
            Assert.Equal(new Vector2(260, -300), On(() => Player.Position));
        }

        [Fact]
        public void AShotThatBurstsAMissileLeavesTheOtherEnemyShotsFlying()
        {
            StartLevel2();
            Assert.True(WaitFor(() => Get<int>("BeginLevel2Event") == 2, 900), "the level 2 intro did not hand over control");
            GameObject missile = null, shot = null;
            Vector2 shotAt = default;
            long hitFrame = 0;
            bool missileAlive = true, shotMoved = false;
            // A bullet lies on a fresh missile while a soldier's shot flies; what the update that
            // spends the bullet leaves is checked.
            Assert.True(EveryUpdate(() =>
            {
                // The first call runs inside On. It spawns a missile at (900, 300) and a soldier's
                // shot at (900, 500), and sets the missile's box to x 879-921, y 290-310. It then
                // parks a still bullet at (895, 297), inside that box.
                if (missile == null)
                {
                    GameHost.Game.GenerateMissile(new Vector2(900, 300));
                    GameHost.Game.GenerateSoldierPew(new Vector2(900, 500), SpriteEffects.None, 0);
                    missile = Get<GameObject[]>("Missiles").First(m => m.Alive);
                    shot = Get<GameObject[]>("SoldierPews").First(p => p.Alive);
                    missile.CollisionRect = new Rectangle(879, 290, 42, 20);
                    GameObject bullet = Get<GameObject[]>("Bullets").First(b => !b.Alive);
                    bullet.Alive = true;
                    bullet.Velocity = Vector2.Zero;
                    bullet.Position = new Vector2(895, 297);
                    shotAt = shot.Position;
                    hitFrame = Frame;
                    return false;
                }
                // The first call returns false from the update's work queue, and that same update
                // then runs the repeat step. This check skips that call, so the next call sees the
                // update that spent the bullet.
                if (Frame == hitFrame)
                    return false;
                // One update has now passed since the setup.
                missileAlive = missile.Alive;
                shotMoved = shot.Position != shotAt;
                return true;
            }, 30));
            Assert.False(missileAlive, "the missile did not burst");
            Assert.True(shotMoved, "the soldier's shot stood still");
        }
    }
}
