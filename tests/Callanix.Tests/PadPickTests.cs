using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using Xunit;
using static Callanix.Tests.GameHost;

namespace Callanix.Tests
{
    public class PadPickTests
    {
        [Fact]
        public void WaitsForAPadTheStickStepsTheScaleWithinItsBoundsAndAPicksThePad()
        {
            Assert.NotNull(On(() => Get<Texture2D>("UnpluggedTexture")));
            Assert.NotNull(On(() => Get<SpriteFont>("Font1")));
            Frames(30);
            Assert.Equal(0, Status);

            ConnectPad();
            Axis(LeftX, -32768);
            Frames(120);
            Axis(LeftX, 0);
            Frames(5);
            Assert.Equal(0.5f, On(() => Get<float>("ScreenScale")), 3);

            Axis(LeftX, 32767);
            WaitFor(() => Get<float>("ScreenScale") > 0.55f, 30);
            Axis(LeftX, 0);
            Frames(10);
            Assert.Equal(0.6f, On(() => Get<float>("ScreenScale")), 3);

            Axis(LeftX, 32767);
            Frames(120);
            Axis(LeftX, 0);
            Frames(5);
            Assert.Equal(1.2f, On(() => Get<float>("ScreenScale")), 3);
            Assert.Equal(0, Status);

            Press(A);
            Assert.Equal(666, Status);
            Assert.Equal(PlayerIndex.One, On(() => Get<PlayerIndex>("CurrentGamePad")));
            Assert.Equal(MediaState.Playing, On(() => MediaPlayer.State));
        }
    }
}
