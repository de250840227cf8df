/*
 * Follows the title through NewMenuState: 1 when the logo hands over, then 2 and 3 on timers as
 * the background fades in and the attract loop is reached. Start gives 4, and 5 once the menu has
 * faded in.
 */
using Xunit;
using static Callanix.Tests.GameHost;

namespace Callanix.Tests
{
    public class TitleMenuTests
    {
        [Fact]
        public void TitleFadesInOnTimersStartOpensTheMenuUpDownMoveTheEyeballAndBLeavesIt()
        {
            ToLogo();
            Assert.True(WaitFor(() => Player.NewMenuState == 1, 3000), "the logo did not reach the title");
            Assert.True(WaitFor(() => Player.NewMenuState == 2, 1000), "the background did not fade in");
            Assert.True(WaitFor(() => Player.NewMenuState == 3, 1000), "the name did not reach the attract loop");

            PressUntil(Start, () => Player.NewMenuState == 4, "Start did not open the menu");
            Assert.True(WaitFor(() => Player.NewMenuState == 5, 1000), "the menu did not fade in");
            // The eyeball rests at Y 196, 326, 456 and 578. The walk down and back up checks that
            // each press moves it exactly one of these steps.
            Assert.Equal(196, On(() => Player.EyeballPos.Y));
            foreach (int y in new[] { 326, 456, 578 })
                PressUntil(Down, () => Player.EyeballPos.Y == y, "down did not reach " + y);
            foreach (int y in new[] { 456, 326, 196 })
                PressUntil(Up, () => Player.EyeballPos.Y == y, "up did not reach " + y);

            // B leaves the menu for the attract loop at state 3, not for the logo.
            PressUntil(B, () => Player.NewMenuState == 3, "B did not go back to the attract loop");
        }
    }
}
