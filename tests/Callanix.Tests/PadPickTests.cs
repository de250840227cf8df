using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Xunit;
using static Callanix.Tests.GameHost;

namespace Callanix.Tests
{
    public class PadPickTests
    {
        [Fact]
        public void LoadsContentWaitsForAPadAndAOnThePadPicksItAndStartsTheLogo()
        {
            Assert.NotNull(On(() => Get<Texture2D>("UnpluggedTexture")));
            Assert.NotNull(On(() => Get<SpriteFont>("Font1")));
            Frames(30);
            Assert.Equal(0, Status);

            ConnectPad();
            Press(A);
            Assert.Equal(666, Status);
            Assert.Equal(PlayerIndex.One, On(() => Get<PlayerIndex>("CurrentGamePad")));
        }
    }
}
