using Microsoft.Xna.Framework.Media;
using Xunit;
using static Callanix.Tests.GameHost;

namespace Callanix.Tests
{
    public class PauseTests
    {
        /// <summary>
        /// The game's own way into level 1: the top menu, A on the difficulty item, A again
        /// (white fade, GameStatus 2); the intro's fade is then ended as Level1Intro ends it.
        /// </summary>
        internal static void ToLevel1()
        {
            ToMenu();
            // The menu reads the pad in Draw, which misses a press when two updates run between
            // draws: A is pressed again until the game starts.
            for (int i = 0; i < 10 && On(() => Get<int>("LogoStatus")) < 15; i++)
                Press(A);
            Assert.True(WaitFor(() => Game.GameStatus == 2, 300), "the game did not start: " + On(() => $"LogoStatus {Get<int>("LogoStatus")}, sub-menu {Player.HasEnteredSubMenu}, menu {Player.NewMenuState}, eyeball {Player.EyeballPos}"));
            On(() => Set("TitleAlpha", (byte)250));
            Assert.True(WaitFor(() => Game.GameStatus == 3, 120), "level 1 did not start");
        }

        /// <summary>
        /// Presses the button until GameStatus becomes the status wanted: a press that lands
        /// while the shared ATimer has just wrapped is not read.
        /// </summary>
        internal static void PressFor(int button, int status)
        {
            for (int i = 0; i < 5 && Status != status; i++)
                Press(button);
            Assert.Equal(status, Status);
        }

        [Fact]
        public void StartInALevelPausesItAndItsMusicStartOrBResumesAndAThenAQuitsToTheLogo()
        {
            ToLevel1();
            Frames(10);
            Assert.Equal(MediaState.Playing, On(() => MediaPlayer.State));

            PressFor(Start, 80);
            Assert.Equal(MediaState.Paused, On(() => MediaPlayer.State));
            double weaponTimer = On(() => Get<double>("WeaponTimer"));
            Frames(20);
            Assert.Equal(weaponTimer, On(() => Get<double>("WeaponTimer")));
            PressFor(Start, 3);
            Assert.Equal(MediaState.Playing, On(() => MediaPlayer.State));
            Frames(10);
            Assert.NotEqual(weaponTimer, On(() => Get<double>("WeaponTimer")));

            PressFor(Start, 80);
            PressFor(B, 3);
            Assert.Equal(MediaState.Playing, On(() => MediaPlayer.State));

            PressFor(Start, 80);
            PressFor(A, 81);
            PressFor(B, 80);
            PressFor(A, 81);
            PressFor(A, 666);
            Assert.Equal(0, On(() => Get<int>("LogoStatus")));
        }
    }
}
