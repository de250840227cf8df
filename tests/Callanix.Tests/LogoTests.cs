/*
 * Starts at the logo, status 666, and waits for the logos to fade in (HighTechLogoState 5) and
 * then out to status 1. It then checks that the title menu is at state 1 with the title song
 * playing on repeat.
 */
using Microsoft.Xna.Framework.Media;
using Xunit;
using static Callanix.Tests.GameHost;

namespace Callanix.Tests
{
    public class LogoTests
    {
        [Fact]
        public void LogoFadesItsLogosThenStartsTheTitleWithTheTitleSong()
        {
            ToLogo();
            Assert.Equal(666, Status);

            Assert.True(WaitFor(() => Get<int>("HighTechLogoState") == 5, 3000), "the logos did not fade in");
            Assert.True(WaitFor(() => GameHost.Game.GameStatus == 1, 1500), "the logos did not fade out to the title");
            Assert.Equal(1, On(() => Player.NewMenuState));
            // Assert.Same compares the Song instance itself, so the active song must be the exact
            // object held as TitleSong.
            Assert.Same(On(() => Get<Song>("TitleSong")), On(() => MediaPlayer.Queue.ActiveSong));
            Assert.Equal(MediaState.Playing, On(() => MediaPlayer.State));
            Assert.True(On(() => MediaPlayer.IsRepeating));
        }
    }
}
