using System.Linq;
using Xunit;
using static Callanix.Tests.GameHost;

namespace Callanix.Tests
{
    public class Level4Tests
    {
        static Level L4 => Get<Level>("Level4");

        [Fact]
        public void AfterLevel3sHandOverWalkingScrollsLevel4AndTheFinalBossFoughtOnFootThenFromTheTruckStartsTheEnding()
        {
            ToLogo();
            On(() => { Game.RunDeveloperTestMode(); Player.isRetro = false; });
            // As a full run arrives: level 1 scrolled to its last tile (X 1 or less), and what DrawLevel3End sets.
            On(() => { Get<Level>("Level1").GroundJPos.X = 1; Set("Level4BeginEvent", 1); });
            try
            {
                // On foot (Truck.Ammo 0) the left stick walks him past the middle, and level 4 scrolls.
                Axis(LeftX, 32767);
                Assert.True(WaitFor(() => L4.GroundJPos.X < 11500, 600), "level 4 did not scroll");
                Assert.Equal(0, On(() => Obj("Truck").Ammo));

                // To its end: the scroll and the events as the walk leaves them.
                On(() =>
                {
                    Set("Level1EventTracker", 10);
                    Set("Level4BeginEvent", 18);
                    Level l = L4;
                    MoveGround(l, 600 - l.GroundJPos.X);
                });
                Assert.True(WaitFor(() => Get<int>("Level4BossEvent") == 2, 600), "the boss did not start");
                Axis(LeftX, 0);
                Assert.True(On(() => Obj("FleshBall").Alive && Get<bool>("ScrollLock")));
                On(() => Obj("FleshBall").Position.Y = 320); // the ball near the end of its rise

                // The head comes out of the ball; shooting it up with the right stick brings the truck.
                Assert.True(WaitFor(() => Obj("Head").Alive && Obj("Head").EnemyState == 2, 600), "the head did not come");
                Axis(RightY, -32768);
                Assert.True(WaitFor(() => Obj("Truck").Ammo == 3, 2400), "he did not board the truck");
                Assert.True(On(() => Obj("Head").EnemyState >= 10 && Obj("HeadMask").Alive), "the head did not lose its mask");

                // Truck.Ammo 3: the left stick now drives the truck.
                float truckX = On(() => Obj("Truck").Position.X);
                Axis(LeftX, 32767);
                Frames(20);
                Axis(LeftX, 0);
                Assert.True(On(() => Obj("Truck").Position.X) > truckX + 20, "the stick did not drive the truck");

                // The head's last hit ends it, and its death starts the ending.
                On(() => Obj("Head").Health = 1);
                Assert.True(WaitFor(() => Game.GameStatus == 11, 1200), "the ending did not start");
                Assert.Equal(301, On(() => Get<int>("Level1EventTracker")));
            }
            finally
            {
                Axis(LeftX, 0);
                Axis(RightY, 0);
            }
        }

        [Fact]
        public void TheStartCardSlidesOffAndTheFirstMonsterComesOnceWhereverTheHeroStands()
        {
            ToLogo();
            On(() => { Game.RunDeveloperTestMode(); Player.isRetro = false; });
            // As DrawLevel3End leaves it: the start card on screen, level 3's event count, and
            // the hero on the right, past the first monster's mark.
            On(() =>
            {
                Get<Level>("Level1").GroundJPos.X = 1;
                foreach (GameObject m in Get<GameObject[]>("Monsters"))
                    m.Alive = false;
                Set("AreaTextXPosition", 0);
                Set("Level1EventTracker", 12);
                Player.Position.X = 900;
                Set("Level4BeginEvent", 1);
            });
            Assert.True(WaitFor(() => Get<int>("AreaTextXPosition") < -640, 300), "the start card did not slide");
            Assert.True(WaitFor(() => Get<int>("Level4BeginEvent") == 2 && Get<GameObject[]>("Monsters").Any(m => m.Alive), 300), "no monster came");
            Assert.Equal(1, On(() => Get<GameObject[]>("Monsters").Count(m => m.Alive)));
        }
    }
}
