/*
 * Steps the title menu's difficulty item from its default of 2. Left stops at 1 and Right stops at
 * 3, however often they are pressed. B leaves with the value restored. A keeps the value and
 * starts the game, which passes through the white fade (GameStatus 2) and the intro to level 1 (3)
 * with the setting unchanged.
 */
using Xunit;
using static Callanix.Tests.GameHost;

namespace Callanix.Tests
{
    public class DifficultyTests
    {
        static int Difficulty => On(() => Get<int>("DifficultySetting"));

        [Fact]
        public void AOnStartPicksTheDifficultyBRestoresItAndAStartsLevel1ThroughTheIntro()
        {
            ToMenu();
            Assert.Equal(2, Difficulty);
            PressUntil(A, () => Player.HasEnteredSubMenu, "A did not enter the difficulty");
            PressUntil(Left, () => Get<int>("DifficultySetting") == 1, "left did not step to 1");
            Press(Left);
            Press(Left);
            Assert.Equal(1, Difficulty);
            PressUntil(B, () => !Player.HasEnteredSubMenu, "B did not leave the difficulty");
            Assert.Equal(2, Difficulty);

            PressUntil(A, () => Player.HasEnteredSubMenu, "A did not enter the difficulty");
            PressUntil(Right, () => Get<int>("DifficultySetting") == 3, "right did not step to 3");
            Press(Right);
            Press(Right);
            Assert.Equal(3, Difficulty);
            PressUntil(A, () => Get<int>("LogoStatus") == 15, "A did not start the game");
            // At difficulty 3 the new game has two continues.
            Assert.Equal(2, On(() => Get<int>("ContinuesLeft")));

            Assert.True(WaitFor(() => GameHost.Game.GameStatus == 2, 1000), "the white fade did not reach the level intro");
            Assert.True(WaitFor(() => GameHost.Game.GameStatus == 3, 2000), "the intro did not reach level 1");
            Assert.Equal(3, Difficulty);
        }
    }
}
