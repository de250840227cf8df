using System;
using System.Reflection;
using Microsoft.Xna.Framework.Graphics;
using Xunit;
using static Callanix.Tests.GameHost;
using Color = Microsoft.Xna.Framework.Color;
using GameTime = Microsoft.Xna.Framework.GameTime;
using Vector2 = Microsoft.Xna.Framework.Vector2;

namespace Callanix.Tests
{
    public class ScreenScaleTests
    {
        const int W = 1280, H = 720;

        /// <summary>
        /// On the game thread: one Draw of the game, then what reached the back buffer, with the
        /// shake offsets that Draw used.
        /// </summary>
        static (Color[] pixels, int cameraX, int cameraY) DrawAndRead() => On(() =>
        {
            typeof(Game1).GetMethod("Draw", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Game, new object[] { new GameTime(TimeSpan.Zero, TimeSpan.FromMilliseconds(1000 / 60.0)) });
            var pixels = new Color[W * H];
            Game.GraphicsDevice.GetBackBufferData(pixels);
            return (pixels, Get<int>("CameraX"), Get<int>("CameraY"));
        });

        /// <summary>
        /// Runs check at ScreenScale 1 with the logo's backdrop (BlackTexture, drawn at (0, 0)
        /// scaled by 2) made a solid white 640x360 picture, so the logo screen is white from edge
        /// to edge; the earlier ScreenScale is given back after.
        /// </summary>
        static void WithWhiteLogoBackdrop(Action check)
        {
            Texture2D black = On(() => Get<Texture2D>("BlackTexture"));
            float scale = On(() => Get<float>("ScreenScale"));
            Texture2D white = On(() =>
            {
                var t = new Texture2D(Game.GraphicsDevice, 640, 360);
                var data = new Color[640 * 360];
                Array.Fill(data, Color.White);
                t.SetData(data);
                return t;
            });
            try
            {
                On(() => { Set("BlackTexture", white); Set("ScreenScale", 1f); });
                check();
            }
            finally
            {
                On(() => { Set("BlackTexture", black); Set("ScreenScale", scale); white.Dispose(); });
            }
        }

        /// <summary>
        /// The white picture, scaled about the centre (640, 360) and shifted by the shake, has its
        /// left edge at 640 - 640 * scale + CameraX and its bottom edge at 360 + 360 * scale +
        /// CameraY: checked 3 pixels inside and outside each. Only the left and bottom edges are
        /// read, at y 500 and x 400: under Xvfb the window stays 800x480, so only the bottom-left
        /// 800x480 of the 1280x720 frame is drawn and captured.
        /// </summary>
        static void AssertWhiteRect((Color[] pixels, int cameraX, int cameraY) frame, float scale)
        {
            int left = (int)Math.Round(640 - 640 * scale) + frame.cameraX;
            int bottom = (int)Math.Round(360 + 360 * scale) + frame.cameraY;
            bool White(int x, int y) => IsWhite(frame, x, y);
            Assert.True(White(400, 500), "the picture is not drawn");
            if (left >= 3)
                Assert.True(White(left + 3, 500) && !White(left - 3, 500), "the left edge is not at " + left);
            if (bottom <= H - 3)
                Assert.True(White(400, bottom - 4) && !White(400, bottom + 2), "the bottom edge is not at " + bottom);
        }

        static bool IsWhite((Color[] pixels, int cameraX, int cameraY) frame, int x, int y) => frame.pixels[y * W + x].R > 200;

        [Fact]
        public void EveryFrameReachesTheScreenAtScreenScaleShiftedByTheCameraShake()
        {
            ToLogo();
            Assert.Equal(W, On(() => Game.GraphicsDevice.PresentationParameters.BackBufferWidth));
            WithWhiteLogoBackdrop(() =>
            {
                AssertWhiteRect(DrawAndRead(), 1f);

                On(() => Set("ScreenScale", 0.5f));
                AssertWhiteRect(DrawAndRead(), 0.5f);

                On(() => Game.GenerateParticleEffect(new Vector2(640, 360), 5200));
                var shaken = DrawAndRead();
                for (int i = 0; i < 10 && shaken.cameraX == 0; i++)
                    shaken = DrawAndRead();
                Assert.NotEqual(0, shaken.cameraX);
                AssertWhiteRect(shaken, 0.5f);

                Assert.True(WaitFor(() => !Get<bool>("CameraShake"), 60), "the shake did not end");
                var after = DrawAndRead();
                Assert.Equal((0, 0), (after.cameraX, after.cameraY));
                AssertWhiteRect(after, 0.5f);
            });
        }

        /// <summary>
        /// On the game thread: puts A down when the shake has the picture off now and after the
        /// next draw (HandleCameraShake moves CameraX 2 pixels a draw, turning every 50 ms), so
        /// the next update, which reads the pad, quits with the picture shifted whether or not a
        /// draw runs in between.
        /// </summary>
        static bool PressAWhileShifted()
        {
            int x = Get<int>("CameraX"), v = Get<int>("CameraVelocity");
            if (Get<double>("CameraDirectionTimer") - 1000 / 60.0 < 1)
                v = -v;
            if (x == 0 || x + v == 0 || Get<double>("CameraShakeTimer") < 50 || Get<double>("ATimer") < 60 || Get<double>("ATimer") > 650)
                return false;
            return SetButton(A, true);
        }

        [Fact]
        public void QuittingALevelMidShakeLeavesTheLogoUnshifted()
        {
            ToLevel1();
            PressUntil(Start, () => Game.GameStatus == 80, "no status 80");
            PressUntil(A, () => Game.GameStatus == 81, "no status 81");
            // A shake that was running when the level paused goes on in Draw on the pause screens.
            On(() => Game.GenerateParticleEffect(new Vector2(640, 360), 5200));
            Assert.True(WaitFor(PressAWhileShifted, 20), "no shake");
            bool quit = WaitFor(() => Game.GameStatus == 666, 5);
            Hold(A, false);
            Assert.True(quit, "A did not quit");

            WithWhiteLogoBackdrop(() =>
            {
                var frame = DrawAndRead();
                Assert.True(IsWhite(frame, 1, 500) && IsWhite(frame, 400, 718), $"the logo is drawn shifted by ({frame.cameraX}, {frame.cameraY})");
            });
        }
    }
}
