/*
 * Plays out the hero's deaths in level 1. A hit with lives left costs one life and brings the hero
 * back in GodMode. With no lives left, a hit opens the continue screen (EnemyState 9), which waits
 * for Start to spend a continue and refill three lives. With neither lives nor continues left, a
 * hit ends at GameStatus 666.
 */
using Xunit;
using static Callanix.Tests.GameHost;

namespace Callanix.Tests
{
    public class DeathTests
    {
        /// <summary>A lethal hit sets the hero's EnemyState to 6, which HandleDeath takes up.</summary>
        static void Hit() => On(() => Player.EnemyState = 6);

        [Fact]
        public void DeathTakesALifeThenTheContinueScreenWaitsForStartAndWithNoContinueLeftTheGameIsOver()
        {
            ToLevel1();
            int lives = On(() => Get<int>("LivesLeft"));
            int continues = On(() => Get<int>("ContinuesLeft"));

            Hit();
            // EnemyState 7 must follow the hit within 10 updates, and 0 marks the hero's return.
            Assert.True(WaitFor(() => Player.EnemyState == 7, 10));
            Assert.True(WaitFor(() => Player.EnemyState == 0, 400), "the hero did not come back");
            Assert.Equal(lives - 1, On(() => Get<int>("LivesLeft")));
            Assert.True(On(() => Player.GodMode));

            On(() => Set("LivesLeft", 0));
            // Each further hit waits until GodMode has ended.
            Assert.True(WaitFor(() => !Player.GodMode, 400));
            Hit();
            Assert.True(WaitFor(() => Player.EnemyState == 9, 400), "no continue screen");
            // Thirty idle updates must leave the continue screen up, with GameStatus still 3.
            Frames(30);
            Assert.Equal(9, On(() => Player.EnemyState));
            Assert.Equal(3, Status);
            Press(Start);
            Assert.Equal(0, On(() => Player.EnemyState));
            Assert.Equal(continues - 1, On(() => Get<int>("ContinuesLeft")));
            Assert.Equal(3, On(() => Get<int>("LivesLeft")));

            On(() => { Set("LivesLeft", 0); Set("ContinuesLeft", 0); });
            Assert.True(WaitFor(() => !Player.GodMode, 400));
            Hit();
            Assert.True(WaitFor(() => Game.GameStatus == 666, 400), "no game over");
            // The next game's level 1 places its platforms only while this flag is clear.
            Assert.False(On(() => Get<bool>("Level1PlatformsDrawn")));
        }
    }
}
