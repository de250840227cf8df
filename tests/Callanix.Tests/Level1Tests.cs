/*
 * Plays level 1 after starting it from the title menu. The first test walks, jumps and shoots
 * through the first fodder wave to the brain and on to level 2. The second checks each power-up's
 * weapon and the right-shoulder swap. The third covers boom sticks and the retro scheme's Y, B and
 * X. Count counts the live members of a GameObject array field, optionally in one EnemyState, and
 * Live runs it through On.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Xunit;
using static Callanix.Tests.GameHost;

namespace Callanix.Tests
{
    public class Level1Tests
    {
        static GameObject[] Pool(string name) => Get<GameObject[]>(name);

        static int Count(string pool, int state = -1) => Pool(pool).Count(g => g.Alive && (state < 0 || g.EnemyState == state));

        static int Live(string pool, int state = -1) => On(() => Count(pool, state));

        /// <summary>The title menu's own start, with the scheme that its controls item keeps.</summary>
        static void StartLevel1(bool retro)
        {
            On(() => Player.isRetro = retro);
            ToLevel1();
        }

        [Fact]
        public void FromTheMenuTheHeroWalksJumpsShootsTheFirstWaveAndTheBrainsDeathLeadsThroughAreaCompleteToLevel2()
        {
            StartLevel1(false);

            // Twenty updates of full right stick must carry the hero more than 30 to the right.
            float x = On(() => Player.Position.X);
            Axis(LeftX, short.MaxValue);
            Frames(20);
            Axis(LeftX, 0);
            Assert.True(On(() => Player.Position.X) > x + 30);

            // The hero stands at Y 534 here. Eight updates of full left trigger must lift him more
            // than 30, and releasing it must land him within 120 updates.
            Axis(LeftTrigger, short.MaxValue);
            Frames(8);
            Assert.True(On(() => Player.Position.Y) < 534 - 30);
            Axis(LeftTrigger, short.MinValue);
            Assert.True(WaitFor(() => Player.Position.Y == 534, 120));

            // Walking on with the gun aimed right: past GroundB the first fodder comes, and falls.
            Axis(RightX, short.MaxValue);
            Assert.True(WaitFor(() => Pool("Bullets").Any(b => b.Alive), 30));
            Axis(LeftX, short.MaxValue);
            Assert.True(WaitFor(() => Get<int>("Level1EventTracker") >= 1, 1200), "GroundB sent nothing");
            Axis(LeftX, 0);
            // The test takes EnemyState 10 as a fallen fodder. The wave ends when
            // Level1EventTracker is 2 and no live fodder is in any other state.
            Assert.True(WaitFor(() => Pool("Fodders").Any(f => f.Alive && f.EnemyState == 10), 900), "no fodder fell");
            Assert.True(WaitFor(() => Get<int>("Level1EventTracker") == 2 && Pool("Fodders").All(f => !f.Alive || f.EnemyState == 10), 1500), "the wave stood");
            Axis(RightX, 0);

            // The brain comes when the hero is within 700 of the last ground piece; scrolling is
            // skipped by putting that piece there, and the brain keeps one hit of its health.
            On(() => Get<Level>("Level1").GroundJPos.X = Player.Position.X + 700);
            Assert.True(WaitFor(() => Get<int>("Boss1Status") == 2, 60));
            GameObject brain = On(() => Get<GameObject>("Brain"));
            On(() => brain.Health = 0);
            Axis(LeftX, short.MaxValue);
            Assert.True(WaitFor(() => Player.Position.X >= 1100, 300));
            Axis(LeftX, 0);
            // RightY at short.MinValue aims up, since +Y is down; EnemyState 10 or above counts as
            // the brain's death.
            Axis(RightY, short.MinValue);
            Assert.True(WaitFor(() => brain.EnemyState >= 10, 900), "the brain did not die");
            Axis(RightY, 0);

            // Area Complete shows as the brain's EnemyState 12 with ScreenFadeAlpha above 100;
            // level 2 is GameStatus 4.
            Assert.True(WaitFor(() => brain.EnemyState == 12 && Get<byte>("ScreenFadeAlpha") > 100, 900), "no Area Complete");
            Assert.True(WaitFor(() => GameHost.Game.GameStatus == 4, 900), "level 2 did not start");
        }

        [Fact]
        public void EachPowerUpGivesItsWeaponWhichFiresItsOwnShotsAndTheRightShoulderSwapsThePair()
        {
            StartLevel1(false);

            // Pickup state, weapon, its ammo at difficulty 2, its shots (pool and state).
            var weapons = new (int pickup, int weapon, int ammo, string pool, int state)[]
            {
                (4, 1, 150, "MGBullets", -1), (5, 2, 60, "SBullets", -1),
                (10, 3, 100, "Particles", 70), (11, 4, 25, "Particles", 75),
            };
            foreach (var w in weapons)
            {
                // Each pickup is dropped at the hero's X at Y 600. It must arm him within 30
                // updates with exactly the table's ammo.
                On(() => GameHost.Game.GeneratePowerUp(new Vector2(Player.Position.X, 600), w.pickup));
                Assert.True(WaitFor(() => Player.CurrentWeapon == w.weapon, 30), "no weapon " + w.weapon);
                Assert.Equal(w.ammo, On(() => Player.Ammo));

                // Weapons 3 and 4 both fire into Particles, so their shots are told apart by
                // EnemyState 70 and 75.
                int before = Live(w.pool, w.state);
                Axis(RightX, short.MaxValue);
                Frames(3);
                Axis(RightX, 0);
                Assert.True(Live(w.pool, w.state) > before, "weapon " + w.weapon + " fired no " + w.pool);
                Assert.True(On(() => Player.Ammo) < w.ammo);
                Frames(40);
            }
            // Picking up weapon 4 left weapon 3 as second, and RB swaps the pair.
            Assert.Equal(3, On(() => Player.SecondWeapon));

            Press(RB);
            Assert.Equal(3, On(() => Player.CurrentWeapon));
            Assert.Equal(4, On(() => Player.SecondWeapon));
        }

        [Fact]
        public void BoomSticksFlyOnlyWhileGrenadeAmmoLastsAndRetroThrowsWithYSwapsWithBAndFiresWithX()
        {
            StartLevel1(false);
            int grenades = On(() => Player.GrenadeAmmo);
            Assert.True(grenades > 0);
            // This loop pulls once more than the ammo allows, and the extra pull must throw
            // nothing. After every stick is gone, a pull with no ammo still throws none.
            for (int i = 0; i <= grenades; i++)
            {
                Axis(RightTrigger, short.MaxValue);
                Frames(3);
                Axis(RightTrigger, short.MinValue);
                Frames(3);
            }
            Assert.Equal(0, On(() => Player.GrenadeAmmo));
            Assert.Equal(grenades, Live("BoomSticks"));
            Assert.True(WaitFor(() => Count("BoomSticks") == 0, 300));
            Axis(RightTrigger, short.MaxValue);
            Frames(3);
            Axis(RightTrigger, short.MinValue);
            Assert.Equal(0, Live("BoomSticks"));

            try
            {
                On(() => Player.isRetro = true);
                // Pickup state 6 restocks grenades. In retro, each Y press throws one boom stick
                // while ammo lasts, so after two more presses the live count is the first stick
                // plus what was left.
                On(() => GameHost.Game.GeneratePowerUp(new Vector2(Player.Position.X, 600), 6));
                Assert.True(WaitFor(() => Player.GrenadeAmmo > 0, 30));
                Press(Y);
                Assert.Equal(1, Live("BoomSticks"));
                int left = On(() => Player.GrenadeAmmo);
                Press(Y);
                Press(Y);
                Assert.Equal(0, On(() => Player.GrenadeAmmo));
                Assert.Equal(1 + left, Live("BoomSticks"));

                On(() => GameHost.Game.GeneratePowerUp(new Vector2(Player.Position.X, 600), 4));
                Assert.True(WaitFor(() => Player.CurrentWeapon == 1, 30));
                // B puts weapon 0 in hand and the machine gun second; X then fires weapon 0 into
                // Bullets.
                Press(B);
                Assert.Equal(0, On(() => Player.CurrentWeapon));
                Assert.Equal(1, On(() => Player.SecondWeapon));
                Press(X);
                Assert.True(Live("Bullets") > 0);

                // Back to the machine gun, in the air after a shot to the right: X with the stick
                // up fires straight up.
                Press(B);
                // Sets the last shot's direction to (10, 0) and puts the hero in the air at Y 200
                // with Jumping set. It also clears old machine-gun shots, so the first live one is
                // the new shot.
                On(() =>
                {
                    Set("ProjectileVelocity", new Vector2(10, 0));
                    Player.Position.Y = 200;
                    Set("Jumping", true);
                    foreach (GameObject b in Pool("MGBullets"))
                        b.Alive = false;
                });
                Axis(LeftY, short.MinValue);
                Frames(2);
                Hold(X, true);
                Assert.True(WaitFor(() => Count("MGBullets") > 0, 30), "no shot in the air");
                // The upward shot keeps the speed 10 of the rightward one.
                Assert.Equal(new Vector2(0, -10), On(() => Pool("MGBullets").First(b => b.Alive).Velocity));
            }
            finally
            {
                // Lets go of X, centres the stick and restores the modern scheme for the tests
                // that follow.
                Hold(X, false);
                Axis(LeftY, 0);
                On(() => Player.isRetro = false);
            }
        }
    }
}
