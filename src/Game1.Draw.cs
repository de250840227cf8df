/*
 * Renders every frame by drawing the scene for the current GameStatus into the back buffer, then
 * copying that buffer into ScreenCapture and redrawing it scaled by ScreenScale and shifted by
 * CameraX/CameraY. Helpers here also pick the controller and screen scale on the title screen,
 * restart level music, draw the HUD, step the full-screen fade alpha, lower Callanix toward
 * StartingY and scroll Level1's parallax layers. GameStatus chooses both what is drawn and which
 * branches run. The ending sequence reuses Level1EnemyTimer, Level1EnemyCounter and
 * Level1EventTracker as its phase state. Every branch of Draw must leave the sprite batch open in
 * AlphaBlend so the single End after the branches matches.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Storage;


namespace Callanix
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Runs in two passes. The first pass draws the scene with back-to-front layering. The
        /// second pass draws the resolved capture as one sprite, which applies scale and shake to
        /// the whole picture, HUD included. Within a batch, sprites drawn later cover earlier ones,
        /// so the call order in each branch is the layer order.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {
            base.GraphicsDevice.Clear(Color.Black);


            // This batch stays open through all of the status branches below and is closed once
            // after them. A branch that needs another blend mode has to close it and reopen it in
            // AlphaBlend.
            spriteBatch.Begin(SpriteBlendMode.AlphaBlend);

         
            // Checked before any status, so a disconnected pad always gets this texture. The whole
            // connected-only block below is then skipped.
            if (gamePadState.IsConnected == false)
            {
                spriteBatch.Draw(UnpluggedTexture, Vector2.Zero, Color.White);
            }

            // Status 0 is drawn whether or not the pad is connected, after the unplugged texture,
            // so it lies on top of it.
            if (GameStatus == 0)
            {
                spriteBatch.Draw(IdiotBoxTexture, Vector2.Zero, Color.White);
            }

            if (gamePadState.IsConnected == true)
            {
                // Statuses 80 and 81 draw only a single full texture each, with no scene behind
                // them.
                if (GameStatus == 80)
                {
                    spriteBatch.Draw(Pause1Texture, Vector2.Zero, Color.White);
                }

                if (GameStatus == 81)
                {
                    spriteBatch.Draw(Pause2Texture, Vector2.Zero, Color.White);
                }

                // Blend mode is fixed for each Begin. The batch is therefore ended, reopened as
                // Additive for the particles so overlapping particles brighten, then reopened as
                // AlphaBlend so the remaining draws and the final End still pair up.
                if (GameStatus == 1)
                {
                    DrawLogo3(gameTime);

                    spriteBatch.End();

                    spriteBatch.Begin(SpriteBlendMode.Additive);

                    foreach (GameObject particle in Particles)
                    {
                        particle.Draw(spriteBatch);
                    }

                    spriteBatch.End();

                    spriteBatch.Begin(SpriteBlendMode.AlphaBlend);
                }


                // Status 666 is entered from SetGamePadIndex when A is pressed.
                if (GameStatus == 666)
                {
                    DrawHighTechLogo(gameTime);
                }

                if (GameStatus == 2)
                {
                    // Status 2 draws a reduced scene: backdrop, ground, Callanix, then mist and
                    // foreground over him.
                    Level1.DrawBack(spriteBatch);
                    Level1.DrawNewGround(spriteBatch);
                    Callanix.Draw(spriteBatch);
                    Level1.DrawMist(spriteBatch);
                    Level1.DrawFore(spriteBatch);
                }
                if (GameStatus == 3)
                {

                    // Layers run from far to near. Enemies, projectiles and effects are drawn over
                    // Callanix. Mist and foreground then cover the play field, and HUD, continue
                    // prompt, fader and overlays come last.
                    Level1.DrawBack(spriteBatch);
                    Level1.DrawNewGround(spriteBatch);
                    DrawPortals();
                    DrawPlatforms();
                    DrawBosses();
                    DrawStructures();
                    LeftArm.Draw(spriteBatch);
                    Callanix.Draw(spriteBatch);
                    DrawEnemies();
                    DrawEnemyProjectiles();
                    DrawBullets();
                    GunLighting();
                    DrawBlood();
                    DrawExplosions();
                    DrawBoomLighting();
                    Level1.DrawMist(spriteBatch);
                    Level1.DrawFore(spriteBatch);
                    DrawHUD();

                    // EnemyState 9 on Callanix shows the continue prompt at a fixed spot over the
                    // HUD.
                    if (Callanix.EnemyState == 9)
                    {
                        spriteBatch.Draw(ContinueScreenTexture, new Vector2(286, 322), Color.White);
                    }
                    // The fader is drawn after the scene and HUD so a fade darkens them. The boom
                    // text and the level-end and Go overlays come after it and stay visible
                    // through a full fade.
                    DrawScreenFader();
                    if (ShowBoomScreen == true)
                    {
                        spriteBatch.Draw(BoomTextTexture, Vector2.Zero, Color.White);
                    }
                    DrawLevel1End(); DrawGo(gameTime);

                }
                    // Status 4 adds the truck and its light and leaves out platforms. Bikers are
                    // drawn after the mist and before the foreground. Only alive bikers whose
                    // EnemyState is below 2 appear.
                    if (GameStatus == 4)
                    {
                        Level2.DrawBack(spriteBatch);
                        Level2.DrawNewGround(spriteBatch);
                        DrawPortals();
                        DrawBosses();
                        DrawStructures();
                        LeftArm.Draw(spriteBatch);
                        Callanix.Draw(spriteBatch);
                        Truck.Draw(spriteBatch);
                        DrawTruckLight();
                        DrawEnemies();
                        DrawEnemyProjectiles();
                        DrawBullets();
                        GunLighting();
                        DrawBlood();
                        DrawExplosions();
                        DrawBoomLighting();
                        Level2.DrawMist(spriteBatch);
                        foreach (GameObject Biker in Bikers)
                        {
                            if (Biker.Alive == true)
                            {
                                if (Biker.EnemyState < 2)
                                {
                                    Biker.Draw(spriteBatch);
                                }
                            }
                        }
                        Level2.DrawFore(spriteBatch);
                        DrawHUD();

                        if (Callanix.EnemyState == 9)
                        {
                            spriteBatch.Draw(ContinueScreenTexture, new Vector2(286, 322), Color.White);
                        }
                        DrawScreenFader();
                        if (ShowBoomScreen == true)
                        {
                            spriteBatch.Draw(BoomTextTexture, Vector2.Zero, Color.White);
                        }
                        DrawLevel2Intro();
                    }
                    // Status 5 follows the level 1 order, plus the truck and a lightning pass
                    // drawn just after the ground.
                    if (GameStatus == 5)
                    {
                        Level3.DrawBack(spriteBatch);
                        Level3.DrawNewGround(spriteBatch);
                        DoLightning(gameTime);
                        DrawPortals();
                        DrawPlatforms();
                        DrawBosses();
                        DrawStructures();
                        LeftArm.Draw(spriteBatch);
                        Callanix.Draw(spriteBatch);
                        Truck.Draw(spriteBatch);
                        DrawEnemies();
                        DrawEnemyProjectiles();
                        DrawBullets();
                        GunLighting();
                        DrawBlood();
                        DrawExplosions();
                        DrawBoomLighting();
                        Level3.DrawMist(spriteBatch);
                        Level3.DrawFore(spriteBatch);
                        DrawHUD();

                        if (Callanix.EnemyState == 9)
                        {
                            spriteBatch.Draw(ContinueScreenTexture, new Vector2(286, 322), Color.White);
                        }
                        DrawScreenFader();
                        if (ShowBoomScreen == true)
                        {
                            spriteBatch.Draw(BoomTextTexture, Vector2.Zero, Color.White);
                        }
                        DrawLevel3End(); DrawGo(gameTime);
                    }
                    // Status 6 splits the ground in two. The boss parts (mortars, flesh ball,
                    // head, tongue and its segments, hand, mask) lie between ground 4a and 4b, so
                    // 4b and everything after it cover them.
                    if (GameStatus == 6)
                    {
                        Level4.DrawBack(spriteBatch);
                        Level4.DrawNewGround4a(spriteBatch);
                        foreach (GameObject Mortar in Mortars)
                        {
                            Mortar.Draw(spriteBatch);
                        }
                        FleshBall.Draw(spriteBatch);
                        Head.Draw(spriteBatch);
                        FleshTongue.Draw(spriteBatch);
                        foreach (GameObject FLESHBIT in TongueSkeles)
                        {
                            FLESHBIT.Draw(spriteBatch);
                        }
                        Hand.Draw(spriteBatch);
                        // While Head is alive, an extra texture is drawn from FleshBall's top-left
                        // corner (Position minus Origin), shifted 278 pixels right.
                        if (Head.Alive == true)
                        {
                            spriteBatch.Draw(ShitTexture, new Vector2(FleshBall.Position.X - FleshBall.Origin.X + 278,
                                FleshBall.Position.Y - FleshBall.Origin.Y), Color.White);
                        }

                        HeadMask.Draw(spriteBatch);
                        Level4.DrawNewGround4b(spriteBatch);
                        DrawPortals();
                        DrawPlatforms();
                        DrawBosses();
                        DrawStructures();
                        LeftArm.Draw(spriteBatch);
                        Callanix.Draw(spriteBatch);
                        Truck.Draw(spriteBatch);
                        DrawEnemies();
                        DrawEnemyProjectiles();
                        DrawBullets();
                        GunLighting();
                        DrawBlood();
                        DrawExplosions();
                        DrawBoomLighting();
                        Level4.DrawMist(spriteBatch);
                        Level4.DrawFore(spriteBatch);
                        DrawHUD();

                        if (Callanix.EnemyState == 9)
                        {
                            spriteBatch.Draw(ContinueScreenTexture, new Vector2(286, 322), Color.White);
                        }
                        DrawScreenFader();
                        if (ShowBoomScreen == true)
                        {
                            spriteBatch.Draw(BoomTextTexture, Vector2.Zero, Color.White);
                        }
                        DrawLevel4Intro(gameTime); DrawGo(gameTime);
                    }

                    // Status 11 is the ending sequence. Level1EventTracker picks the picture (301
                    // sleep, 302 second sleep, 303 credits). Level1EnemyCounter picks the step (0
                    // wait, 1 fade, 2 done). Level1EnemyTimer is a millisecond countdown advanced
                    // here in Draw, so it runs only as often as frames are drawn.
                    if (GameStatus == 11)
                    {

                        Level1EnemyTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

                        if (Level1EventTracker == 301)
                        {
                            // Called on every frame that stays in phase 301, so any music stays
                            // stopped.
                            MediaPlayer.Stop();
                            spriteBatch.Draw(EndGroundTexture, Vector2.Zero, Color.White);
                            spriteBatch.Draw(CallanixSleepTexture, new Vector2(296, 532), Color.White);

                        }

                        if (Level1EventTracker == 302)
                        {
                            spriteBatch.Draw(EndGroundTexture, Vector2.Zero, Color.White);
                            spriteBatch.Draw(CallanixSleep2Texture, new Vector2(296, 532), Color.White);
                            // Zeroed on every phase-302 frame, so the credits scroll starts from
                            // the top once phase 303 begins.
                            Callanix.OldPosition = new Vector2(0, 0);
                        }

                        if (Level1EventTracker == 303)
                        {
                            // Credit panels are stacked 720 pixels apart (the later ones raised by
                            // 50). The first panel repeats at the bottom, so the roll ends on the
                            // same picture it started with.
                            spriteBatch.Draw(Credits1Texture, Callanix.OldPosition, Color.White);
                            spriteBatch.Draw(Credits2Texture, new Vector2(Callanix.OldPosition.X, Callanix.OldPosition.Y + 720), Color.White);
                            spriteBatch.Draw(Credits3Texture, new Vector2(Callanix.OldPosition.X, Callanix.OldPosition.Y + 1440 - 50), Color.White);
                            spriteBatch.Draw(Credits4Texture, new Vector2(Callanix.OldPosition.X, Callanix.OldPosition.Y + 2160 - 50), Color.White);
                            spriteBatch.Draw(Credits1Texture, new Vector2(Callanix.OldPosition.X, Callanix.OldPosition.Y + 2880 - 50), Color.White);
                            // The roll moves half a pixel per drawn frame. From 0 it passes -2500
                            // after 5001 frames, roughly 83 seconds at 60 frames per second, and
                            // the game then resets.
                            Callanix.OldPosition.Y -= 0.5f;

                            if (Callanix.OldPosition.Y < -2500)
                            {
                                MediaPlayer.Stop();
                                ResetGame(gameTime);
                            }
                        }
                        // Step 0 covers the screen with a fully opaque white layer, scaled 2x,
                        // until the countdown runs out.
                        if (Level1EnemyCounter == 0)
                        {
                            spriteBatch.Draw(WhiteTexture, Vector2.Zero, null, Color.White, 0, Vector2.Zero, new Vector2(2, 2), SpriteEffects.None, 0.5f);

                            if (Level1EnemyTimer < 0)
                            {
                                // Splits 1–500 into five bands of 100, one tip per band. For
                                // example, 250 falls in the 201–300 band and picks Tip3.
                                int Choice = RandomBetween(1, 500);
                                if (Choice < 101)
                                {
                                    CurrentTip = Tip1Texture;
                                }
                                if (Choice > 100 && Choice < 201)
                                {
                                    CurrentTip = Tip2Texture;
                                }
                                if (Choice > 200 && Choice < 301)
                                {
                                    CurrentTip = Tip3Texture;
                                }
                                if (Choice > 300 && Choice < 401)
                                {
                                    CurrentTip = Tip4Texture;
                                }
                                if (Choice > 400)
                                {
                                    CurrentTip = Tip5Texture;
                                }


                                EndPeaceSound.Play();
                                // The timer gets 16 seconds for the next step, and ColorTint is
                                // reset to opaque white so step 1 can fade it.
                                Level1EnemyTimer = 16000;
                                Level1EnemyCounter = 1;
                                Callanix.ColorTint = Color.White;
                            }
                        }

                        if (Level1EnemyCounter == 1)
                        {
                            // Step 1 draws the white layer with Callanix.ColorTint. Its alpha
                            // drops by 1 each frame while above 30 and then snaps to 0. From 255
                            // that is 225 frames down to 30 and one more to clear.
                            spriteBatch.Draw(WhiteTexture, Vector2.Zero, null, Callanix.ColorTint, 0, Vector2.Zero, new Vector2(2, 2), SpriteEffects.None, 0.5f);

                            if (Callanix.ColorTint.A > 30)
                            {
                                Callanix.ColorTint.A -= 1;
                            }
                            else
                            {
                                Callanix.ColorTint.A = 0;
                            }

                            // After the 16 seconds the picture changes to the second sleep
                            // texture.
                            if (Level1EnemyTimer < 0)
                            {
                                Level1EventTracker = 302;
                            }

                            // Once the sound finishes, the credits and end music start, and the
                            // counter moves to 2 so neither step runs again. If the sound ends
                            // before the 16 seconds, phase 302 is never shown.
                            if (EndPeaceSound.State == SoundState.Stopped)
                            {
                                Level1EventTracker = 303;
                                Level1EnemyCounter = 2;
                                MediaPlayer.Play(EndMusic);
                            }
                        }
                    }
            }


            spriteBatch.End();

            HandleCameraShake(gameTime);

            // Copies the finished back buffer into ScreenCapture, then clears it so the capture
            // can be redrawn as a single sprite.
            graphics.GraphicsDevice.ResolveBackBuffer(ScreenCapture);
            base.GraphicsDevice.Clear(Color.Black);

            spriteBatch.Begin(SpriteBlendMode.AlphaBlend);
            // The origin (640, 360) is the middle of a 1280x720 frame, so scaling happens about
            // the screen centre. CameraX/CameraY shift it; for example, CameraX 4 with ScreenScale
            // 1 moves the whole picture 4 pixels right.
            spriteBatch.Draw(ScreenCapture, new Vector2(640 + CameraX, 360 + CameraY), null, Color.White, 0, new Vector2(640, 360), ScreenScale, SpriteEffects.None, 0.5f);

            spriteBatch.End();
        }

        /// <summary>
        /// Polls all four pads. The left stick changes ScreenScale in 0.1 steps, at most once per
        /// 160 ms, and the first pad in index order with A pressed becomes CurrentGamePad and
        /// starts the logo.
        /// </summary>
        public void SetGamePadIndex(GameTime gameTime)
        {

            for (var i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
            {
                // The timer is decremented once per pad checked, so one call can subtract up to
                // four times the elapsed time.
                IdiotTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

                var gamepad = GamePad.GetState(i);

                // A stick step returns at once and skips the clamp below on that call. Later calls
                // that reach the clamp bring the scale back into range.
                if (gamepad.ThumbSticks.Left.X < -0.5f && IdiotTimer < 0)
                {
                    ScreenScale -= 0.1f;
                    IdiotTimer = 160;
                    return;
                }

                if (GamePad.GetState(i).ThumbSticks.Left.X > 0.5f && IdiotTimer < 0)
                {
                    ScreenScale += 0.1f;
                    IdiotTimer = 160;
                    return;
                }

                // Keeps ScreenScale between 0.5 and 1.2 on calls that get this far.
                if (ScreenScale > 1.2f)
                {
                    ScreenScale = 1.2f;
                }

                if (ScreenScale < 0.5f)
                {
                    ScreenScale = 0.5f;
                }



                // Pressing A sets full volume, records which pad pressed it, plays the logo music
                // once without repeating and switches to status 666 with HighTechLogoState 1.
                if (GamePad.GetState(i).Buttons.A == ButtonState.Pressed)
                {
                    MediaPlayer.Volume = 1.0f;
                    CurrentGamePad = i;
                    GameStatus = 666;

                    MediaPlayer.Play(LogoMusic);
                    MediaPlayer.IsRepeating = false;
                    HighTechLogoState = 1;
                    return;
                }
            }

        }

        /// <summary>
        /// Starts the song only when the stored media state is Stopped, so an already playing track
        /// is not restarted. The song is then set to repeat.
        /// </summary>
        public void PlayTrack(Song song)
        {
            if (CurrentMediaState == MediaState.Stopped)
            {
                MediaPlayer.Play(song);
                MediaPlayer.IsRepeating = true;
            }
        }

        /// <summary>
        /// Restarts the level track only on a Playing-to-Stopped change of the stored states. This
        /// happens in status 3 while Brain.EnemyState is below 1, and in status 4 while Boss2Status
        /// is 0.
        /// </summary>
        public void ControlLevelMusic()
        {
            if (GameStatus == 3 && Brain.EnemyState < 1)
            {
                if (CurrentMediaState == MediaState.Stopped && PreviousMediaState == MediaState.Playing)
                {
                    PlayTrack(Level1Music);
                }
            }

            if (GameStatus == 4 && Boss2Status == 0)
            {
                if (CurrentMediaState == MediaState.Stopped && PreviousMediaState == MediaState.Playing)
                {
                    PlayTrack(Level2Music);
                }
            }
        }

        public void DrawHUD()
        {
            // Weapon 0 selects the gun panel and any value of 1 or more selects the uzi panel.
            // Weapon 2 then overrides to the shotgun, so 1 and 3 and above all show the uzi panel.
            if (Callanix.CurrentWeapon == 0)
            {
                HUDTexture = HUDGunTexture;
            }

            if (Callanix.CurrentWeapon >= 1)
            {
                HUDTexture = HUDUziTexture;
            }

            if (Callanix.CurrentWeapon == 2)
            {
                HUDTexture = HUDShotgunTexture;
            }

            // The panel is drawn at 1.2x scale with alpha 200, so the scene shows through
            // slightly.
            spriteBatch.Draw(HUDTexture, new Vector2(128, 70), null, new Color(255, 255, 255, 200), 0f, new Vector2(0, 0), 1.2f, SpriteEffects.None, 0);

            // The gun panel shows lives and grenades only. The other panels also show
            // Callanix.Ammo, and their text positions differ slightly.
            if (HUDTexture == HUDGunTexture)
            {
                spriteBatch.DrawString(Font1, "" + LivesLeft, new Vector2(196, 74), Color.White);
                spriteBatch.DrawString(Font1, "" + Callanix.GrenadeAmmo, new Vector2(206, 126), Color.White);

                // Shadow
                spriteBatch.DrawString(Font1, "" + LivesLeft, new Vector2(194, 73), Color.Black);
                spriteBatch.DrawString(Font1, "" + Callanix.GrenadeAmmo, new Vector2(204, 125), Color.Black);
            }
            else
            {
                spriteBatch.DrawString(Font1, "" + LivesLeft, new Vector2(194, 74), Color.White);
                spriteBatch.DrawString(Font1, "" + Callanix.Ammo, new Vector2(204, 94), Color.White);
                spriteBatch.DrawString(Font1, "" + Callanix.GrenadeAmmo, new Vector2(209, 125), Color.White);

                // Shadow
                spriteBatch.DrawString(Font1, "" + LivesLeft, new Vector2(193, 73), Color.Black);
                spriteBatch.DrawString(Font1, "" + Callanix.Ammo, new Vector2(203, 95), Color.Black);
                spriteBatch.DrawString(Font1, "" + Callanix.GrenadeAmmo, new Vector2(208, 125), Color.Black);
            }


        }
        public void DrawScreenFader()
        {
            // A black sprite scaled 2x and tinted with ScreenFadeAlpha. At 0 it is invisible; at
            // 255 it hides everything drawn before it.
            spriteBatch.Draw(BlackTexture, Vector2.Zero, null, new Color(255, 255, 255, (int)ScreenFadeAlpha), 0, Vector2.Zero, new Vector2(2, 2), SpriteEffects.None, 0.5f);
        }

        public void ScreenFadeOut(GameTime gameTime, int speed)
        {
            // Adds speed while below 249 and otherwise pins to 255. With speed 5, 245 becomes 250
            // and the next call sets 255.
            if (ScreenFadeAlpha < 249)
            {
                ScreenFadeAlpha += (byte)speed;
            }
            else
            {
                ScreenFadeAlpha = 255;
            }
        }

        public void ScreenFadeIn(GameTime gameTime, int speed)
        {
            // Subtracts speed while above 10 and otherwise pins to 0. With speed 5, 15 becomes 10
            // and the next call sets 0.
            if (ScreenFadeAlpha > 10)
            {
                ScreenFadeAlpha -= (byte)speed;
            }
            else
            {
                ScreenFadeAlpha = 0;
            }
        }

        public void MakeJimFall() // This lets him fall/slide down a vertical surface
        {
            // Moves Callanix down 5 pixels per call and never past StartingY. For example, with
            // StartingY 500, Y 497 becomes 502 and is clamped to 500.
            if (Callanix.Position.Y < Callanix.StartingY)
            {
                Callanix.Position.Y += 5f;

                if (Callanix.Position.Y > Callanix.StartingY)
                {
                    Callanix.Position.Y = Callanix.StartingY;
                }
            }
        }
        /// <summary>
        /// Runs only in status 3. It keeps Callanix inside 41–1239 and, when he passes the middle
        /// of the screen, scrolls the level left instead of letting him go further right.
        /// </summary>
        public void ScrollTheLevel()
        {
            if (GameStatus == 3)
            {
                if (Callanix.Position.X <= 40f) // Basic scroll limiter
                {
                    Callanix.Position.X = 41;
                }

                if (Callanix.Position.X >= 1240f) // Basic scroll limiter
                {
                    Callanix.Position.X = 1239;
                }

                if (!ScrollLock) // If the level is unlocked
                {
                    // Scrolling needs the level unlocked, Callanix at or right of 641 and
                    // GroundJPos.X above 1. Once that last ground piece reaches the left edge, no
                    // new scroll speed is set here.
                    if (Callanix.Position.X >= 641f) // Callanix beyond mid horizontal
                    {
                        if (Level1.GroundJPos.X > 1)
                        {
                            // Callanix is pushed back by the same 2.5 pixels the ground moves, so
                            // he stays near the middle while the world moves.
                            MainScroll = -2.5f;

                            if (Callanix.Position.X > 640f)
                            {
                                Callanix.Position.X += MainScroll;
                            }
                        }
                    }
                }


                // Each layer gets its own speed so nearer layers move faster. With MainScroll
                // -2.5: distant -1, far -1.5, close -2, ground -2.5, fence -3.2.
                if (MainScroll != 0) // If scrolling Callanix left or right on the X axis
                {
                    ForeScroll = MainScroll + -0.7f;
                    DistantScroll = -1;
                    MidFarScroll = -1.5f;
                    MidCloseScroll = -2;
                }

                // Collective Scroll for each level of the parallax map
                Level1.GroundAPos.X += MainScroll;
                Level1.GroundBPos.X += MainScroll;
                Level1.GroundCPos.X += MainScroll;
                Level1.GroundDPos.X += MainScroll;
                Level1.GroundEPos.X += MainScroll;
                Level1.GroundFPos.X += MainScroll;
                Level1.GroundGPos.X += MainScroll;
                Level1.GroundHPos.X += MainScroll;
                Level1.GroundIPos.X += MainScroll;
                Level1.GroundJPos.X += MainScroll;

                Level1.CloseAPos.X += MidCloseScroll;
                Level1.CloseBPos.X += MidCloseScroll;
                Level1.CloseCPos.X += MidCloseScroll;
                Level1.CloseDPos.X += MidCloseScroll;
                Level1.CloseEPos.X += MidCloseScroll;
                Level1.CloseFPos.X += MidCloseScroll;
                Level1.CloseGPos.X += MidCloseScroll;
                Level1.CloseHPos.X += MidCloseScroll;
                Level1.CloseIPos.X += MidCloseScroll;
                Level1.CloseJPos.X += MidCloseScroll;

                Level1.ForeGrassAPos.X += MidFarScroll;
                Level1.ForeGrassBPos.X += MidFarScroll;
                Level1.ForeGrassCPos.X += MidFarScroll;
                Level1.ForeGrassDPos.X += MidFarScroll;
                Level1.ForeGrassEPos.X += MidFarScroll;
                Level1.ForeGrassFPos.X += MidFarScroll;
                Level1.ForeGrassGPos.X += MidFarScroll;
                Level1.ForeGrassHPos.X += MidFarScroll;
                Level1.ForeGrassIPos.X += MidFarScroll;
                Level1.ForeGrassJPos.X += MidFarScroll;

                Level1.ForeFenceAPos.X += ForeScroll;
                Level1.ForeFenceBPos.X += ForeScroll;
                Level1.ForeFenceCPos.X += ForeScroll;
                Level1.ForeFenceDPos.X += ForeScroll;

                // Mist adds an extra -0.1, so it keeps drifting left even when MainScroll is 0.
                Level1.ForeMistAPos.X += (-0.1f + MainScroll);
                Level1.ForeMistBPos.X += (-0.1f + MainScroll);
                Level1.ForeMistCPos.X += (-0.1f + MainScroll);

                Level1.DistantAPos.X += DistantScroll;
                Level1.DistantBPos.X += DistantScroll;
                Level1.DistantCPos.X += DistantScroll;
                Level1.DistantDPos.X += DistantScroll;
            }
        }


        public void DrawLogo(GameTime gameTime)
        {

        }
    }
}
