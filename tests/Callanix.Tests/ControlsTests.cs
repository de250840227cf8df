/*
 * Drives the title menu's controls item with the virtual pad, then plays level 1 with both input
 * schemes. B must leave the item with Player.isRetro as it was, and A must leave it toggled; the
 * game is then started through the difficulty item. Play sends one scheme's jump and fire inputs
 * and reports whether the hero jumped and whether the live bullet count grew. The kept scheme must
 * do both and the other neither, and the finally block restores the starting scheme.
 */
using System.Linq;
using Xunit;
using static Callanix.Tests.GameHost;

namespace Callanix.Tests
{
    public class ControlsTests
    {
        static bool Retro => On(() => Player.isRetro);

        /// <summary>Retro jumps on A and fires on X; modern on the left trigger and the right stick.</summary>
        static (bool jumped, bool fired) Play(bool retro)
        {
            int shots = On(() => Get<GameObject[]>("Bullets").Count(b => b.Alive));
            // 32767 pulls the trigger fully; the short.MinValue below rests it.
            if (retro) Hold(A, true); else Axis(LeftTrigger, 32767);
            Frames(3);
            bool jumped = On(() => Get<bool>("Jumping"));
            if (retro) Hold(A, false); else Axis(LeftTrigger, short.MinValue);
            // The fire check starts only after Jumping clears again, within 300 updates.
            Assert.True(WaitFor(() => !Get<bool>("Jumping"), 300), "the player did not land");
            if (retro) Press(X); else { Axis(RightX, 32767); Frames(4); Axis(RightX, 0); Frames(4); }
            return (jumped, On(() => Get<GameObject[]>("Bullets").Count(b => b.Alive)) > shots);
        }

        [Fact]
        public void AOnControlsTogglesTheSchemeBRestoresItAndTheKeptOneMovesThePlayerInLevel1()
        {
            ToMenu();
            // The eyeball sits at Y 326 on the controls item and at 196 on the difficulty item.
            PressUntil(Down, () => Player.EyeballPos.Y == 326, "down did not reach the controls");
            bool before = Retro;
            PressUntil(A, () => Player.HasEnteredSubMenu, "A did not enter the controls");
            PressUntil(Right, () => Player.isRetro != before, "right did not toggle the scheme");
            PressUntil(B, () => !Player.HasEnteredSubMenu, "B did not leave the controls");
            Assert.Equal(before, Retro);

            PressUntil(A, () => Player.HasEnteredSubMenu, "A did not enter the controls");
            PressUntil(Left, () => Player.isRetro != before, "left did not toggle the scheme");
            PressUntil(A, () => !Player.HasEnteredSubMenu, "A did not keep the scheme");
            bool kept = Retro;
            Assert.NotEqual(before, kept);

            PressUntil(Up, () => Player.EyeballPos.Y == 196, "up did not reach the difficulty");
            PressUntil(A, () => Player.HasEnteredSubMenu, "A did not enter the difficulty");
            PressUntil(A, () => Get<int>("LogoStatus") == 15, "A did not start the game");
            Assert.True(WaitFor(() => GameHost.Game.GameStatus == 3, 3000), "the game did not reach level 1");

            try
            {
                Assert.Equal((false, false), Play(!kept));
                Assert.Equal((true, true), Play(kept));
            }
            finally
            {
                // The later tests play with the scheme the game starts with.
                On(() => Player.isRetro = before);
            }
        }
    }
}
