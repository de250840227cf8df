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

            // One nudge: the stick is held right until the update that steps the scale, and let go
            // at its end, so one step is taken however the updates are scheduled.
            Assert.True(EveryUpdate(() => Get<float>("ScreenScale") < 0.55f ? !SetAxis(LeftX, 32767) : SetAxis(LeftX, 0), 30), "the stick did not step the scale");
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
