/*
 * Opens the music volume with A, two Down presses below the menu's first entry. Left and Right
 * step Player.MusVol, and each step is copied into MediaPlayer.Volume. A leaves with the new value
 * kept, while B puts back the value held on entering.
 */
using Microsoft.Xna.Framework.Media;
using Xunit;
using static Callanix.Tests.GameHost;

namespace Callanix.Tests
{
    public class MusicVolumeTests
    {
        static float Volume => On(() => Player.MusVol);

        [Fact]
        public void AOnMusicVolumeStepsItOverTheFourLevelsAKeepsAndBRestores()
        {
            ToMenu();
            PressUntil(Down, () => Player.EyeballPos.Y == 326, "down did not reach the controls");
            PressUntil(Down, () => Player.EyeballPos.Y == 456, "down did not reach the music volume");
            PressUntil(A, () => Player.HasEnteredSubMenu, "A did not enter the music volume");
            // Left is pressed at most 20 times to bring the volume to 0 from wherever an earlier
            // test left it. The bound ends the loop if it never gets there, and the assert below
            // reports it.
            for (int i = 0; i < 20 && Volume != 0; i++)
                Press(Left);
            Assert.Equal(0f, Volume);

            foreach (float v in new[] { .6f, .8f, 1f })
            {
                PressUntil(Right, () => Player.MusVol == v, "right did not step to " + v);
                Assert.Equal(v, On(() => MediaPlayer.Volume));
            }
            // Two more Right presses at 1 must leave the volume at 1, so the top level holds
            // rather than wrapping round.
            Press(Right);
            Press(Right);
            Assert.Equal(1f, Volume);
            PressUntil(A, () => !Player.HasEnteredSubMenu, "A did not keep the volume");
            Assert.Equal(1f, Volume);

            PressUntil(A, () => Player.HasEnteredSubMenu, "A did not enter the music volume");
            // After stepping down to .8, B must give back 1, the value on entering, in both MusVol
            // and MediaPlayer.Volume.
            PressUntil(Left, () => Player.MusVol == .8f, "left did not step to .8");
            PressUntil(B, () => !Player.HasEnteredSubMenu, "B did not leave the music volume");
            Assert.Equal(1f, Volume);
            Assert.Equal(1f, On(() => MediaPlayer.Volume));
        }
    }
}
