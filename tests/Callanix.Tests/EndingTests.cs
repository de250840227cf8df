/*
 * Sets the values the final boss's death leaves, then checks that the ending's scenes run, the
 * credits scroll, and the game comes back to GameStatus 666.
 */
using Xunit;
using static Callanix.Tests.GameHost;

namespace Callanix.Tests
{
    public class EndingTests
    {
        /// <summary>
        /// Reads the field directly, so it runs only inside On or WaitFor callbacks on the game
        /// thread.
        /// </summary>
        static int Scene => Get<int>("Level1EventTracker");

        [Fact]
        public void TheFinalBossDeathShowsTheEndScenesThenScrollsTheCreditsAndResetsToTheLogo()
        {
            ToLogo();
            On(() => Game.RunDeveloperTestMode());
            // What the final boss's head sets when its death cry ends.
            On(() => { Set("Level1EventTracker", 300); Set("Level1EnemyTimer", 100.0); Set("Level1EnemyCounter", 0); });

            Assert.True(WaitFor(() => Game.GameStatus == 11, 120), "the ending did not start");
            Assert.Equal(301, On(() => Scene));
            Assert.True(WaitFor(() => Scene == 303, 400), "the credits did not come");
            // The credits' scroll shows in Player.OldPosition.Y, which must drop by more than 20
            // over 60 updates.
            float y = On(() => Player.OldPosition.Y);
            Frames(60);
            Assert.True(On(() => Player.OldPosition.Y) < y - 20, "the credits did not scroll");
            Assert.True(WaitFor(() => Game.GameStatus == 666, 6000), "the credits did not end at the logo");
        }
    }
}
