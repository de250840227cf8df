/*
 * Start pauses level 1 (status 80), and Start again or B resumes it (status 3). While paused the
 * music is paused and WeaponTimer stands still; on resuming both run again. A on the pause screen
 * goes to status 81, B there goes back to 80, and A on 81 quits to the logo (status 666) with
 * LogoStatus at 0.
 */
using Microsoft.Xna.Framework.Media;
using Xunit;
using static Callanix.Tests.GameHost;

namespace Callanix.Tests
{
    public class PauseTests
    {
        [Fact]
        public void StartInALevelPausesItAndItsMusicStartOrBResumesAndAThenAQuitsToTheLogo()
        {
            ToLevel1();
            Frames(10);
            Assert.Equal(MediaState.Playing, On(() => MediaPlayer.State));

            PressUntil(Start, () => Game.GameStatus == 80, "no status 80");
            Assert.Equal(MediaState.Paused, On(() => MediaPlayer.State));
            double weaponTimer = On(() => Get<double>("WeaponTimer"));
            // Twenty frames with WeaponTimer unchanged show the level is not updated while paused.
            // The ten frames after resuming must then move it.
            Frames(20);
            Assert.Equal(weaponTimer, On(() => Get<double>("WeaponTimer")));
            PressUntil(Start, () => Game.GameStatus == 3, "no status 3");
            Assert.Equal(MediaState.Playing, On(() => MediaPlayer.State));
            Frames(10);
            Assert.NotEqual(weaponTimer, On(() => Get<double>("WeaponTimer")));

            PressUntil(Start, () => Game.GameStatus == 80, "no status 80");
            PressUntil(B, () => Game.GameStatus == 3, "no status 3");
            Assert.Equal(MediaState.Playing, On(() => MediaPlayer.State));

            PressUntil(Start, () => Game.GameStatus == 80, "no status 80");
            PressUntil(A, () => Game.GameStatus == 81, "no status 81");
            PressUntil(B, () => Game.GameStatus == 80, "no status 80");
            PressUntil(A, () => Game.GameStatus == 81, "no status 81");
            PressUntil(A, () => Game.GameStatus == 666, "no status 666");
            Assert.Equal(0, On(() => Get<int>("LogoStatus")));
        }
    }
}
