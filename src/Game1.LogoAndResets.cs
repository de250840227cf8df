/*
 * Runs a logo intro, a per-frame fire update for the player and every enemy list, a pulsing
 * countdown graphic, and the resets that clear object lists between levels. DrawHighTechLogo and
 * DrawGo draw into a spriteBatch that the caller has already begun and will end. DrawHighTechLogo
 * advances through numbered steps held in HighTechLogoState and, at the end, hands control to the
 * title screen by changing GameStatus and LogoStatus. BurnAndDismember ticks fire timers that
 * other code sets, and spawns debris through GenerateDebrisParticleEffect. The reset methods only
 * clear Alive flags, so every list keeps its entries for later reuse.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace Callanix
{
    /// <summary>
    /// This is the main type for your game.
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Draws one frame of the logo intro and advances its animation. The steps are separate if
        /// blocks rather than else-if, so when a step changes HighTechLogoState, the next step also
        /// runs in the same call. All motion is counted per call, not per elapsed time, so the
        /// intro's length depends on the frame rate.
        /// </summary>
        public void DrawHighTechLogo(GameTime gameTime)
        {
            // Step 1 runs for a single call and sets every logo value to its starting point before
            // the animation begins.
            if (HighTechLogoState == 1)
            {
                // Full-screen black backdrop. The texture is drawn at twice its size from the
                // origin.
                spriteBatch.Draw(BlackTexture, new Vector2(0, 0), null, Color.White, 0, new Vector2(0, 0), new Vector2(2.0f, 2.0f), SpriteEffects.None, 0.5f);
            
                // Each logo is drawn later with origin (640,360), so its centre lands on this
                // point and any change of scale grows or shrinks it around that centre.
                LogoVilePos = new Vector2(640,360);
                LogoIntentPos = new Vector2(640, 360);
                LogoRedCloudPos = new Vector2(0, 0);
                LogoAGamePos = new Vector2(640, 360);
                // The three logos start fully transparent and fade in later. The cloud layer
                // starts opaque.
                LogoVileColor = new Color(255, 255, 255, 0);
                LogoIntentColor = new Color(255, 255, 255, 0);
                LogoRedcloudColor = new Color(255, 255, 255, 255);
                LogoAGameColor = new Color(255, 255, 255, 0);
                LogoAGameScale = 1;
                LogoIntentScale = 1;
                LogoVileScale = 1;

                // Switching to step 2 here lets step 2 draw in this same call, so there is no
                // frame with only the black backdrop.
                HighTechLogoState = 2;
            }
            if (HighTechLogoState == 2)
            {
                // The cloud layer slides left by half a pixel on each call.
                LogoRedCloudPos += new Vector2(-0.5f, 0);
                spriteBatch.Draw(BlackTexture, new Vector2(0, 0), null, Color.White, 0, new Vector2(0, 0), new Vector2(2.0f, 2.0f), SpriteEffects.None, 0.5f);
                spriteBatch.Draw(LogoVile, LogoVilePos, null, LogoVileColor, 0, new Vector2(640, 360), LogoVileScale, SpriteEffects.None, 0.5f);
                spriteBatch.Draw(LogoIntent, LogoIntentPos, null, LogoIntentColor, 0, new Vector2(640, 360), LogoIntentScale, SpriteEffects.None, 0.5f);

                // Ending the batch flushes the alpha-blended sprites drawn so far. This relies on
                // the caller having already called Begin.
                spriteBatch.End();
                spriteBatch.Begin(SpriteBlendMode.Additive);
                // With source factor Zero and destination factor SourceColor, the blend result is
                // the existing pixel multiplied by the cloud's colour, so the cloud tints what is
                // already on screen instead of covering it.
                GraphicsDevice.RenderState.SourceBlend = Blend.Zero;
                GraphicsDevice.RenderState.DestinationBlend = Blend.SourceColor; 
                spriteBatch.Draw(LogoRedCloud, LogoRedCloudPos, Color.White);
                // A second copy sits one width of 1280 to the right. It fills the space the first
                // copy leaves as it slides left.
                spriteBatch.Draw(LogoRedCloud, new Vector2(LogoRedCloudPos.X + 1280, LogoRedCloudPos.Y), Color.White);


               spriteBatch.End();
               // The batch is reopened in alpha-blend mode and left open, so the caller's End call
               // closes it.
               spriteBatch.Begin(SpriteBlendMode.AlphaBlend);
               spriteBatch.Draw(LogoAGame, LogoAGamePos, null, LogoAGameColor, 0, new Vector2(640, 360), LogoAGameScale, SpriteEffects.None, 0.5f);
                
                // LogoVile fades in by one alpha step per call and stops at 250.
                if (LogoVileColor.A < 250)
                {
                    LogoVileColor.A += 1;

                }
                // LogoIntent starts fading in and growing only after LogoVile's alpha has reached
                // 100, which is about 100 calls into this step.
                if (LogoVileColor.A >= 100)
                {

                    if (LogoIntentColor.A < 250)
                    {
                        LogoIntentColor.A += 1;
                    }
                    if (LogoIntentScale < 1.2)
                    {
                        LogoIntentScale += 0.001f;
                    }
                }
                // Growing from 1.0 to 1.2 in steps of 0.001 takes about 200 calls, and this scale
                // alone ends the step. By then LogoVile's alpha is near 200, and LogoIntent has
                // had about 100 calls of fade and growth, so its alpha is near 100 and its scale
                // near 1.1.
                if (LogoVileScale < 1.2)
                {
                    LogoVileScale += 0.001f;
                }
                else
                {
                    HighTechLogoState = 3;
                }
            }
            // Step 3 draws the same layers. LogoVile settles back toward 1.1 while LogoIntent
            // keeps fading in and growing.
            if (HighTechLogoState == 3)
            {
                LogoRedCloudPos += new Vector2(-0.5f, 0);
                spriteBatch.Draw(BlackTexture, new Vector2(0, 0), null, Color.White, 0, new Vector2(0, 0), new Vector2(2.0f, 2.0f), SpriteEffects.None, 0.5f);
                spriteBatch.Draw(LogoVile, LogoVilePos, null, LogoVileColor, 0, new Vector2(640, 360), LogoVileScale, SpriteEffects.None, 0.5f);
                spriteBatch.Draw(LogoIntent, LogoIntentPos, null, LogoIntentColor, 0, new Vector2(640, 360), LogoIntentScale, SpriteEffects.None, 0.5f);

                spriteBatch.End();
                spriteBatch.Begin(SpriteBlendMode.Additive);
                GraphicsDevice.RenderState.SourceBlend = Blend.Zero;
                GraphicsDevice.RenderState.DestinationBlend = Blend.SourceColor;
                spriteBatch.Draw(LogoRedCloud, LogoRedCloudPos, Color.White);
                spriteBatch.Draw(LogoRedCloud, new Vector2(LogoRedCloudPos.X + 1280, LogoRedCloudPos.Y), Color.White);


                spriteBatch.End();
            spriteBatch.Begin(SpriteBlendMode.AlphaBlend);
            spriteBatch.Draw(LogoAGame, LogoAGamePos, null, LogoAGameColor, 0, new Vector2(640, 360), LogoAGameScale, SpriteEffects.None, 0.5f);
            
            // This shrinks LogoVile by 0.001 per call and stops once it is no longer above 1.1.
            // LogoVile's alpha is not touched in this step, so it stays where step 2 left it.
            if (LogoVileScale > 1.1f)
            {
                LogoVileScale -= 0.001f;
            }
            if (LogoIntentColor.A < 250)
            {
                LogoIntentColor.A += 1;
            }
            // LogoIntent reaching a scale of 1.2 ends this step, roughly 100 calls after it began.
            if (LogoIntentScale < 1.2f)
            {
                LogoIntentScale += 0.001f;
            }
            else
            { 
                HighTechLogoState = 4;
            }
            }
            // Step 4 shrinks both word logos back to about 1.1 while LogoAGame fades in over the
            // same layers.
            if (HighTechLogoState == 4)
            {
                LogoRedCloudPos += new Vector2(-0.5f, 0);
                spriteBatch.Draw(BlackTexture, new Vector2(0, 0), null, Color.White, 0, new Vector2(0, 0), new Vector2(2.0f, 2.0f), SpriteEffects.None, 0.5f);
                spriteBatch.Draw(LogoVile, LogoVilePos, null, LogoVileColor, 0, new Vector2(640, 360), LogoVileScale, SpriteEffects.None, 0.5f);
                spriteBatch.Draw(LogoIntent, LogoIntentPos, null, LogoIntentColor, 0, new Vector2(640, 360), LogoIntentScale, SpriteEffects.None, 0.5f);

                spriteBatch.End();
                spriteBatch.Begin(SpriteBlendMode.Additive);
                GraphicsDevice.RenderState.SourceBlend = Blend.Zero;
                GraphicsDevice.RenderState.DestinationBlend = Blend.SourceColor;
                spriteBatch.Draw(LogoRedCloud, LogoRedCloudPos, Color.White);
                spriteBatch.Draw(LogoRedCloud, new Vector2(LogoRedCloudPos.X + 1280, LogoRedCloudPos.Y), Color.White);


                spriteBatch.End();
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend);
                spriteBatch.Draw(LogoAGame, LogoAGamePos, null, LogoAGameColor, 0, new Vector2(640, 360), LogoAGameScale, SpriteEffects.None, 0.5f);
                if (LogoVileScale > 1.1f)
                {
                    LogoVileScale -= 0.001f;
                }
                if (LogoIntentScale > 1.1f)
                {
                    LogoIntentScale -= 0.001f;
                }

                // LogoAGame starts at alpha 0, so reaching 250 one step at a time takes about 250
                // calls. That count decides when step 5 begins.
                if (LogoAGameColor.A < 250)
                {
                    LogoAGameColor.A += 1;
                }
                else
                {
                    HighTechLogoState = 5;
                }
            }
            // Step 5 fades all three logos out together.
            if (HighTechLogoState == 5)
            {
                LogoRedCloudPos += new Vector2(-0.5f, 0);
                spriteBatch.Draw(BlackTexture, new Vector2(0, 0), null, Color.White, 0, new Vector2(0, 0), new Vector2(2.0f, 2.0f), SpriteEffects.None, 0.5f);
                spriteBatch.Draw(LogoVile, LogoVilePos, null, LogoVileColor, 0, new Vector2(640, 360), LogoVileScale, SpriteEffects.None, 0.5f);
                spriteBatch.Draw(LogoIntent, LogoIntentPos, null, LogoIntentColor, 0, new Vector2(640, 360), LogoIntentScale, SpriteEffects.None, 0.5f);

                spriteBatch.End();
                spriteBatch.Begin(SpriteBlendMode.Additive);
                GraphicsDevice.RenderState.SourceBlend = Blend.Zero;
                GraphicsDevice.RenderState.DestinationBlend = Blend.SourceColor;
                spriteBatch.Draw(LogoRedCloud, LogoRedCloudPos, Color.White);
                spriteBatch.Draw(LogoRedCloud, new Vector2(LogoRedCloudPos.X + 1280, LogoRedCloudPos.Y), Color.White);


                spriteBatch.End();
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend);
                spriteBatch.Draw(LogoAGame, LogoAGamePos, null, LogoAGameColor, 0, new Vector2(640, 360), LogoAGameScale, SpriteEffects.None, 0.5f);
               

                // All three alphas drop by one per call, but only LogoAGame's alpha is checked
                // here. The loop stops when any of them falls below 6, so none of them falls
                // further than that.
                if (LogoAGameColor.A > 5)
                {
                    LogoVileColor.A -= 1;
                    LogoAGameColor.A -= 1;
                    LogoIntentColor.A -= 1;
                }

                // LogoVile and LogoIntent begin this step lower than LogoAGame's 250, so one of
                // them normally falls below 6 first. With LogoVile near 200, that takes about 195
                // calls.
                if(LogoVileColor.A < 6 || LogoIntentColor.A < 6 || LogoAGameColor.A < 6)
                {
                    // Hands off to the title screen. The title song starts looping at
                    // Callanix.MusVol, the menu returns to its first state, and both title colours
                    // are made transparent so that the title can fade in.
                    GameStatus = 1;
                    MediaPlayer.Play(TitleSong);
                    MediaPlayer.IsRepeating = true;
                    MediaPlayer.Volume = Callanix.MusVol;

                    LogoStatus = 3;
                    Callanix.NewMenuState = 1;
                    Callanix.TitleColor1 = Color.TransparentWhite;
                    Callanix.TitleColor2 = Color.TransparentWhite;
                }
            }
        }

        /// <summary>
        /// Advances every active fire by one frame. It spends each burning object's fire time,
        /// emits debris on a short interval, and, for enemies, turns repeated emissions into health
        /// loss. All timers count down in milliseconds of elapsed game time. Objects that are not
        /// alive are skipped, so their fire state stays frozen as it is.
        /// </summary>
        public void BurnAndDismember(GameTime gameTime)
        {
            if (Callanix.OnFire == true)
            {
                // Two timers run in parallel. FireLifeTimer is how long the burn lasts, and
                // FireGenerationTimer is the gap between debris emissions.
                Callanix.FireLifeTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                Callanix.FireGenerationTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                if (Callanix.FireGenerationTimer < 0)
                {
                    // The player emits debris 50 pixels below its position. This loop takes no
                    // health from the player.
                    GenerateDebrisParticleEffect(new Vector2(Callanix.Position.X, Callanix.Position.Y + 50), 100);
                    // The timer is reset to 30 rather than having the overshoot carried over, so
                    // emissions land on whole frames. At about 16.7 ms per frame, 30 becomes 13.3
                    // and then -3.4, so debris appears every second frame.
                    Callanix.FireGenerationTimer = 30;
                }
                // The fire ends once its life timer goes negative. Emissions and damage continue
                // on every call until then.
                if (Callanix.FireLifeTimer < 0)
                {
                    Callanix.OnFire = false;
                }
            }
            foreach (GameObject Zombie in Zombies)
            {
                if (Zombie.Alive)
                {
                    if (Zombie.OnFire == true)
                    {
                        Zombie.FireLifeTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        Zombie.FireGenerationTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        if (Zombie.FireGenerationTimer < 0)
                        {
                            Zombie.FireGenerationTimer = 30;
                            // Below EnemyState 5, a zombie emits near its middle and builds up
                            // fire damage. From state 5 on, it only emits debris lower down and
                            // takes no health loss.
                            if (Zombie.EnemyState < 5)
                            {
                                GenerateDebrisParticleEffect(new Vector2(Zombie.Position.X + RandomBetween(-10, 10), Zombie.Position.Y + RandomBetween(40, 50)), 100);
                                // Every 33rd emission costs the zombie 20 health, because the
                                // counter must pass 32. At one emission about every 33 ms, this
                                // comes to roughly one hit per 1.1 seconds of burning.
                                Zombie.FireDamageRackUp += 1;
                                if (Zombie.FireDamageRackUp > 32)
                                {
                                    Zombie.Health -= 20;
                                    // The tint is set to red at each hit, and the darkening step
                                    // below then dims it.
                                    Zombie.ColorTint = Color.Red;
                                    Zombie.FireDamageRackUp = 0;
                                }
                            }
                            else
                            {
                                GenerateDebrisParticleEffect(new Vector2(Zombie.Position.X + RandomBetween(-10, 10), Zombie.Position.Y + RandomBetween(75, 80)), 100);
                            }


                            // The tint dims by 5 on each channel at every emission while red stays
                            // above 20. From full red, 47 emissions bring red down to 20.
                            if (Zombie.ColorTint.R > 20)
                            {
                                Zombie.ColorTint.R -= 5;
                                Zombie.ColorTint.G -= 5;
                                Zombie.ColorTint.B -= 5;
                            }
                        }
                        // Extinguishing is checked after the emission step, so the last frame of a
                        // fire can still emit debris and add damage.
                        if (Zombie.FireLifeTimer < 0)
                        {
                            Zombie.OnFire = false;
                        }
                    }
                }
            }

            foreach (GameObject Fodder in Fodders)
            {
                if (Fodder.Alive)
                {
                    if (Fodder.OnFire == true)
                    {
                        Fodder.FireLifeTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        Fodder.FireGenerationTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        if (Fodder.FireGenerationTimer < 0)
                        {
                            Fodder.FireGenerationTimer = 30;
                            // Fodder use a threshold of 10 instead of 5. At EnemyState 10 and
                            // above, they only emit debris, lower down, and take no damage.
                            if (Fodder.EnemyState < 10)
                            {
                                GenerateDebrisParticleEffect(new Vector2(Fodder.Position.X + RandomBetween(-5, 5), Fodder.Position.Y + RandomBetween(-10, 10)), 100);
                                Fodder.FireDamageRackUp += 1;
                                if (Fodder.FireDamageRackUp > 32)
                                {
                                    // Fodder lose 1 health per 33 emissions, compared with 20 for
                                    // a zombie.
                                    Fodder.Health -= 1;
                                    Fodder.ColorTint = Color.Red;
                                    Fodder.FireDamageRackUp = 0;
                                }
                            }
                            else
                            {
                                GenerateDebrisParticleEffect(new Vector2(Fodder.Position.X + RandomBetween(-10, 10), Fodder.Position.Y + RandomBetween(15, 25)), 100);

                            }

                             

                            if (Fodder.ColorTint.R > 20)
                            {
                                Fodder.ColorTint.R -= 5;
                                Fodder.ColorTint.G -= 5;
                                Fodder.ColorTint.B -= 5;
                            }
                        }
                        if (Fodder.FireLifeTimer < 0)
                        {
                            Fodder.OnFire = false;
                        }
                    }
                }
            }
            // Tanks have no EnemyState branch. Every emission counts toward damage, and it is
            // scattered wider than for the smaller enemies.
            foreach (GameObject Tank in SoldierTanks)
            {
                if (Tank.Alive)
                {
                    if (Tank.OnFire == true)
                    {
                        Tank.FireLifeTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        Tank.FireGenerationTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        if (Tank.FireGenerationTimer < 0)
                        {
                            Tank.FireGenerationTimer = 30;
                            GenerateDebrisParticleEffect(new Vector2(Tank.Position.X + RandomBetween(-15, 15), Tank.Position.Y + RandomBetween(15, 35)), 100);
                            Tank.FireDamageRackUp += 1;
                            if (Tank.FireDamageRackUp > 32)
                            {
                                Tank.Health -= 1;
                                Tank.ColorTint = Color.Red;
                                Tank.FireDamageRackUp = 0;
                            }

                            if (Tank.ColorTint.R > 20)
                            {
                                Tank.ColorTint.R -= 5;
                                Tank.ColorTint.G -= 5;
                                Tank.ColorTint.B -= 5;
                            }
                        }



                        if (Tank.FireLifeTimer < 0)
                        {
                            Tank.OnFire = false;
                        }
                    }
                }
            }

            // BatBody, Soldier2, CloudGal and SkullGal entries follow the same rule as tanks, with
            // a small scatter around their position and 1 health lost per 33 emissions.
            foreach (GameObject BatBody in BatBodies)
            {
                if (BatBody.Alive)
                {
                    if (BatBody.OnFire == true)
                    {
                        BatBody.FireLifeTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        BatBody.FireGenerationTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        if (BatBody.FireGenerationTimer < 0)
                        {
                            BatBody.FireGenerationTimer = 30;
                            GenerateDebrisParticleEffect(new Vector2(BatBody.Position.X + RandomBetween(-5, 5), BatBody.Position.Y + RandomBetween(-3, 3)), 100);
                            BatBody.FireDamageRackUp += 1;
                            if (BatBody.FireDamageRackUp > 32)
                            {
                                BatBody.Health -= 1;
                                BatBody.ColorTint = Color.Red;
                                BatBody.FireDamageRackUp = 0;
                            }

                            if (BatBody.ColorTint.R > 20)
                            {
                                BatBody.ColorTint.R -= 5;
                                BatBody.ColorTint.G -= 5;
                                BatBody.ColorTint.B -= 5;
                            }
                        }


                        if (BatBody.FireLifeTimer < 0)
                        {
                            BatBody.OnFire = false;
                        }
                    }
                }
            }
            foreach (GameObject Soldier2 in Soldier2s)
            {
                if (Soldier2.Alive)
                {
                    if (Soldier2.OnFire == true)
                    {
                        Soldier2.FireLifeTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        Soldier2.FireGenerationTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        if (Soldier2.FireGenerationTimer < 0)
                        {
                            Soldier2.FireGenerationTimer = 30;
                            GenerateDebrisParticleEffect(new Vector2(Soldier2.Position.X + RandomBetween(-5, 5), Soldier2.Position.Y + RandomBetween(-3, 3)), 100);
                            Soldier2.FireDamageRackUp += 1;
                            if (Soldier2.FireDamageRackUp > 32)
                            {
                                Soldier2.Health -= 1;
                                Soldier2.ColorTint = Color.Red;
                                Soldier2.FireDamageRackUp = 0;
                            }

                            if (Soldier2.ColorTint.R > 20)
                            {
                                Soldier2.ColorTint.R -= 5;
                                Soldier2.ColorTint.G -= 5;
                                Soldier2.ColorTint.B -= 5;
                            }
                        }


                        if (Soldier2.FireLifeTimer < 0)
                        {
                            Soldier2.OnFire = false;
                        }
                    }
                }
            }
            foreach (GameObject CloudGal in CloudGals)
            {
                if (CloudGal.Alive)
                {
                    if (CloudGal.OnFire == true)
                    {
                        CloudGal.FireLifeTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        CloudGal.FireGenerationTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        if (CloudGal.FireGenerationTimer < 0)
                        {
                            CloudGal.FireGenerationTimer = 30;
                            GenerateDebrisParticleEffect(new Vector2(CloudGal.Position.X + RandomBetween(-5, 5), CloudGal.Position.Y + RandomBetween(-3, 3)), 100);
                            CloudGal.FireDamageRackUp += 1;
                            if (CloudGal.FireDamageRackUp > 32)
                            {
                                CloudGal.Health -= 1;
                                CloudGal.ColorTint = Color.Red;
                                CloudGal.FireDamageRackUp = 0;
                            }

                            if (CloudGal.ColorTint.R > 20)
                            {
                                CloudGal.ColorTint.R -= 5;
                                CloudGal.ColorTint.G -= 5;
                                CloudGal.ColorTint.B -= 5;
                            }
                        }


                        if (CloudGal.FireLifeTimer < 0)
                        {
                            CloudGal.OnFire = false;
                        }
                    }
                }
            }
            // The OnFire and Alive checks are nested in the opposite order here. The outcome is
            // the same, since both must hold before any timer moves.
            foreach (GameObject SkullGal in SkullGals)
            {
                if (SkullGal.OnFire == true)
                {
                    if (SkullGal.Alive)
                    {
                        SkullGal.FireLifeTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        SkullGal.FireGenerationTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        if (SkullGal.FireGenerationTimer < 0)
                        {
                            SkullGal.FireGenerationTimer = 30;
                            GenerateDebrisParticleEffect(new Vector2(SkullGal.Position.X + RandomBetween(-5, 5), SkullGal.Position.Y + RandomBetween(-3, 3)), 100);
                            SkullGal.FireDamageRackUp += 1;
                            if (SkullGal.FireDamageRackUp > 32)
                            {
                                SkullGal.Health -= 1;
                                SkullGal.ColorTint = Color.Red;
                                SkullGal.FireDamageRackUp = 0;
                            }

                            if (SkullGal.ColorTint.R > 20)
                            {
                                SkullGal.ColorTint.R -= 5;
                                SkullGal.ColorTint.G -= 5;
                                SkullGal.ColorTint.B -= 5;
                            }
                        }


                        if (SkullGal.FireLifeTimer < 0)
                        {
                            SkullGal.OnFire = false;
                        }
                    }
                }
            }
        }
       

        /// <summary>
        /// Draws the countdown graphic while GoCount is above zero. Each time GoTimer runs out, the
        /// graphic flashes back to full opacity, GoSE plays and GoCount drops by one. Between
        /// flashes, the graphic fades. The caller sets GoCount, GoTimer and GoColorTint before the
        /// first call, and it must be called inside an open spriteBatch.
        /// </summary>
        public void DrawGo(GameTime gameTime)
        {
            if (GoCount > 0)
            {
                // The graphic is drawn before the count changes. On the call where GoCount reaches
                // zero, the last flash is still drawn, and nothing is drawn after that call.
                spriteBatch.Draw(GoTexture, new Vector2(1000, 150), GoColorTint);
                GoTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                if (GoTimer < 0)
                {
                    GoColorTint.A = 255;
                    GoCount--;
                    GoSE.Play();
                    // Flashes are spaced 1000 ms apart, so a GoCount of 3 gives three sounds about
                    // one second apart.
                    GoTimer = 1000;
                }
                // The alpha falls by 5 per call and stops at 10. From 255 that takes 49 calls, so
                // the graphic stays faintly visible until the next flash.
                if (GoColorTint.A > 10)
                {
                    GoColorTint.A -= 5;
                }
            }
        }

        /// <summary>
        /// Each of the four level objects restores its own positions. This method only makes sure
        /// all four are reset together.
        /// </summary>
        public void ResetLevelPositions()
        {
            Level1.ResetLevelPositions();
            Level2.ResetLevelPositions();
            Level3.ResetLevelPositions();
            Level4.ResetLevelPositions();
        }


        /// <summary>
        /// Clears every hostile projectile and effect by marking it dead. The lists keep their
        /// entries, so code that looks for a dead entry to reuse will find them all free again.
        /// </summary>
        public void ResetAllEnemyProjectiles()
        {
            foreach (GameObject BadMGBullet in BadMGBullets)
            {
                BadMGBullet.Alive = false;
            }
            foreach (GameObject BatFireBall in BatFireBalls)
            {
                BatFireBall.Alive = false;
            }
            // Particles are cleared here as well, so debris from fires and explosions also
            // disappears on reset.
            foreach (GameObject Particle in Particles)
            {
                Particle.Alive = false;
            }
            foreach (GameObject Missile in Missiles)
            {
                Missile.Alive = false;
            }
            foreach (GameObject Pew in Pews)
            {
                Pew.Alive = false;
            }
            foreach (GameObject SoldierPew in SoldierPews)
            {
                SoldierPew.Alive = false;
            }
            foreach (GameObject SkullBall in SkullBalls)
            {
                SkullBall.Alive = false;
            }
            foreach (GameObject BrainHole in BrainHoles)
            {
                BrainHole.Alive = false;
            }
            foreach (GameObject Vomit in Vomits)
            {
                Vomit.Alive = false;
            }

        }
        /// <summary>
        /// Clears the level's non-enemy objects, such as pickups, portals and effects, along with
        /// the player's own bullets. As with the enemy projectiles, only the Alive flags change, so
        /// the lists keep their size.
        /// </summary>
        public void ResetAllNeutralObjects()
        {
            foreach (GameObject BailShort1 in BailShort1s)
            {
                BailShort1.Alive = false;
            }
            foreach (GameObject BailShort2 in BailShort2s)
            {
                BailShort2.Alive = false;
            }
            foreach (GameObject BailShort3 in BailShort3s)
            {
                BailShort3.Alive = false;
            }
            foreach (GameObject BailLong1 in BailLong1s)
            {
                BailLong1.Alive = false;
            }
            foreach (GameObject BailLong2 in BailLong2s)
            {
                BailLong2.Alive = false;
            }
            foreach (GameObject BoomStick in BoomSticks)
            {
                BoomStick.Alive = false;
            }
            foreach (GameObject GrossBlood in GrossBloods)
            {
                GrossBlood.Alive = false;
            }
            foreach (GameObject Portal in Portals)
            {
                Portal.Alive = false;
            }
            foreach (GameObject PowerUp in PowerUps)
            {
                PowerUp.Alive = false;
            }
            foreach (GameObject BoomLighting in BoomLightings)
            {
                BoomLighting.Alive = false;
            }
            foreach (GameObject BoomSplode in BoomSplodes)
            {
                BoomSplode.Alive = false;
            }
            foreach (GameObject SmokeTrail1 in SmokeTrail1s)
            {
                SmokeTrail1.Alive = false;
            }
            // The three bullet lists check Alive before clearing it. The result is the same as
            // clearing every entry unconditionally, as the loops above do.
            foreach (GameObject Bullet in Bullets)
            {
                if (Bullet.Alive)
                {
                    Bullet.Alive = false;
                }
            }
            foreach (GameObject MGBullet in MGBullets)
            {
                if (MGBullet.Alive)
                {
                    MGBullet.Alive = false;
                }
            }
            foreach (GameObject S in SBullets)
            {
                if (S.Alive)
                {
                    S.Alive = false;
                }
            }
        }
    }

}
