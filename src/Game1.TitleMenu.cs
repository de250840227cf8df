/*
 * Drives the game's front end from one per-frame call: a timed splash, a looping attract screen
 * with scrolling strips and debris particles, and a four-row options menu that can start a game,
 * switch controls, set music volume or quit. Progress lives in static fields on Callanix
 * (NewMenuState, TitleColor1 and TitleColor2, InputTimer, EyeballPos, HasEnteredSubMenu), so the
 * screen picks up where it left off on each call. Buttons are read from gamePadState against
 * previousGamePadState, so they act only on the frame they go down. Choosing a difficulty sets
 * LogoStatus to 15, which fades to white and then sets GameStatus to 2.
 */
using System.IO.IsolatedStorage;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
namespace Callanix
{
	/// <summary>
	/// This is the main type for your game
	/// </summary>
	public partial class Game1 : Game
	{
        /// <summary>
        /// This runs the title and options screen as a per-frame state machine on
        /// Callanix.NewMenuState. State 1 fades in the background, 2 fades in the name and waits, 3 is
        /// the attract loop with a blinking "press start", 4 fades to white and then fades in the
        /// menu, and 5 is the interactive menu. It both draws and changes state, so it must be
        /// called exactly once per frame inside an open spriteBatch Begin/End. Fades count frames,
        /// not time.
        /// </summary>
        public void DrawLogo3(GameTime gameTime)
        {
            // The state blocks are plain ifs, not else-ifs. Each transition changes NewMenuState
            // before the next block is tested, so on the frame a state ends, the next state's
            // block also runs. For example, the frame that leaves state 1 also draws state 2 and
            // starts its 3000 ms countdown. A state added between two numbers has to allow for
            // this fall-through.
            if (Callanix.NewMenuState == 1)
            {
                // The four background pieces go at the corners of four 640x360 quadrants: 0,0 and
                // 640,0 on top, 0,360 and 640,360 below. Every grid texture in this method uses
                // the same layout. TitleColor1 tints them, so its alpha is the fade-in level.
                spriteBatch.Draw(TitBackGridATexture, Vector2.Zero, Callanix.TitleColor1);
                spriteBatch.Draw(TitBackGridBTexture, new Vector2(640, 0), Callanix.TitleColor1);
                spriteBatch.Draw(TitBackGridCTexture, new Vector2(0, 360), Callanix.TitleColor1);
                spriteBatch.Draw(TitBackGridDTexture, new Vector2(640, 360), Callanix.TitleColor1);
                // Alpha climbs by 1 per frame and stops stepping at 245 rather than 255. From 0
                // that takes 245 frames, about four seconds at 60 frames per second. The else
                // branch then snaps it to fully opaque.
                if (Callanix.TitleColor1.A < 245)
                {
                    Callanix.TitleColor1.A += 1;
                }
                else
                {
                    Callanix.TitleColor1.A = 255;
                    // Entering state 2 arms InputTimer with 3000 ms. Unlike the fades, this wait
                    // is measured in elapsed game time, so the name stays up for three seconds
                    // whatever the frame rate. TitleColor3 is only reset here and is not read
                    // anywhere in this method.
                    Callanix.NewMenuState = 2;
                    Callanix.TitleColor3 = Color.TransparentWhite;
                    Callanix.InputTimer = 3000;
                }
            }
            if (Callanix.NewMenuState == 2)
            {
                // From here on the background is drawn with TitleColor1 already at 255. The name
                // layer goes on top with TitleColor2, whose alpha is raised below.
                spriteBatch.Draw(TitBackGridATexture, Vector2.Zero, Callanix.TitleColor1);
                spriteBatch.Draw(TitBackGridBTexture, new Vector2(640, 0), Callanix.TitleColor1);
                spriteBatch.Draw(TitBackGridCTexture, new Vector2(0, 360), Callanix.TitleColor1);
                spriteBatch.Draw(TitBackGridDTexture, new Vector2(640, 360), Callanix.TitleColor1);
                spriteBatch.Draw(TitNameGridATexture, Vector2.Zero, Callanix.TitleColor2);
                spriteBatch.Draw(TitNameGridBTexture, new Vector2(640, 0), Callanix.TitleColor2);
                spriteBatch.Draw(TitNameGridCTexture, new Vector2(0, 360), Callanix.TitleColor2);
                spriteBatch.Draw(TitNameGridDTexture, new Vector2(640, 360), Callanix.TitleColor2);
                // Steps of 4 are taken only below 248, so stepping can reach at most 251 and the
                // byte alpha can never pass 255 and wrap to a small value. From 0 the alpha
                // reaches 248 after 62 frames, and the next frame snaps it to 255.
                if (Callanix.TitleColor2.A < 248)
                {
                    Callanix.TitleColor2.A += 4;
                }
                else
                {
                    Callanix.TitleColor2.A = 255;
                }
                // The countdown runs alongside the fade, so the 3000 ms include the name fade-in
                // rather than starting after it.
                Callanix.InputTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                if (Callanix.InputTimer < 0)
                {
                    // Leaving for the attract loop zeroes both tints, because from here
                    // TitleColor1 becomes the blinking press-start alpha and TitleColor2 the
                    // pulsing face alpha. Setting InputTimer to 50 makes the first blink come
                    // after 50 ms, so press start turns on almost at once.
                    Callanix.InputTimer = 50;
                    Callanix.NewMenuState = 3;
                    Callanix.TitleColor1.A = 0;
                    Callanix.TitleColor2.A = 0;
                    Callanix.showFace = false;
                    // The ten strips are laid end to end starting at x 1340, right of the
                    // 1280-wide quadrant layout, each one Slide1Texture.Width further right than
                    // the one before. All ten use Slide1's width as their spacing. If that width
                    // were 300, they would sit at 1340, 1640 and so on up to 4040, all at y 472.
                    Slide1Pos = new Vector2(1340, 472);
                    Slide2Pos = new Vector2(Slide1Pos.X + Slide1Texture.Width, 472);
                    Slide3Pos = new Vector2(Slide2Pos.X + Slide1Texture.Width, 472);
                    Slide4Pos = new Vector2(Slide3Pos.X + Slide1Texture.Width, 472);
                    Slide5Pos = new Vector2(Slide4Pos.X + Slide1Texture.Width, 472);
                    Slide6Pos = new Vector2(Slide5Pos.X + Slide1Texture.Width, 472);
                    Slide7Pos = new Vector2(Slide6Pos.X + Slide1Texture.Width, 472);
                    Slide8Pos = new Vector2(Slide7Pos.X + Slide1Texture.Width, 472);
                    Slide9Pos = new Vector2(Slide8Pos.X + Slide1Texture.Width, 472);
                    Slide10Pos = new Vector2(Slide9Pos.X + Slide1Texture.Width, 472);
                }
            }
            // State 3 ends only when Start is pressed; otherwise it loops indefinitely.
            if (Callanix.NewMenuState == 3)
            {
                // In the attract loop InputTimer is the blink clock. Each time it drops below zero
                // it is re-armed for 1000 ms and TitleColor1's alpha flips between 0 and 255, so
                // press start shows for one second and hides for one second.
                Callanix.InputTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                if (Callanix.InputTimer < 0)
                {
                    Callanix.InputTimer = 1000;
                    if (Callanix.TitleColor1.A == 0)
                    {
                        // Only 0 and 255 are ever written to this alpha while in state 3, so the
                        // exact comparison with 0 alternates cleanly.
                        Callanix.TitleColor1.A = 255;
                    }
                    else
                    {
                        Callanix.TitleColor1.A = 0;
                    }
                }
                // Background and name are drawn in plain white here, ignoring TitleColor1 and
                // TitleColor2, because those two colors now carry the blink and the face pulse.
                spriteBatch.Draw(TitBackGridATexture, Vector2.Zero, Color.White);
                spriteBatch.Draw(TitBackGridBTexture, new Vector2(640, 0), Color.White);
                spriteBatch.Draw(TitBackGridCTexture, new Vector2(0, 360), Color.White);
                spriteBatch.Draw(TitBackGridDTexture, new Vector2(640, 360), Color.White);
                spriteBatch.Draw(TitNameGridATexture, Vector2.Zero, Color.White);
                spriteBatch.Draw(TitNameGridBTexture, new Vector2(640, 0), Color.White);
                spriteBatch.Draw(TitNameGridCTexture, new Vector2(0, 360), Color.White);
                spriteBatch.Draw(TitNameGridDTexture, new Vector2(640, 360), Color.White);
                // The face layer fills the upper-right quadrant. It is drawn before its alpha is
                // updated, so what shows on screen lags the update by one frame.
                spriteBatch.Draw(TitFaceGridBTexture, new Vector2(640, 0), Callanix.TitleColor2);
                // These four ifs make a triangle wave on TitleColor2's alpha, with showFace as the
                // direction flag: the alpha rises by 1 while showFace is false and falls by 2
                // while it is true. The ifs run in order within one frame, so the frame that
                // reaches 245 also flips showFace and subtracts 2: from 244 the value goes to 245,
                // then 243. At the bottom, 31 becomes 29 and flips back to rising. After the first
                // rise from 0, the alpha stays between 29 and 245.
                if ((Callanix.showFace == false) && (Callanix.TitleColor2.A < 245))
                {
                    Callanix.TitleColor2.A += 1;
                }
                if ((Callanix.showFace == false) && (Callanix.TitleColor2.A >= 245))
                {
                    Callanix.showFace = true;
                }
                if ((Callanix.showFace == true) && (Callanix.TitleColor2.A > 30))
                {
                    Callanix.TitleColor2.A -= 2;
                }
                if ((Callanix.showFace == true) && (Callanix.TitleColor2.A <= 30))
                {
                    Callanix.showFace = false;
                }
                // Positions are truncated to whole pixels only for drawing; the stored X keeps the
                // value it is stepped with.
                spriteBatch.Draw(Slide1Texture, new Vector2((int)Slide1Pos.X, (int)Slide1Pos.Y), Color.White);
                spriteBatch.Draw(Slide2Texture, new Vector2((int)Slide2Pos.X, (int)Slide2Pos.Y), Color.White);
                spriteBatch.Draw(Slide3Texture, new Vector2((int)Slide3Pos.X, (int)Slide3Pos.Y), Color.White);
                spriteBatch.Draw(Slide4Texture, new Vector2((int)Slide4Pos.X, (int)Slide4Pos.Y), Color.White);
                spriteBatch.Draw(Slide5Texture, new Vector2((int)Slide5Pos.X, (int)Slide5Pos.Y), Color.White);
                spriteBatch.Draw(Slide6Texture, new Vector2((int)Slide6Pos.X, (int)Slide6Pos.Y), Color.White);
                spriteBatch.Draw(Slide7Texture, new Vector2((int)Slide7Pos.X, (int)Slide7Pos.Y), Color.White);
                spriteBatch.Draw(Slide8Texture, new Vector2((int)Slide8Pos.X, (int)Slide8Pos.Y), Color.White);
                spriteBatch.Draw(Slide9Texture, new Vector2((int)Slide9Pos.X, (int)Slide9Pos.Y), Color.White);
                spriteBatch.Draw(Slide10Texture, new Vector2((int)Slide10Pos.X, (int)Slide10Pos.Y), Color.White);
                // Every strip moves left one pixel per frame, so the scroll speed depends on the
                // frame rate rather than elapsed time.
                Slide1Pos.X += -1;
                Slide2Pos.X += -1;
                Slide3Pos.X += -1;
                Slide4Pos.X += -1;
                Slide5Pos.X += -1;
                Slide6Pos.X += -1;
                Slide7Pos.X += -1;
                Slide8Pos.X += -1;
                Slide9Pos.X += -1;
                Slide10Pos.X += -1;
                // A strip more than 300 pixels past the left edge is re-attached behind the strip
                // before it in the chain, with Slide1 following Slide10, so the ten strips form a
                // continuous loop. These checks run after all ten moves, so the leader's position
                // already includes this frame's step and the spacing stays exactly one
                // Slide1Texture.Width. Example: with width 300, Slide1 at -301 and Slide10 at
                // 2399, Slide1 jumps to 2699.
                if (Slide1Pos.X < -300)
                {
                    Slide1Pos.X = Slide10Pos.X + Slide1Texture.Width;
                }
                if (Slide2Pos.X < -300)
                {
                    Slide2Pos.X = Slide1Pos.X + Slide1Texture.Width;
                }
                if (Slide3Pos.X < -300)
                {
                    Slide3Pos.X = Slide2Pos.X + Slide1Texture.Width;
                }
                if (Slide4Pos.X < -300)
                {
                    Slide4Pos.X = Slide3Pos.X + Slide1Texture.Width;
                }
                if (Slide5Pos.X < -300)
                {
                    Slide5Pos.X = Slide4Pos.X + Slide1Texture.Width;
                }
                if (Slide6Pos.X < -300)
                {
                    Slide6Pos.X = Slide5Pos.X + Slide1Texture.Width;
                }
                if (Slide7Pos.X < -300)
                {
                    Slide7Pos.X = Slide6Pos.X + Slide1Texture.Width;
                }
                if (Slide8Pos.X < -300)
                {
                    Slide8Pos.X = Slide7Pos.X + Slide1Texture.Width;
                }
                if (Slide9Pos.X < -300)
                {
                    Slide9Pos.X = Slide8Pos.X + Slide1Texture.Width;
                }
                if (Slide10Pos.X < -300)
                {
                    Slide10Pos.X = Slide9Pos.X + Slide1Texture.Width;
                }
                // Press start fills the lower-right quadrant and is tinted by TitleColor1, so it
                // follows the 0/255 blink set above.
                spriteBatch.Draw(TitPressStartGridDTexture, new Vector2(640, 360), Callanix.TitleColor1);
                // Start counts only when it is down now and was up in previousGamePadState, so
                // holding Start from the splash does not skip the attract loop. Every button test
                // in this method uses the same pressed-now, released-before check.
                if (gamePadState.Buttons.Start == ButtonState.Pressed)
                {
                    if (previousGamePadState.Buttons.Start == ButtonState.Released)
                    {
                        // Going to state 4 resets both tints to transparent white, so the
                        // white-out and the menu fade both start from alpha 0. MenuFix is cleared
                        // here and is not read in this method.
                        Callanix.NewMenuState = 4;
                        Callanix.InputTimer = 50;
                        Callanix.TitleColor1 = Color.TransparentWhite;
                        Callanix.TitleColor2 = Color.TransparentWhite;
                        Callanix.MenuFix = false;
                        MenuPSE.Play(.8f, 0, 0);
                    }
                }
                // Every frame, each live particle whose EnemyState is 100 gets a new random X and
                // Y scale. RandomBetween results from 12 to 30 times 0.1 give scales from 1.2 to
                // 3.0, so these particles flicker in size. States 4 and 5 repeat the same loop.
                foreach (GameObject g in Particles)
                {
                    if (g.Alive == true)
                    {
                        if (g.EnemyState == 100)
                        {
                            g.Scale.X = RandomBetween(12, 30) * .1f;
                            g.Scale.Y = RandomBetween(12, 30) * .1f;
                        }
                    }
                }
                // Debris emission uses Truck.FireGenerationTimer as its clock, so this method
                // writes that field while the title is up. The timer is reset to 100 rather than
                // having 100 added, so any overshoot is dropped and bursts come at most once per
                // 100 ms, rounded up to whole frames.
                Truck.FireGenerationTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                if (Truck.FireGenerationTimer < 0)
                {
                    Truck.FireGenerationTimer = 100;
                    // A strip emits only while its X lies between -305 and 1285, roughly the span
                    // where part of it can be seen in a 1280-wide frame. Each burst places twelve
                    // emitters across the strip's first 300 pixels, one in each 25-pixel band, all
                    // at y 720, the bottom edge of the quadrant layout.
                    if ((Slide1Pos.X < 1285) && (Slide1Pos.X > -305))
                    {
                        GenerateDebrisParticleEffect(new Vector2(Slide1Pos.X + RandomBetween(0, 25), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide1Pos.X + RandomBetween(25, 50), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide1Pos.X + RandomBetween(50, 75), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide1Pos.X + RandomBetween(75, 100), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide1Pos.X + RandomBetween(100, 125), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide1Pos.X + RandomBetween(125, 150), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide1Pos.X + RandomBetween(150, 175), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide1Pos.X + RandomBetween(175, 200), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide1Pos.X + RandomBetween(200, 225), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide1Pos.X + RandomBetween(225, 250), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide1Pos.X + RandomBetween(250, 275), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide1Pos.X + RandomBetween(275, 300), 720), 100);
                    }
                    if ((Slide2Pos.X < 1285) && (Slide2Pos.X > -305))
                    {
                        GenerateDebrisParticleEffect(new Vector2(Slide2Pos.X + RandomBetween(0, 25), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide2Pos.X + RandomBetween(25, 50), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide2Pos.X + RandomBetween(50, 75), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide2Pos.X + RandomBetween(75, 100), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide2Pos.X + RandomBetween(100, 125), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide2Pos.X + RandomBetween(125, 150), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide2Pos.X + RandomBetween(150, 175), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide2Pos.X + RandomBetween(175, 200), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide2Pos.X + RandomBetween(200, 225), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide2Pos.X + RandomBetween(225, 250), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide2Pos.X + RandomBetween(250, 275), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide2Pos.X + RandomBetween(275, 300), 720), 100);
                    }
                    if ((Slide3Pos.X < 1285) && (Slide3Pos.X > -305))
                    {
                        GenerateDebrisParticleEffect(new Vector2(Slide3Pos.X + RandomBetween(0, 25), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide3Pos.X + RandomBetween(25, 50), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide3Pos.X + RandomBetween(50, 75), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide3Pos.X + RandomBetween(75, 100), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide3Pos.X + RandomBetween(100, 125), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide3Pos.X + RandomBetween(125, 150), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide3Pos.X + RandomBetween(150, 175), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide3Pos.X + RandomBetween(175, 200), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide3Pos.X + RandomBetween(200, 225), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide3Pos.X + RandomBetween(225, 250), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide3Pos.X + RandomBetween(250, 275), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide3Pos.X + RandomBetween(275, 300), 720), 100);
                    }
                    if ((Slide4Pos.X < 1285) && (Slide4Pos.X > -305))
                    {
                        GenerateDebrisParticleEffect(new Vector2(Slide4Pos.X + RandomBetween(0, 25), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide4Pos.X + RandomBetween(25, 50), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide4Pos.X + RandomBetween(50, 75), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide4Pos.X + RandomBetween(75, 100), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide4Pos.X + RandomBetween(100, 125), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide4Pos.X + RandomBetween(125, 150), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide4Pos.X + RandomBetween(150, 175), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide4Pos.X + RandomBetween(175, 200), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide4Pos.X + RandomBetween(200, 225), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide4Pos.X + RandomBetween(225, 250), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide4Pos.X + RandomBetween(250, 275), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide4Pos.X + RandomBetween(275, 300), 720), 100);
                    }
                    if ((Slide5Pos.X < 1285) && (Slide5Pos.X > -305))
                    {
                        GenerateDebrisParticleEffect(new Vector2(Slide5Pos.X + RandomBetween(0, 25), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide5Pos.X + RandomBetween(25, 50), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide5Pos.X + RandomBetween(50, 75), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide5Pos.X + RandomBetween(75, 100), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide5Pos.X + RandomBetween(100, 125), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide5Pos.X + RandomBetween(125, 150), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide5Pos.X + RandomBetween(150, 175), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide5Pos.X + RandomBetween(175, 200), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide5Pos.X + RandomBetween(200, 225), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide5Pos.X + RandomBetween(225, 250), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide5Pos.X + RandomBetween(250, 275), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide5Pos.X + RandomBetween(275, 300), 720), 100);
                    }
                    if ((Slide6Pos.X < 1285) && (Slide6Pos.X > -305))
                    {
                        GenerateDebrisParticleEffect(new Vector2(Slide6Pos.X + RandomBetween(0, 25), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide6Pos.X + RandomBetween(25, 50), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide6Pos.X + RandomBetween(50, 75), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide6Pos.X + RandomBetween(75, 100), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide6Pos.X + RandomBetween(100, 125), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide6Pos.X + RandomBetween(125, 150), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide6Pos.X + RandomBetween(150, 175), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide6Pos.X + RandomBetween(175, 200), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide6Pos.X + RandomBetween(200, 225), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide6Pos.X + RandomBetween(225, 250), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide6Pos.X + RandomBetween(250, 275), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide6Pos.X + RandomBetween(275, 300), 720), 100);
                    }
                    if ((Slide7Pos.X < 1285) && (Slide7Pos.X > -305))
                    {
                        GenerateDebrisParticleEffect(new Vector2(Slide7Pos.X + RandomBetween(0, 25), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide7Pos.X + RandomBetween(25, 50), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide7Pos.X + RandomBetween(50, 75), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide7Pos.X + RandomBetween(75, 100), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide7Pos.X + RandomBetween(100, 125), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide7Pos.X + RandomBetween(125, 150), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide7Pos.X + RandomBetween(150, 175), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide7Pos.X + RandomBetween(175, 200), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide7Pos.X + RandomBetween(200, 225), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide7Pos.X + RandomBetween(225, 250), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide7Pos.X + RandomBetween(250, 275), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide7Pos.X + RandomBetween(275, 300), 720), 100);
                    }
                    if ((Slide8Pos.X < 1285) && (Slide8Pos.X > -305))
                    {
                        GenerateDebrisParticleEffect(new Vector2(Slide8Pos.X + RandomBetween(0, 25), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide8Pos.X + RandomBetween(25, 50), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide8Pos.X + RandomBetween(50, 75), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide8Pos.X + RandomBetween(75, 100), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide8Pos.X + RandomBetween(100, 125), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide8Pos.X + RandomBetween(125, 150), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide8Pos.X + RandomBetween(150, 175), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide8Pos.X + RandomBetween(175, 200), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide8Pos.X + RandomBetween(200, 225), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide8Pos.X + RandomBetween(225, 250), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide8Pos.X + RandomBetween(250, 275), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide8Pos.X + RandomBetween(275, 300), 720), 100);
                    }
                    if ((Slide10Pos.X < 1285) && (Slide10Pos.X > -305))
                    {
                        GenerateDebrisParticleEffect(new Vector2(Slide10Pos.X + RandomBetween(0, 25), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide10Pos.X + RandomBetween(25, 50), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide10Pos.X + RandomBetween(50, 75), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide10Pos.X + RandomBetween(75, 100), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide10Pos.X + RandomBetween(100, 125), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide10Pos.X + RandomBetween(125, 150), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide10Pos.X + RandomBetween(150, 175), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide10Pos.X + RandomBetween(175, 200), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide10Pos.X + RandomBetween(200, 225), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide10Pos.X + RandomBetween(225, 250), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide10Pos.X + RandomBetween(250, 275), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide10Pos.X + RandomBetween(275, 300), 720), 100);
                    }
                    if ((Slide9Pos.X < 1285) && (Slide9Pos.X > -305))
                    {
                        GenerateDebrisParticleEffect(new Vector2(Slide9Pos.X + RandomBetween(0, 25), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide9Pos.X + RandomBetween(25, 50), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide9Pos.X + RandomBetween(50, 75), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide9Pos.X + RandomBetween(75, 100), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide9Pos.X + RandomBetween(100, 125), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide9Pos.X + RandomBetween(125, 150), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide9Pos.X + RandomBetween(150, 175), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide9Pos.X + RandomBetween(175, 200), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide9Pos.X + RandomBetween(200, 225), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide9Pos.X + RandomBetween(225, 250), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide9Pos.X + RandomBetween(250, 275), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide9Pos.X + RandomBetween(275, 300), 720), 100);
                    }
                }
            }
            // State 4 keeps the attract scenery going underneath: the same background, strip
            // scroll, wrap rule and debris as state 3. It leaves out the face and the blinking
            // press start, fades a white overlay in over the scenery, and then fades the menu in.
            if (Callanix.NewMenuState == 4)
            {
                spriteBatch.Draw(TitBackGridATexture, Vector2.Zero, Color.White);
                spriteBatch.Draw(TitBackGridBTexture, new Vector2(640, 0), Color.White);
                spriteBatch.Draw(TitBackGridCTexture, new Vector2(0, 360), Color.White);
                spriteBatch.Draw(TitBackGridDTexture, new Vector2(640, 360), Color.White);
                spriteBatch.Draw(Slide1Texture, new Vector2((int)Slide1Pos.X, (int)Slide1Pos.Y), Color.White);
                spriteBatch.Draw(Slide2Texture, new Vector2((int)Slide2Pos.X, (int)Slide2Pos.Y), Color.White);
                spriteBatch.Draw(Slide3Texture, new Vector2((int)Slide3Pos.X, (int)Slide3Pos.Y), Color.White);
                spriteBatch.Draw(Slide4Texture, new Vector2((int)Slide4Pos.X, (int)Slide4Pos.Y), Color.White);
                spriteBatch.Draw(Slide5Texture, new Vector2((int)Slide5Pos.X, (int)Slide5Pos.Y), Color.White);
                spriteBatch.Draw(Slide6Texture, new Vector2((int)Slide6Pos.X, (int)Slide6Pos.Y), Color.White);
                spriteBatch.Draw(Slide7Texture, new Vector2((int)Slide7Pos.X, (int)Slide7Pos.Y), Color.White);
                spriteBatch.Draw(Slide8Texture, new Vector2((int)Slide8Pos.X, (int)Slide8Pos.Y), Color.White);
                spriteBatch.Draw(Slide9Texture, new Vector2((int)Slide9Pos.X, (int)Slide9Pos.Y), Color.White);
                spriteBatch.Draw(Slide10Texture, new Vector2((int)Slide10Pos.X, (int)Slide10Pos.Y), Color.White);
                // The positions carry over unchanged from state 3, so the strips do not jump when
                // Start is pressed. They keep the same one-pixel step and -300 wrap here.
                Slide1Pos.X += -1;
                Slide2Pos.X += -1;
                Slide3Pos.X += -1;
                Slide4Pos.X += -1;
                Slide5Pos.X += -1;
                Slide6Pos.X += -1;
                Slide7Pos.X += -1;
                Slide8Pos.X += -1;
                Slide9Pos.X += -1;
                Slide10Pos.X += -1;
                if (Slide1Pos.X < -300)
                {
                    Slide1Pos.X = Slide10Pos.X + Slide1Texture.Width;
                }
                if (Slide2Pos.X < -300)
                {
                    Slide2Pos.X = Slide1Pos.X + Slide1Texture.Width;
                }
                if (Slide3Pos.X < -300)
                {
                    Slide3Pos.X = Slide2Pos.X + Slide1Texture.Width;
                }
                if (Slide4Pos.X < -300)
                {
                    Slide4Pos.X = Slide3Pos.X + Slide1Texture.Width;
                }
                if (Slide5Pos.X < -300)
                {
                    Slide5Pos.X = Slide4Pos.X + Slide1Texture.Width;
                }
                if (Slide6Pos.X < -300)
                {
                    Slide6Pos.X = Slide5Pos.X + Slide1Texture.Width;
                }
                if (Slide7Pos.X < -300)
                {
                    Slide7Pos.X = Slide6Pos.X + Slide1Texture.Width;
                }
                if (Slide8Pos.X < -300)
                {
                    Slide8Pos.X = Slide7Pos.X + Slide1Texture.Width;
                }
                if (Slide9Pos.X < -300)
                {
                    Slide9Pos.X = Slide8Pos.X + Slide1Texture.Width;
                }
                if (Slide10Pos.X < -300)
                {
                    Slide10Pos.X = Slide9Pos.X + Slide1Texture.Width;
                }
                // WhiteTexture is drawn at twice its size from the top-left corner, tinted by
                // TitleColor1, so that alpha is the white-out level.
                spriteBatch.Draw(WhiteTexture, Vector2.Zero, null, Callanix.TitleColor1, 0, Vector2.Zero, new Vector2(2, 2), SpriteEffects.None, .5f);
                // The two fades run one after the other: TitleColor2 starts rising only in the
                // frame where TitleColor1 is snapped to 255. With steps of 3 below 250, alpha goes
                // from 0 to 249 in 83 frames, to 252 on the next frame, then snaps to 255. The
                // menu fade uses the same numbers, so pressing Start leads to state 5 after
                // roughly 170 frames.
                if (Callanix.TitleColor1.A < 250)
                {
                    Callanix.TitleColor1.A += 3;
                }
                else
                {
                    Callanix.TitleColor1.A = 255;
                    if (Callanix.TitleColor2.A < 250)
                    {
                        Callanix.TitleColor2.A += 3;
                    }
                    else
                    {
                        // On every arrival in state 5, both eyeball cursors go to the first row
                        // (left eyeball at y 196), no submenu is open and DifficultySetting is
                        // reset to 2. A difficulty chosen on an earlier visit is therefore not
                        // kept after going back to the attract loop.
                        Callanix.NewMenuState = 5;
                        Callanix.InputTimer = 50;
                        // These coordinate pairs must match the constants that the state 5 row
                        // blocks compare against and assign, because the left eyeball's Y alone
                        // decides which row is active.
                        Callanix.EyeballPos = new Vector2(740, 196);
                        Callanix.EyeballPos2 = new Vector2(1044, 178);
                        Callanix.HasEnteredSubMenu = false;
                        DifficultySetting = 2;
                    }
                }
                // The name layer is submitted after the white overlay, and the menu backgrounds
                // plus the two right-hand menu panels follow it, tinted by TitleColor2 as they
                // fade in.
                spriteBatch.Draw(TitNameGridATexture, Vector2.Zero, Color.White);
                spriteBatch.Draw(TitNameGridBTexture, new Vector2(640, 0), Color.White);
                spriteBatch.Draw(TitNameGridCTexture, new Vector2(0, 360), Color.White);
                spriteBatch.Draw(TitNameGridDTexture, new Vector2(640, 360), Color.White);
                spriteBatch.Draw(TitMenuBackGridATexture, Vector2.Zero, Callanix.TitleColor2);
                spriteBatch.Draw(TitMenuBackGridBTexture, new Vector2(640, 0), Callanix.TitleColor2);
                spriteBatch.Draw(TitMenuBackGridCTexture, new Vector2(0, 360), Callanix.TitleColor2);
                spriteBatch.Draw(TitMenuBackGridDTexture, new Vector2(640, 360), Callanix.TitleColor2);
                spriteBatch.Draw(TitMenuGridBTexture, new Vector2(640, 0), Callanix.TitleColor2);
                spriteBatch.Draw(TitMenuGridDTexture, new Vector2(640, 360), Callanix.TitleColor2);
                foreach (GameObject g in Particles)
                {
                    if (g.Alive == true)
                    {
                        if (g.EnemyState == 100)
                        {
                            g.Scale.X = RandomBetween(12, 30) * .1f;
                            g.Scale.Y = RandomBetween(12, 30) * .1f;
                        }
                    }
                }
                // Debris keeps rising from the strips during the white-out, on the same 100 ms
                // clock and with the same strip ranges as state 3.
                Truck.FireGenerationTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                if (Truck.FireGenerationTimer < 0)
                {
                    Truck.FireGenerationTimer = 100;
                    if ((Slide1Pos.X < 1285) && (Slide1Pos.X > -305))
                    {
                        GenerateDebrisParticleEffect(new Vector2(Slide1Pos.X + RandomBetween(0, 25), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide1Pos.X + RandomBetween(25, 50), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide1Pos.X + RandomBetween(50, 75), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide1Pos.X + RandomBetween(75, 100), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide1Pos.X + RandomBetween(100, 125), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide1Pos.X + RandomBetween(125, 150), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide1Pos.X + RandomBetween(150, 175), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide1Pos.X + RandomBetween(175, 200), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide1Pos.X + RandomBetween(200, 225), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide1Pos.X + RandomBetween(225, 250), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide1Pos.X + RandomBetween(250, 275), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide1Pos.X + RandomBetween(275, 300), 720), 100);
                    }
                    if ((Slide2Pos.X < 1285) && (Slide2Pos.X > -305))
                    {
                        GenerateDebrisParticleEffect(new Vector2(Slide2Pos.X + RandomBetween(0, 25), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide2Pos.X + RandomBetween(25, 50), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide2Pos.X + RandomBetween(50, 75), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide2Pos.X + RandomBetween(75, 100), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide2Pos.X + RandomBetween(100, 125), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide2Pos.X + RandomBetween(125, 150), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide2Pos.X + RandomBetween(150, 175), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide2Pos.X + RandomBetween(175, 200), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide2Pos.X + RandomBetween(200, 225), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide2Pos.X + RandomBetween(225, 250), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide2Pos.X + RandomBetween(250, 275), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide2Pos.X + RandomBetween(275, 300), 720), 100);
                    }
                    if ((Slide3Pos.X < 1285) && (Slide3Pos.X > -305))
                    {
                        GenerateDebrisParticleEffect(new Vector2(Slide3Pos.X + RandomBetween(0, 25), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide3Pos.X + RandomBetween(25, 50), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide3Pos.X + RandomBetween(50, 75), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide3Pos.X + RandomBetween(75, 100), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide3Pos.X + RandomBetween(100, 125), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide3Pos.X + RandomBetween(125, 150), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide3Pos.X + RandomBetween(150, 175), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide3Pos.X + RandomBetween(175, 200), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide3Pos.X + RandomBetween(200, 225), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide3Pos.X + RandomBetween(225, 250), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide3Pos.X + RandomBetween(250, 275), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide3Pos.X + RandomBetween(275, 300), 720), 100);
                    }
                    if ((Slide4Pos.X < 1285) && (Slide4Pos.X > -305))
                    {
                        GenerateDebrisParticleEffect(new Vector2(Slide4Pos.X + RandomBetween(0, 25), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide4Pos.X + RandomBetween(25, 50), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide4Pos.X + RandomBetween(50, 75), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide4Pos.X + RandomBetween(75, 100), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide4Pos.X + RandomBetween(100, 125), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide4Pos.X + RandomBetween(125, 150), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide4Pos.X + RandomBetween(150, 175), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide4Pos.X + RandomBetween(175, 200), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide4Pos.X + RandomBetween(200, 225), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide4Pos.X + RandomBetween(225, 250), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide4Pos.X + RandomBetween(250, 275), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide4Pos.X + RandomBetween(275, 300), 720), 100);
                    }
                    if ((Slide5Pos.X < 1285) && (Slide5Pos.X > -305))
                    {
                        GenerateDebrisParticleEffect(new Vector2(Slide5Pos.X + RandomBetween(0, 25), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide5Pos.X + RandomBetween(25, 50), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide5Pos.X + RandomBetween(50, 75), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide5Pos.X + RandomBetween(75, 100), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide5Pos.X + RandomBetween(100, 125), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide5Pos.X + RandomBetween(125, 150), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide5Pos.X + RandomBetween(150, 175), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide5Pos.X + RandomBetween(175, 200), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide5Pos.X + RandomBetween(200, 225), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide5Pos.X + RandomBetween(225, 250), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide5Pos.X + RandomBetween(250, 275), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide5Pos.X + RandomBetween(275, 300), 720), 100);
                    }
                    if ((Slide6Pos.X < 1285) && (Slide6Pos.X > -305))
                    {
                        GenerateDebrisParticleEffect(new Vector2(Slide6Pos.X + RandomBetween(0, 25), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide6Pos.X + RandomBetween(25, 50), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide6Pos.X + RandomBetween(50, 75), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide6Pos.X + RandomBetween(75, 100), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide6Pos.X + RandomBetween(100, 125), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide6Pos.X + RandomBetween(125, 150), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide6Pos.X + RandomBetween(150, 175), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide6Pos.X + RandomBetween(175, 200), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide6Pos.X + RandomBetween(200, 225), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide6Pos.X + RandomBetween(225, 250), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide6Pos.X + RandomBetween(250, 275), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide6Pos.X + RandomBetween(275, 300), 720), 100);
                    }
                    if ((Slide7Pos.X < 1285) && (Slide7Pos.X > -305))
                    {
                        GenerateDebrisParticleEffect(new Vector2(Slide7Pos.X + RandomBetween(0, 25), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide7Pos.X + RandomBetween(25, 50), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide7Pos.X + RandomBetween(50, 75), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide7Pos.X + RandomBetween(75, 100), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide7Pos.X + RandomBetween(100, 125), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide7Pos.X + RandomBetween(125, 150), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide7Pos.X + RandomBetween(150, 175), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide7Pos.X + RandomBetween(175, 200), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide7Pos.X + RandomBetween(200, 225), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide7Pos.X + RandomBetween(225, 250), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide7Pos.X + RandomBetween(250, 275), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide7Pos.X + RandomBetween(275, 300), 720), 100);
                    }
                    if ((Slide8Pos.X < 1285) && (Slide8Pos.X > -305))
                    {
                        GenerateDebrisParticleEffect(new Vector2(Slide8Pos.X + RandomBetween(0, 25), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide8Pos.X + RandomBetween(25, 50), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide8Pos.X + RandomBetween(50, 75), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide8Pos.X + RandomBetween(75, 100), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide8Pos.X + RandomBetween(100, 125), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide8Pos.X + RandomBetween(125, 150), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide8Pos.X + RandomBetween(150, 175), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide8Pos.X + RandomBetween(175, 200), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide8Pos.X + RandomBetween(200, 225), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide8Pos.X + RandomBetween(225, 250), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide8Pos.X + RandomBetween(250, 275), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide8Pos.X + RandomBetween(275, 300), 720), 100);
                    }
                    if ((Slide10Pos.X < 1285) && (Slide10Pos.X > -305))
                    {
                        GenerateDebrisParticleEffect(new Vector2(Slide10Pos.X + RandomBetween(0, 25), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide10Pos.X + RandomBetween(25, 50), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide10Pos.X + RandomBetween(50, 75), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide10Pos.X + RandomBetween(75, 100), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide10Pos.X + RandomBetween(100, 125), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide10Pos.X + RandomBetween(125, 150), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide10Pos.X + RandomBetween(150, 175), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide10Pos.X + RandomBetween(175, 200), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide10Pos.X + RandomBetween(200, 225), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide10Pos.X + RandomBetween(225, 250), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide10Pos.X + RandomBetween(250, 275), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide10Pos.X + RandomBetween(275, 300), 720), 100);
                    }
                    if ((Slide9Pos.X < 1285) && (Slide9Pos.X > -305))
                    {
                        GenerateDebrisParticleEffect(new Vector2(Slide9Pos.X + RandomBetween(0, 25), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide9Pos.X + RandomBetween(25, 50), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide9Pos.X + RandomBetween(50, 75), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide9Pos.X + RandomBetween(75, 100), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide9Pos.X + RandomBetween(100, 125), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide9Pos.X + RandomBetween(125, 150), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide9Pos.X + RandomBetween(150, 175), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide9Pos.X + RandomBetween(175, 200), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide9Pos.X + RandomBetween(200, 225), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide9Pos.X + RandomBetween(225, 250), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide9Pos.X + RandomBetween(250, 275), 720), 100);
                        GenerateDebrisParticleEffect(new Vector2(Slide9Pos.X + RandomBetween(275, 300), 720), 100);
                    }
                }
            }
            // State 5 is the interactive menu. Its four rows are identified only by the left
            // eyeball's Y: 196 is difficulty, 326 controls, 456 music volume and 578 quit. These
            // are exact float comparisons, so EyeballPos.Y must only ever be assigned one of these
            // four constants, and each move also sets EyeballPos2 to that row's pair.
            // HasEnteredSubMenu decides whether the row is only highlighted or open for editing.
            if (Callanix.NewMenuState == 5)
            {
                // The menu layers are drawn in plain white, close to where the state 4 fade
                // stopped at alpha 252, so the hand-over shows no visible jump.
                spriteBatch.Draw(TitMenuBackGridATexture, Vector2.Zero, Color.White);
                spriteBatch.Draw(TitMenuBackGridBTexture, new Vector2(640, 0), Color.White);
                spriteBatch.Draw(TitMenuBackGridCTexture, new Vector2(0, 360), Color.White);
                spriteBatch.Draw(TitMenuBackGridDTexture, new Vector2(640, 360), Color.White);
                spriteBatch.Draw(TitMenuGridBTexture, new Vector2(640, 0), Color.White);
                spriteBatch.Draw(TitMenuGridDTexture, new Vector2(640, 360), Color.White);
                // Each eyeball is drawn with origin 17,17, so the sprite's point 17,17 lands on
                // EyeballPos or EyeballPos2 instead of its top-left corner.
                spriteBatch.Draw(EyeballTexture, Callanix.EyeballPos, null, Color.White, 0, new Vector2(17, 17), 1, SpriteEffects.None, .5f);
                spriteBatch.Draw(EyeballTexture, Callanix.EyeballPos2, null, Color.White, 0, new Vector2(17, 17), 1, SpriteEffects.None, .5f);
                foreach (GameObject g in Particles)
                {
                    if (g.Alive == true)
                    {
                        if (g.EnemyState == 100)
                        {
                            g.Scale.X = RandomBetween(12, 30) * .1f;
                            g.Scale.Y = RandomBetween(12, 30) * .1f;
                        }
                    }
                }
                // The menu has no strips, so each 100 ms burst spreads 52 emitters in 25-pixel
                // bands from x 0 to 1300 along y 720, a full-width row instead of per-strip
                // groups.
                Truck.FireGenerationTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                if (Truck.FireGenerationTimer < 0)
                {
                    Truck.FireGenerationTimer = 100;
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(0, 25), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(25, 50), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(50, 75), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(75, 100), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(100, 125), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(125, 150), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(150, 175), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(175, 200), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(200, 225), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(225, 250), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(250, 275), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(275, 300), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(300, 325), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(325, 350), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(350, 375), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(375, 400), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(400, 425), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(425, 450), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(450, 475), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(475, 500), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(500, 525), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(525, 550), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(550, 575), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(575, 600), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(600, 625), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(625, 650), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(650, 675), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(675, 700), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(700, 725), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(725, 750), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(750, 775), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(775, 800), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(800, 825), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(825, 850), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(850, 875), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(875, 900), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(900, 925), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(925, 950), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(950, 975), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(975, 1000), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(1000, 1025), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(1025, 1050), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(1050, 1075), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(1075, 1100), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(1100, 1125), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(1125, 1150), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(1150, 1175), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(1175, 1200), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(1200, 1225), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(1225, 1250), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(1250, 1275), 720), 100);
                    GenerateDebrisParticleEffect(new Vector2(RandomBetween(1275, 1300), 720), 100);
                }
                // In the menu, InputTimer is a short lockout after each action. Most actions set
                // it to 50 ms, the controls toggle uses 100 ms and starting a game 4000 ms, and
                // every timed input test waits for it to go negative. It is decremented each frame
                // before any test, whichever row or submenu is active.
                Callanix.InputTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                // B at the top level of any row leaves the menu for the attract loop. It resets
                // the tints, face direction and strip positions exactly as the end of state 2
                // does. The return ends the frame, so no row block sees the same press.
                if (Callanix.HasEnteredSubMenu == false)
                {
                    if (Callanix.InputTimer < 0)
                    {
                        if (gamePadState.Buttons.B == ButtonState.Pressed)
                        {
                            if (previousGamePadState.Buttons.B == ButtonState.Released)
                            {
                                Callanix.InputTimer = 50;
                                Callanix.NewMenuState = 3;
                                Callanix.TitleColor1.A = 0;
                                Callanix.TitleColor2.A = 0;
                                Callanix.showFace = false;
                                Slide1Pos = new Vector2(1340, 472);
                                Slide2Pos = new Vector2(Slide1Pos.X + Slide1Texture.Width, 472);
                                Slide3Pos = new Vector2(Slide2Pos.X + Slide1Texture.Width, 472);
                                Slide4Pos = new Vector2(Slide3Pos.X + Slide1Texture.Width, 472);
                                Slide5Pos = new Vector2(Slide4Pos.X + Slide1Texture.Width, 472);
                                Slide6Pos = new Vector2(Slide5Pos.X + Slide1Texture.Width, 472);
                                Slide7Pos = new Vector2(Slide6Pos.X + Slide1Texture.Width, 472);
                                Slide8Pos = new Vector2(Slide7Pos.X + Slide1Texture.Width, 472);
                                Slide9Pos = new Vector2(Slide8Pos.X + Slide1Texture.Width, 472);
                                Slide10Pos = new Vector2(Slide9Pos.X + Slide1Texture.Width, 472);
                                MenuASE.Play(.7f, 0, 0);
                                return;
                            }
                        }
                    }
                }
                // Difficulty row. At the top level only Down can move the cursor, since this is
                // the first row, and A opens the difficulty picker.
                if (Callanix.EyeballPos.Y == 196)
                {
                    if (Callanix.HasEnteredSubMenu == false)
                    {
                        if (Callanix.InputTimer < 0)
                        {
                            // A stick move counts only on the frame it crosses the 0.2 threshold,
                            // mirroring the button edge test, so holding the stick moves one row,
                            // not one row per frame. Returning right after the move matters: the
                            // next row's block is tested later in this same call and would
                            // otherwise act on the same push and skip a row.
                            if ((gamePadState.ThumbSticks.Left.Y < -0.2f && previousGamePadState.ThumbSticks.Left.Y >= -0.2f) || (gamePadState.DPad.Down == ButtonState.Pressed && previousGamePadState.DPad.Down == ButtonState.Released))
                            {
                                Callanix.EyeballPos = new Vector2(740, 326);
                                Callanix.EyeballPos2 = new Vector2(1166, 296);
                                Callanix.InputTimer = 50;
                                MenuCSE.Play(.5f, 0, 0);
                                return;
                            }
                            else
                            {
                                // A is checked only when no Down move happened this frame, so a
                                // Down and an A arriving together just move the cursor.
                                if (gamePadState.Buttons.A == ButtonState.Pressed)
                                {
                                    if (previousGamePadState.Buttons.A == ButtonState.Released)
                                    {
                                        // The A press that opens the picker cannot also confirm
                                        // it, because the picker's A test needs the button
                                        // released and pressed again, and the 50 ms lockout must
                                        // pass first. The current setting is saved in
                                        // PreviousDifficultySetting so that B in the picker can
                                        // restore it.
                                        Callanix.HasEnteredSubMenu = true;
                                        Callanix.InputTimer = 50;
                                        Callanix.PreviousDifficultySetting = DifficultySetting;
                                        MenuPSE.Play(.8f, 0, 0);
                                        return;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // The picker shows one of three panels in the upper-right quadrant for
                        // settings 1, 2 and 3; any other value shows none.
                        if (DifficultySetting == 1)
                        {
                            spriteBatch.Draw(DiffWussTexture, new Vector2(640, 0), Color.White);
                        }
                        if (DifficultySetting == 2)
                        {
                            spriteBatch.Draw(DiffModTexture, new Vector2(640, 0), Color.White);
                        }
                        if (DifficultySetting == 3)
                        {
                            spriteBatch.Draw(DiffLegendTexture, new Vector2(640, 0), Color.White);
                        }
                        if (Callanix.InputTimer < 0)
                        {
                            // Left and Right step the setting between 1, 2 and 3 without wrapping.
                            // At 1, Left matches no case and falls through with no sound and no
                            // lockout; Right at 3 does the same.
                            if ((gamePadState.ThumbSticks.Left.X < -0.2f && previousGamePadState.ThumbSticks.Left.X >= -0.2f) || (gamePadState.DPad.Left == ButtonState.Pressed && previousGamePadState.DPad.Left == ButtonState.Released))
                            {
                                if (DifficultySetting == 2)
                                {
                                    DifficultySetting = 1;
                                    // Each accepted step re-arms the 50 ms lockout and returns, so
                                    // at most one change happens per frame.
                                    Callanix.InputTimer = 50;
                                    MenuCSE.Play(.5f, 0, 0);
                                    return;
                                }
                                else
                                {
                                    if (DifficultySetting == 3)
                                    {
                                        DifficultySetting = 2;
                                        Callanix.InputTimer = 50;
                                        MenuCSE.Play(.5f, 0, 0);
                                        return;
                                    }
                                }
                            }
                            if ((gamePadState.ThumbSticks.Left.X > .2f && previousGamePadState.ThumbSticks.Left.X <= .2f) || (gamePadState.DPad.Right == ButtonState.Pressed && previousGamePadState.DPad.Right == ButtonState.Released))
                            {
                                if (DifficultySetting == 2)
                                {
                                    DifficultySetting = 3;
                                    Callanix.InputTimer = 50;
                                    MenuCSE.Play(.5f, 0, 0);
                                    return;
                                }
                                else
                                {
                                    if (DifficultySetting == 1)
                                    {
                                        DifficultySetting = 2;
                                        Callanix.InputTimer = 50;
                                        MenuCSE.Play(.5f, 0, 0);
                                        return;
                                    }
                                }
                            }
                            // A starts a game with values that depend on the setting. Setting 3
                            // gives 2 continues, 3 lives and 3 grenades; setting 2 gives 5, 3 and
                            // 5; setting 1 gives 12, 4 and 7. All three branches put weapon 0 with
                            // 5 ammo in both weapon slots, reset Callanix.EnemyState, and set
                            // LogoStatus to 15 with TitleAlpha at 0, which starts the white fade
                            // at the end of this method.
                            if (gamePadState.Buttons.A == ButtonState.Pressed && previousGamePadState.Buttons.A == ButtonState.Released)
                            {
                                if (DifficultySetting == 3)
                                {
                                    HeavyGunshotSE.Play(1, 0, 0);
                                    HeadPopSE.Play();
                                    LogoStatus = 15;
                                    ContinuesLeft = 2;
                                    LivesLeft = 3;
                                    Callanix.GrenadeAmmo = 3;
                                    DifficultySetting = 3;
                                    // Stop ends the current track before StartGameSong starts, and
                                    // with IsRepeating false that song plays through once.
                                    MediaPlayer.Stop();
                                    MediaPlayer.Play(StartGameSong);
                                    MediaPlayer.IsRepeating = false;
                                    TitleAlpha = 0;
                                    Callanix.CurrentWeapon = 0;
                                    Callanix.Ammo = 5;
                                    Callanix.SecondWeapon = 0;
                                    Callanix.SecondAmmo = 5;
                                    Callanix.EnemyState = 0;
                                    // After this, NewMenuState stays 5 with the picker open, so
                                    // the menu keeps drawing under the fade. The 4000 ms lockout
                                    // stops the picker from acting on presses meanwhile. The fade
                                    // takes 124 steps of 2, about two seconds at 60 frames per
                                    // second, so the switch to gameplay happens well within the
                                    // lockout.
                                    Callanix.InputTimer = 4000;
                                    return;
                                }
                                else
                                {
                                    if (DifficultySetting == 2)
                                    {
                                        HeavyGunshotSE.Play(1, 0, 0);
                                        HeadPopSE.Play();
                                        LogoStatus = 15;
                                        ContinuesLeft = 5;
                                        LivesLeft = 3;
                                        Callanix.GrenadeAmmo = 5;
                                        DifficultySetting = 2;
                                        MediaPlayer.Stop();
                                        MediaPlayer.Play(StartGameSong);
                                        MediaPlayer.IsRepeating = false;
                                        TitleAlpha = 0;
                                        Callanix.CurrentWeapon = 0;
                                        Callanix.Ammo = 5;
                                        Callanix.SecondWeapon = 0;
                                        Callanix.SecondAmmo = 5;
                                        Callanix.EnemyState = 0;
                                        Callanix.InputTimer = 4000;
                                        return;
                                    }
                                    else
                                    {
                                        if (DifficultySetting == 1)
                                        {
                                            HeavyGunshotSE.Play(1, 0, 0);
                                            HeadPopSE.Play();
                                            LogoStatus = 15;
                                            ContinuesLeft = 12;
                                            LivesLeft = 4;
                                            Callanix.GrenadeAmmo = 7;
                                            DifficultySetting = 1;
                                            MediaPlayer.Stop();
                                            MediaPlayer.Play(StartGameSong);
                                            MediaPlayer.IsRepeating = false;
                                            TitleAlpha = 0;
                                            Callanix.CurrentWeapon = 0;
                                            Callanix.Ammo = 5;
                                            Callanix.SecondWeapon = 0;
                                            Callanix.SecondAmmo = 5;
                                            Callanix.EnemyState = 0;
                                            Callanix.InputTimer = 4000;
                                            return;
                                        }
                                    }
                                }
                            }
                            // B closes the picker without starting a game and restores the value
                            // saved when it was opened, so stepping left or right and then
                            // cancelling leaves DifficultySetting unchanged.
                            if (gamePadState.Buttons.B == ButtonState.Pressed)
                            {
                                if (previousGamePadState.Buttons.B == ButtonState.Released)
                                {
                                    Callanix.HasEnteredSubMenu = false;
                                    DifficultySetting = Callanix.PreviousDifficultySetting;
                                    Callanix.InputTimer = 50;
                                    MenuASE.Play(.7f, 0, 0);
                                    return;
                                }
                            }
                        }
                    }
                }
                // Controls row. The panel for the current scheme fills the lower-right quadrant:
                // at alpha 180 while the row is only highlighted, and fully opaque once opened.
                // The music row uses the same convention.
                if (Callanix.EyeballPos.Y == 326)
                {
                    if (Callanix.isRetro == false)
                    {
                        if (Callanix.HasEnteredSubMenu == true)
                        {
                            spriteBatch.Draw(CurrentModernTexture, new Vector2(640, 360), Color.White);
                        }
                        else
                        {
                            spriteBatch.Draw(CurrentModernTexture, new Vector2(640, 360), new Color(255, 255, 255, 180));
                        }
                    }
                    else
                    {
                        if (Callanix.HasEnteredSubMenu == true)
                        {
                            spriteBatch.Draw(CurrentRetroTexture, new Vector2(640, 360), Color.White);
                        }
                        else
                        {
                            spriteBatch.Draw(CurrentRetroTexture, new Vector2(640, 360), new Color(255, 255, 255, 180));
                        }
                    }
                    // At the top level Down moves to the music row and Up to the difficulty row. A
                    // opens the row after copying isRetro into previousIsRetro, which B uses to
                    // undo any change.
                    if (Callanix.HasEnteredSubMenu == false)
                    {
                        if (Callanix.InputTimer < 0)
                        {
                            if ((gamePadState.ThumbSticks.Left.Y < -0.2f && previousGamePadState.ThumbSticks.Left.Y >= -0.2f) || (gamePadState.DPad.Down == ButtonState.Pressed && previousGamePadState.DPad.Down == ButtonState.Released))
                            {
                                Callanix.EyeballPos = new Vector2(740, 456);
                                Callanix.EyeballPos2 = new Vector2(1106, 436);
                                Callanix.InputTimer = 50;
                                MenuCSE.Play(.5f, 0, 0);
                                return;
                            }
                            else
                            {
                                if ((gamePadState.ThumbSticks.Left.Y > 0.2f && previousGamePadState.ThumbSticks.Left.Y <= 0.2f) || (gamePadState.DPad.Up == ButtonState.Pressed && previousGamePadState.DPad.Up == ButtonState.Released))
                                {
                                    Callanix.EyeballPos = new Vector2(740, 196);
                                    Callanix.EyeballPos2 = new Vector2(1044, 178);
                                    Callanix.InputTimer = 50;
                                    MenuCSE.Play(.5f, 0, 0);
                                    return;
                                }
                                else
                                {
                                    if (gamePadState.Buttons.A == ButtonState.Pressed)
                                    {
                                        if (previousGamePadState.Buttons.A == ButtonState.Released)
                                        {
                                            Callanix.HasEnteredSubMenu = true;
                                            Callanix.InputTimer = 50;
                                            Callanix.previousIsRetro = Callanix.isRetro;
                                            MenuPSE.Play(.8f, 0, 0);
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // While the row is open, the layout for the selected scheme fills the two
                        // left-hand quadrants.
                        if (Callanix.isRetro == false)
                        {
                            spriteBatch.Draw(ControlModernGridATexture, new Vector2(0, 0), Color.White);
                            spriteBatch.Draw(ControlModernGridCTexture, new Vector2(0, 360), Color.White);
                        }
                        else
                        {
                            spriteBatch.Draw(ControlRetroGridATexture, new Vector2(0, 0), Color.White);
                            spriteBatch.Draw(ControlRetroGridCTexture, new Vector2(0, 360), Color.White);
                        }
                        if (Callanix.InputTimer < 0)
                        {
                            // There are only two schemes, so Left and Right do the same thing:
                            // each flips isRetro. These moves use a 100 ms lockout instead of the
                            // usual 50 ms.
                            if ((gamePadState.ThumbSticks.Left.X < -0.2f && previousGamePadState.ThumbSticks.Left.X >= -0.2f) || (gamePadState.DPad.Left == ButtonState.Pressed && previousGamePadState.DPad.Left == ButtonState.Released))
                            {
                                if (Callanix.isRetro == true)
                                {
                                    Callanix.isRetro = false;
                                }
                                else
                                {
                                    Callanix.isRetro = true;
                                }
                                Callanix.InputTimer = 100;
                                MenuCSE.Play(.5f, 0, 0);
                                return;
                            }
                            else
                            {
                                if ((gamePadState.ThumbSticks.Left.X > 0.2f && previousGamePadState.ThumbSticks.Left.X <= 0.2f) || (gamePadState.DPad.Right == ButtonState.Pressed && previousGamePadState.DPad.Right == ButtonState.Released))
                                {
                                    if (Callanix.isRetro == true)
                                    {
                                        Callanix.isRetro = false;
                                    }
                                    else
                                    {
                                        Callanix.isRetro = true;
                                    }
                                    Callanix.InputTimer = 100;
                                    MenuCSE.Play(.5f, 0, 0);
                                    return;
                                }
                                else
                                {
                                    // A keeps the new scheme and closes the row; previousIsRetro
                                    // is overwritten the next time the row opens. B puts back the
                                    // scheme saved when the row was opened.
                                    if (gamePadState.Buttons.A == ButtonState.Pressed)
                                    {
                                        if (previousGamePadState.Buttons.A == ButtonState.Released)
                                        {
                                            Callanix.HasEnteredSubMenu = false;
                                            Callanix.InputTimer = 50;
                                            MenuPSE.Play(.8f, 0, 0);
                                            return;
                                        }
                                    }
                                    if (gamePadState.Buttons.B == ButtonState.Pressed)
                                    {
                                        if (previousGamePadState.Buttons.B == ButtonState.Released)
                                        {
                                            Callanix.HasEnteredSubMenu = false;
                                            Callanix.isRetro = Callanix.previousIsRetro;
                                            Callanix.InputTimer = 50;
                                            MenuASE.Play(.7f, 0, 0);
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Music row. MusVol selects one of four slider images for the values 0, 0.6, 0.8
                // and 1, drawn at alpha 180 while the row is only highlighted. The comparisons are
                // exact, so MusVol must hold one of these four values for any image to appear.
                if (Callanix.EyeballPos.Y == 456)
                {
                    if (Callanix.HasEnteredSubMenu == false)
                    {
                        if (Callanix.MusVol == 0)
                        {
                            spriteBatch.Draw(MusVolATexture, new Vector2(640, 360), new Color(255, 255, 255, 180));
                        }
                        if (Callanix.MusVol == .6f)
                        {
                            spriteBatch.Draw(MusVolBTexture, new Vector2(640, 360), new Color(255, 255, 255, 180));
                        }
                        if (Callanix.MusVol == .8f)
                        {
                            spriteBatch.Draw(MusVolCTexture, new Vector2(640, 360), new Color(255, 255, 255, 180));
                        }
                        if (Callanix.MusVol == 1)
                        {
                            spriteBatch.Draw(MusVolDTexture, new Vector2(640, 360), new Color(255, 255, 255, 180));
                        }
                        if (Callanix.InputTimer < 0)
                        {
                            // Down moves to the quit row and Up back to the controls row. A opens
                            // the slider after copying MusVol into PreviousMusVol.
                            if ((gamePadState.ThumbSticks.Left.Y < -0.2f && previousGamePadState.ThumbSticks.Left.Y >= -0.2f) || (gamePadState.DPad.Down == ButtonState.Pressed && previousGamePadState.DPad.Down == ButtonState.Released))
                            {
                                Callanix.EyeballPos = new Vector2(740, 578);
                                Callanix.EyeballPos2 = new Vector2(898, 568);
                                Callanix.InputTimer = 50;
                                MenuCSE.Play(.5f, 0, 0);
                                return;
                            }
                            else
                            {
                                if ((gamePadState.ThumbSticks.Left.Y > 0.2f && previousGamePadState.ThumbSticks.Left.Y <= 0.2f) || (gamePadState.DPad.Up == ButtonState.Pressed && previousGamePadState.DPad.Up == ButtonState.Released))
                                {
                                    Callanix.EyeballPos = new Vector2(740, 326);
                                    Callanix.EyeballPos2 = new Vector2(1166, 296);
                                    Callanix.InputTimer = 50;
                                    MenuCSE.Play(.5f, 0, 0);
                                    return;
                                }
                                else
                                {
                                    if (gamePadState.Buttons.A == ButtonState.Pressed)
                                    {
                                        if (previousGamePadState.Buttons.A == ButtonState.Released)
                                        {
                                            Callanix.HasEnteredSubMenu = true;
                                            Callanix.InputTimer = 50;
                                            Callanix.PreviousMusVol = Callanix.MusVol;
                                            MenuPSE.Play(.8f, 0, 0);
                                            return;
                                        }
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        if (Callanix.MusVol == 0)
                        {
                            spriteBatch.Draw(MusVolATexture, new Vector2(640, 360), Color.White);
                        }
                        if (Callanix.MusVol == .6f)
                        {
                            spriteBatch.Draw(MusVolBTexture, new Vector2(640, 360), Color.White);
                        }
                        if (Callanix.MusVol == .8f)
                        {
                            spriteBatch.Draw(MusVolCTexture, new Vector2(640, 360), Color.White);
                        }
                        if (Callanix.MusVol == 1)
                        {
                            spriteBatch.Draw(MusVolDTexture, new Vector2(640, 360), Color.White);
                        }
                        if (Callanix.InputTimer < 0)
                        {
                            // Left and Right step through 0, 0.6, 0.8 and 1 without wrapping.
                            // Every step writes MediaPlayer.Volume at once, so the player hears
                            // the level while choosing it. Each branch matches one exact value, so
                            // a MusVol outside the four levels is left unchanged in either
                            // direction.
                            if ((gamePadState.ThumbSticks.Left.X < -0.2f && previousGamePadState.ThumbSticks.Left.X >= -0.2f) || (gamePadState.DPad.Left == ButtonState.Pressed && previousGamePadState.DPad.Left == ButtonState.Released))
                            {
                                if (Callanix.MusVol == 1)
                                {
                                    Callanix.MusVol = .8f;
                                    MediaPlayer.Volume = Callanix.MusVol;
                                    Callanix.InputTimer = 50;
                                    MenuCSE.Play(.5f, 0, 0);
                                    return;
                                }
                                else
                                {
                                    if (Callanix.MusVol == .8f)
                                    {
                                        Callanix.MusVol = .6f;
                                        MediaPlayer.Volume = Callanix.MusVol;
                                        Callanix.InputTimer = 50;
                                        MenuCSE.Play(.5f, 0, 0);
                                        return;
                                    }
                                    else
                                    {
                                        if (Callanix.MusVol == .6f)
                                        {
                                            Callanix.MusVol = 0;
                                            MediaPlayer.Volume = Callanix.MusVol;
                                            Callanix.InputTimer = 50;
                                            MenuCSE.Play(.5f, 0, 0);
                                            return;
                                        }
                                    }
                                }
                            }
                            if ((gamePadState.ThumbSticks.Left.X > .2f && previousGamePadState.ThumbSticks.Left.X <= .2f) || (gamePadState.DPad.Right == ButtonState.Pressed && previousGamePadState.DPad.Right == ButtonState.Released))
                            {
                                if (Callanix.MusVol == 0)
                                {
                                    Callanix.MusVol = .6f;
                                    MediaPlayer.Volume = Callanix.MusVol;
                                    Callanix.InputTimer = 50;
                                    MenuCSE.Play(.5f, 0, 0);
                                    return;
                                }
                                else
                                {
                                    if (Callanix.MusVol == .6f)
                                    {
                                        Callanix.MusVol = .8f;
                                        MediaPlayer.Volume = Callanix.MusVol;
                                        Callanix.InputTimer = 50;
                                        MenuCSE.Play(.5f, 0, 0);
                                        return;
                                    }
                                    else
                                    {
                                        if (Callanix.MusVol == .8f)
                                        {
                                            Callanix.MusVol = 1;
                                            MediaPlayer.Volume = Callanix.MusVol;
                                            Callanix.InputTimer = 50;
                                            MenuCSE.Play(.5f, 0, 0);
                                            return;
                                        }
                                    }
                                }
                            }
                            // A keeps the new level and records it in PreviousMusVol. B restores
                            // PreviousMusVol and reapplies it to MediaPlayer, undoing the trial
                            // volume.
                            if (gamePadState.Buttons.A == ButtonState.Pressed)
                            {
                                if (previousGamePadState.Buttons.A == ButtonState.Released)
                                {
                                    Callanix.HasEnteredSubMenu = false;
                                    Callanix.InputTimer = 50;
                                    Callanix.PreviousMusVol = Callanix.MusVol;
                                    MenuPSE.Play(.8f, 0, 0);
                                    return;
                                }
                            }
                            if (gamePadState.Buttons.B == ButtonState.Pressed)
                            {
                                if (previousGamePadState.Buttons.B == ButtonState.Released)
                                {
                                    Callanix.HasEnteredSubMenu = false;
                                    Callanix.InputTimer = 50;
                                    Callanix.MusVol = Callanix.PreviousMusVol;
                                    MediaPlayer.Volume = Callanix.MusVol;
                                    MenuASE.Play(.7f, 0, 0);
                                    return;
                                }
                            }
                        }
                    }
                }
                // Quit row, the last row, so only Up moves the cursor.
                if (Callanix.EyeballPos.Y == 578)
                {
                    if (Callanix.HasEnteredSubMenu == false)
                    {
                        if (Callanix.InputTimer < 0)
                        {
                            if ((gamePadState.ThumbSticks.Left.Y > 0.2f && previousGamePadState.ThumbSticks.Left.Y <= 0.2f) || (gamePadState.DPad.Up == ButtonState.Pressed && previousGamePadState.DPad.Up == ButtonState.Released))
                            {
                                Callanix.EyeballPos = new Vector2(740, 456);
                                Callanix.EyeballPos2 = new Vector2(1106, 436);
                                Callanix.InputTimer = 50;
                                MenuCSE.Play(.5f, 0, 0);
                                return;
                            }
                        }
                        // This A test sits outside the InputTimer check; only the pressed-now,
                        // released-before edge gates it. Opening needs no saved value, because the
                        // confirmation only offers quit or back.
                        if (gamePadState.Buttons.A == ButtonState.Pressed)
                        {
                            if (previousGamePadState.Buttons.A == ButtonState.Released)
                            {
                                Callanix.HasEnteredSubMenu = true;
                                Callanix.InputTimer = 50;
                                MenuPSE.Play(.8f, 0, 0);
                                return;
                            }
                        }
                    }
                    else
                    {
                        // The confirmation panel fills the lower-right quadrant; B returns to the
                        // highlighted quit row and A calls Game.Exit.
                        spriteBatch.Draw(ReallyQuitTexture, new Vector2(640, 360), Color.White);
                        if (Callanix.InputTimer < 0)
                        {
                            if (gamePadState.Buttons.B == ButtonState.Pressed)
                            {
                                if (previousGamePadState.Buttons.B == ButtonState.Released)
                                {
                                    Callanix.HasEnteredSubMenu = false;
                                    Callanix.InputTimer = 50;
                                    MenuASE.Play(.7f, 0, 0);
                                    return;
                                }
                            }
                            if (gamePadState.Buttons.A == ButtonState.Pressed)
                            {
                                if (previousGamePadState.Buttons.A == ButtonState.Released)
                                {
                                    // Exit is not followed by a return, so the rest of this call,
                                    // including the LogoStatus check, still runs for this frame.
                                    this.Exit();
                                }
                            }
                        }
                    }
                }
            }
            // This block runs regardless of NewMenuState. Once a game has been started from the
            // picker, each call adds 2 to TitleAlpha and draws the white overlay at that alpha,
            // going from 0 to 248 in 124 frames.
            if (LogoStatus == 15)
            {
                if (TitleAlpha < 248)
                {
                    TitleAlpha += 2;
                    // TitleAlpha is cast to int for the Color constructor; it only grows while
                    // below 248, so the drawn alpha never exceeds 249.
                    spriteBatch.Draw(WhiteTexture, Vector2.Zero, null, new Color(255, 255, 255, (int)TitleAlpha), 0, Vector2.Zero, new Vector2(2, 2), SpriteEffects.None, .5f);
                }
                // The overlay is drawn on the frame TitleAlpha reaches 248, and the hand-over
                // happens in that same frame. LogoStatus 16 stops this block from running again,
                // GameStatus is set to 2, the player is placed at 26,534 and TitleAlpha goes back
                // to 0.
                if (TitleAlpha > 247)
                {
                    LogoStatus = 16;
                    GameStatus = 2;
                    Callanix.Position = new Vector2(26, 534);
                    TitleAlpha = 0;
                    // Every object in the particle pool and the three bullet pools is marked dead,
                    // so title debris and any leftover shots do not carry over into play.
                    foreach (GameObject g in Particles)
                    {
                        g.Alive = false;
                    }
                    foreach (GameObject g in Bullets)
                    {
                        g.Alive = false;
                    }
                    foreach (GameObject g in MGBullets)
                    {
                        g.Alive = false;
                    }
                    foreach (GameObject g in SBullets)
                    {
                        g.Alive = false;
                    }
                }
            }
        }
    }
}
