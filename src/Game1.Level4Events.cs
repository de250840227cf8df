/*
 * Scripts the level 4 encounter flow and draws its intro banner, ending fade and light glows.
 * HandleLevel4EventStatus moves Level1EventTracker forward as Callanix passes each ground section,
 * and each step sets an odd Level4BeginEvent value. An odd value either spawns a group once and
 * moves on to the next even, idle value, or (for 3 and 11) runs a timed wave driven by
 * Level1EnemyTimer and Level1EnemyCounter. Once the last section is passed, Level4BossEvent takes
 * over for the boss entrance. DrawLevel4Intro ends the intro stage that HandleLevel4EventStatus
 * holds in reset, and it reuses the same timer and counter fields for the ending fade.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Callanix
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        public void HandleLevel4EventStatus(GameTime gameTime)
        {
            // Set when any live wraith, ogre, blob, skeleton or mortar still has an EnemyState
            // below its threshold (6 for ogres, 8 for the rest). Wave steps that test CheckEnemies
            // == false wait until none are left. Zombies, fodder and cloud gals are not counted.
            bool CheckEnemies = false;
            foreach (GameObject Wraith in NewWraiths)
            {
                if (Wraith.Alive == true && Wraith.EnemyState < 8)
                {
                    CheckEnemies = true;
                }
            }
            foreach (GameObject Ogre in Ogres)
            {
                if (Ogre.Alive == true && Ogre.EnemyState < 6)
                {
                    CheckEnemies = true;
                }
            }
            foreach (GameObject Blob in NewBlobs)
            {
                if (Blob.Alive == true && Blob.EnemyState < 8)
                {
                    CheckEnemies = true;
                }
            }

            foreach (GameObject Skele in Skeles)
            {
                if (Skele.Alive == true && Skele.EnemyState < 8)
                {
                    CheckEnemies = true;
                }
            }

            foreach (GameObject Mortar in Mortars)
            {
                if (Mortar.Alive == true && Mortar.EnemyState < 8)
                {
                    CheckEnemies = true;
                }
            }

            // While the intro banner is still sliding (stage 1), this state is reset on every
            // frame: the truck is hidden off screen, the shared timer, counter and tracker are
            // zeroed, and scrolling is free. DrawLevel4Intro is what moves the stage to 2.
            if (Level4BeginEvent == 1)
            {
                Truck.Alive = false;
                Truck.Position = new Vector2(-400, -400);
                Level1EnemyCounter = 0;
                Level1EnemyTimer = 0;
                Level1EventTracker = 0;
                ScrollLock = false;
            }

            // Requiring Level4BeginEvent != 1 keeps the first spawn from firing while the intro is
            // still playing.
            if ((Callanix.Position.X > Level4.GroundAPos.X + 700) && (Level1EventTracker == 0) && (Level4BeginEvent != 1))
            {
                GenerateMonster(800, SpriteEffects.None);
                SendAPowerUp(gameTime);
                Level1EventTracker = 1;
            }

            // Zeroing the timer and counter here means the first step of wave 3 runs on the first
            // frame that wave is active, because 0 minus the elapsed time is already below zero.
            if ((Callanix.Position.X > Level4.GroundBPos.X + 0) && (Level1EventTracker == 1))
            {
                GenerateSkele(new Vector2(800, 590));
                GenerateSkele(new Vector2(200, 590));
                Level1EventTracker = 2;
                Level1EnemyCounter = 0;
                Level1EnemyTimer = 0;
            }

            // Ambient fodder spawning runs from the first trigger until the boss stage begins.
            // Each time the random 5000–8000 ms timer runs out, one roll X from 1 to 1000 is made.
            // X above 970 sends a power-up, 1–300 spawns four fodder on the right, 301–600 spawns
            // two, and 601–970 spawns eight on both sides. For example, X = 450 spawns fodder only
            // at 1340 and 1760.
            if ((Level1EventTracker > 0) && (Level4BossEvent == 0))
            {
                Callanix.ParticleTimer2 = Callanix.ParticleTimer2 - (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                if (Callanix.ParticleTimer2 < 0)
                {
                    Callanix.ParticleTimer2 = RandomBetween(5000, 8000);

                    int X = RandomBetween(1, 1000);
                    if (X > 970)
                    {
                        SendAPowerUp(gameTime);
                    }

                    if (X < 301)
                    {
                        GenerateFodder(new Vector2(1400, 600));
                        GenerateFodder(new Vector2(1460, 600));
                        GenerateFodder(new Vector2(1600, 600));
                        GenerateFodder(new Vector2(1700, 600));
                    }

                    if ((X > 300) && (X < 601))
                    {
                        GenerateFodder(new Vector2(1340, 600));
                        GenerateFodder(new Vector2(1760, 600));
                    }

                    if ((X > 600) && (X < 971))
                    {
                        GenerateFodder(new Vector2(1340, 600));
                        GenerateFodder(new Vector2(1460, 600));
                        GenerateFodder(new Vector2(1540, 600));
                        GenerateFodder(new Vector2(1620, 600));

                        GenerateFodder(new Vector2(-30, 600));
                        GenerateFodder(new Vector2(-100, 600));

                        GenerateFodder(new Vector2(1840, 600));
                        GenerateFodder(new Vector2(1760, 600));
                    }
                }
            }
            


            // The tracker stays at 2 here; the last step of wave 3 sets it to 3. Until then this
            // check keeps writing 3, which the running wave already holds.
            if ((Callanix.Position.X > Level4.GroundBPos.X + 800) && (Level1EventTracker == 2))
            {
                Level4BeginEvent = 3;
            }

            // From here on, each threshold needs the tracker value set by the step before it, so
            // the sections fire strictly in order: C+500, D+0, D+600, E+600, F+900, G+400, H+400.
            if ((Callanix.Position.X > Level4.GroundCPos.X + 500) && (Level1EventTracker == 3))
            {
                Level4BeginEvent = 5;
                Level1EventTracker = 4;
            }

            if ((Callanix.Position.X > Level4.GroundDPos.X + 0) && (Level1EventTracker == 4))
            {
                Level4BeginEvent = 7;
                Level1EventTracker = 5;
            }

            if ((Callanix.Position.X > Level4.GroundDPos.X +600) && (Level1EventTracker == 5))
            {
                Level4BeginEvent = 9;
                Level1EventTracker = 6;
            }


            if ((Callanix.Position.X > Level4.GroundEPos.X + 600) && (Level1EventTracker == 6))
            {
                Level4BeginEvent = 11;
                Level1EventTracker = 7;
            }

            if ((Callanix.Position.X > Level4.GroundFPos.X + 900) && (Level1EventTracker == 7))
            {
                Level4BeginEvent = 13;
                Level1EventTracker = 8;
            }

            if ((Callanix.Position.X > Level4.GroundGPos.X +400) && (Level1EventTracker == 8))
            {
                Level4BeginEvent = 15;
                Level1EventTracker = 9;
            }

            if ((Callanix.Position.X > Level4.GroundHPos.X + 400) && (Level1EventTracker == 9))
            {
                Level4BeginEvent = 17;
                Level1EventTracker = 10;
            }




            // Timed wave: the timer counts down in milliseconds, and when it drops below zero the
            // counter picks the next step. Each step spawns its group, locks scrolling, sets the
            // delay before the next step and returns, which skips the rest of this method for that
            // frame. Steps 3 and 5 also wait for CheckEnemies to be false. If enemies remain, the
            // timer just stays negative and the check repeats on every frame.
            if (Level4BeginEvent == 3)
            {
                Level1EnemyTimer = Level1EnemyTimer - (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                if (Level1EnemyTimer < 0)
                {
                    if (Level1EnemyCounter == 0)
                    {
                        GenerateSkele(new Vector2(400, 590));
                        GenerateSkele(new Vector2(1200, 590));

                        ScrollLock = true;
                        Level1EnemyCounter = 1;
                        Level1EnemyTimer = 1300;
                        // Returning here also skips the later stage blocks and the boss checks for
                        // this frame.
                        return;
                    }
                    else if (Level1EnemyCounter == 1)
                    {
                        GenerateSkele(new Vector2(300, 590));
                        GenerateSkele(new Vector2(1000, 590));

                        ScrollLock = true;
                        Level1EnemyCounter = 2;
                        Level1EnemyTimer = 2000;
                        return;

                    }
                    else if (Level1EnemyCounter == 2)
                    {
                        GenerateSkele(new Vector2(500, 590));
                        GenerateSkele(new Vector2(700, 590));
                        GenerateCloudGal(new Vector2(1300, 300));

                        ScrollLock = true;
                        Level1EnemyCounter = 3;
                        Level1EnemyTimer = 6000;
                        return;

                    }
                    else if ((Level1EnemyCounter == 3) && (CheckEnemies == false))
                    {
                        GenerateSkele(new Vector2(150, 590));
                        GenerateSkele(new Vector2(970, 590));

                        ScrollLock = true;
                        Level1EnemyCounter = 4;
                        Level1EnemyTimer = 3000;

                        GenerateOgre(new Vector2(1340, 554));
                        SendAPowerUp(gameTime);
                        return;
                    }
                    else if (Level1EnemyCounter == 4)
                    {
                        GenerateSkele(new Vector2(400, 590));
                        GenerateSkele(new Vector2(100, 590));
                        GenerateSkele(new Vector2(370, 590));
                        GenerateSkele(new Vector2(1100, 590));

                        ScrollLock = true;
                        Level1EnemyCounter = 5;
                        Level1EnemyTimer = 1000;
                        return;

                    }
                    else if ((Level1EnemyCounter == 5) && (CheckEnemies == false))
                    {
                        ScrollLock = false;
                        Level1EventTracker = 3;
                        GoCount = 4;
                        Level4BeginEvent = 4;

                    }
                }
            }

            // Spawns its group once and moves to stage 6, which has no block of its own. The two
            // skeletons are placed 50 on each side of Callanix's current X.
            if (Level4BeginEvent == 5)
            {
                GenerateMortar(1000, SpriteEffects.None);
                GenerateSkele(new Vector2(Callanix.Position.X - 50, 590));
                GenerateSkele(new Vector2(Callanix.Position.X + 50, 590));
                SendAPowerUp(gameTime);
                Level4BeginEvent = 6;

            }

            if (Level4BeginEvent == 7)
            {
                GenerateMonster(1100, SpriteEffects.None);
                GenerateCloudGal(new Vector2(-50, 400));
                Level4BeginEvent = 8;
            }

            // Resetting the timer and counter here lets wave 11 start its first step right away
            // when it is reached later.
            if (Level4BeginEvent == 9)
            {
                GenerateMortar(900, SpriteEffects.None);
                GenerateSkele(new Vector2(100, 590));
                Level4BeginEvent = 10;
                Level1EnemyCounter = 0;
                Level1EnemyTimer = 0;
            }

            // Second timed wave, run the same way as wave 3. Here steps 1 and 4 wait for the field
            // to be cleared. Blobs are spawned at Callanix's X at Y -100, and several skeletons
            // are placed relative to Callanix's X instead of at fixed spots.
            if (Level4BeginEvent == 11)
            {
                Level1EnemyTimer = Level1EnemyTimer - (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                if (Level1EnemyTimer < 0)
                {
                    if (Level1EnemyCounter == 0)
                    {
                        GenerateSkele(new Vector2(150, 590));
                        GenerateOgre(new Vector2(1300, 554));

                        ScrollLock = true;
                        Level1EnemyCounter = 1;
                        Level1EnemyTimer = 1300;
                        SendAPowerUp(gameTime);
                        return;

                    }
                    else if ((Level1EnemyCounter == 1) && (CheckEnemies == false))
                    {
                        ScrollLock = true;

                        GenerateNewBlob(new Vector2(Callanix.Position.X, -100));

                        Level1EnemyCounter = 2;
                        Level1EnemyTimer = 2300;
                        return;

                    }
                    else if (Level1EnemyCounter == 2)
                    {
                        GenerateSkele(new Vector2(Callanix.Position.X, 590));

                        ScrollLock = true;
                        Level1EnemyCounter = 3;
                        Level1EnemyTimer = 1300;
                        return;

                    }
                    else if (Level1EnemyCounter == 3)
                    {
                        GenerateSkele(new Vector2(Callanix.Position.X - 100, 590));

                        ScrollLock = true;

                        GenerateNewBlob(new Vector2(Callanix.Position.X, -100));

                        Level1EnemyCounter = 4;
                        Level1EnemyTimer = 1000;
                        return;

                    }
                    else if ((Level1EnemyCounter == 4) && (CheckEnemies == false))
                    {
                        GenerateSkele(new Vector2(Callanix.Position.X - 100, 590));
                        ScrollLock = true;
                        GenerateZombie(new Vector2(100, 534));
                        GenerateZombie(new Vector2(200, 534));
                        GenerateZombie(new Vector2(300, 534));
                        GenerateZombie(new Vector2(400, 534));
                        GenerateZombie(new Vector2(500, 534));
                        Level1EnemyCounter = 5;
                        Level1EnemyTimer = 5000;
                        return;

                    }
                    else if (Level1EnemyCounter == 5)
                    {
                        GenerateSkele(new Vector2(Callanix.Position.X - 100, 590));
                        ScrollLock = false;
                        GenerateMonster(800, SpriteEffects.None);
                        Level1EnemyCounter = 6;
                        Level1EnemyTimer = 5000;
                        GoCount = 4;
                        Level4BeginEvent = 12;
                        return;
                    }
                }
            }

            // One-shot spawn; stage 14 has no block of its own.
            if (Level4BeginEvent == 13)
            {
                

                SendAPowerUp(gameTime);
                GenerateMortar(1100, SpriteEffects.None);
                GenerateNewWraith(new Vector2(238, 238));
                Level4BeginEvent = 14;
            }

            // The monster is placed 150 to the right of Callanix's current X.
            if (Level4BeginEvent == 15)
            {
                GenerateOgre(new Vector2(1300, 554));
                GenerateMonster(Callanix.Position.X + 150, SpriteEffects.None);
                Level4BeginEvent = 16;
            }

            // Spawns the last one-shot group, staggered from X 1340 to 2100, and moves to stage
            // 18.
            if (Level4BeginEvent == 17)
            {
                GenerateCloudGal(new Vector2(1340, 380));
                GenerateMortar(1500, SpriteEffects.None);
                GenerateZombie(new Vector2(1700, 534));
                GenerateSkele(new Vector2(1600, 590));
                GenerateZombie(new Vector2(1900, 534));
                GenerateSkele(new Vector2(1800, 590));
                GenerateZombie(new Vector2(2100, 534));
                GenerateSkele(new Vector2(2000, 590));
                Level4BeginEvent = 18;
                SendAPowerUp(gameTime);
            }

            //BOSS FIGHT
            if ((Callanix.Position.X > Level4.GroundJPos.X + 300) && (Level4BossEvent == 0))
            {
                // Because this fires only while Level4BossEvent is 0, it runs once. Leaving 0 also
                // stops the ambient fodder spawning above.
                ScrollLock = true;
                Level4BossEvent = 1;
            }

            if (Level4BossEvent == 1)
            {
                // Boss stage 1 runs for a single frame. It sets the timer to 3000, zeroes every
                // fodder's health, starts the quake loop, stops the music, spawns the flesh ball
                // and moves to stage 2.
                Level1EnemyTimer = 3000;
                foreach (GameObject Fodder in Fodders)
                {
                    Fodder.Health = 0;
                }
                QuakeLoop.Play();
                MediaPlayer.Stop();
                Level4BossEvent = 2;
                GenerateFleshBall();

            }

            // The camera keeps shaking through stage 2 until the flesh ball is alive with a Y
            // below 315. Then the shake is switched off and stage 3 begins. If the flesh ball is
            // not alive, the shake simply continues.
            if (Level4BossEvent == 2)
            {
                if (CameraShake == false)
                {
                    CameraShake = true;
                }
                if (FleshBall.Alive == true)
                {
                    if (FleshBall.Position.Y < 315)
                    {
                        CameraShake = false;
                        Level4BossEvent = 3;
                    }
                }
            }

        }

        public void DrawLevel4Intro(GameTime gameTime)
        {

            // The banner slides 9 left on each call, drawn as a white backing scaled 2x at layer
            // depth 0.5, then the current tip, then the area banner. Starting from 0, it is drawn
            // 144 times, ending at -1296, and on the next call it gives control back and sets
            // stage 2.
            if (Level4BeginEvent == 1)
            {
                if (AreaTextXPosition > -1290)
                {
                    AreaTextXPosition -= 9;
                    spriteBatch.Draw(WhiteTexture,new Vector2(AreaTextXPosition,0),null,Color.White,0,Vector2.Zero,new Vector2(2,2),SpriteEffects.None,0.5f);
                    spriteBatch.Draw(CurrentTip, new Vector2(AreaTextXPosition, 0), Color.White);
                    spriteBatch.Draw(BeginAreaTexture, new Vector2(AreaTextXPosition, 0), Color.White);
                }
                else
                {
                    Level4BeginEvent = 2;
                    UnlockControl();
                }
            }


            // Ending sequence, entered when the tracker is 300. It reuses the wave timer and
            // counter with new meanings: counter 0 draws a full white overlay until the timer runs
            // out, and counter 1 waits for EndingSound to stop.
            if (Level1EventTracker == 300)
            {
                if (Level1EnemyCounter == 0)
                {
                    Level1EnemyTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                    spriteBatch.Draw(WhiteTexture, Vector2.Zero, null, Color.White, 0, Vector2.Zero, new Vector2(2, 2), SpriteEffects.None, 0.5f);

                    if (Level1EnemyTimer < 0)
                    {
                        Level1EnemyCounter = 1;
                        Level1EnemyTimer = 1;
                    }
                }

                if ((Level1EnemyCounter == 1) && (EndingSound.State == SoundState.Stopped))
                {
                    // Once the ending sound has finished, this sets GameStatus 11 and tracker 301,
                    // sets the timer to 3000 and stops the quake loop if it is still playing.
                    Level1EnemyCounter = 0;
                    Level1EnemyTimer = 3000;
                    Level1EventTracker = 301;
                    GameStatus = 11;
                    if (QuakeLoop.State == SoundState.Playing)
                    {
                        QuakeLoop.Stop();
                    }
                }
            }
        }

        /// <summary>
        /// Draws glow sprites by ending the current batch and reopening it in additive mode, so the
        /// glow adds to the colors below it. Then it reopens alpha blending. A batch must already
        /// be open when this is called, and after it returns alpha blending is active again.
        /// </summary>
        public void GunLighting()
        {
            if (LightGun == true)
            {
                spriteBatch.End();
                spriteBatch.Begin(SpriteBlendMode.Additive);
                // Facing right, the standing glow is drawn at X-10, Y-25, the grounded ducking
                // glow lowers it to Y, and looking up moves it to X-55, Y-55. The left-facing
                // branch below uses X-100 and X-60 instead.
                if (Callanix.Flipper == SpriteEffects.None)
                {
                    if ((Ducking == false) && (LookingUp == false))
                    {
                        spriteBatch.Draw(LightTexture1, new Vector2((int)Callanix.Position.X - 10, (int)Callanix.Position.Y - 25), new Color(255, 255, 255, 80));
                    }
                    if ((Ducking == true) && (Jumping == false))
                    {
                        spriteBatch.Draw(LightTexture1, new Vector2((int)Callanix.Position.X - 10, (int)Callanix.Position.Y), new Color(255, 255, 255, 80));
                    }

                    if (LookingUp == true)
                    {
                        spriteBatch.Draw(LightTexture1, new Vector2((int)Callanix.Position.X - 55, (int)Callanix.Position.Y - 55), new Color(255, 255, 255, 80));
                    }

                }

                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                {
                    if ((Ducking == false) && (LookingUp == false))
                    {

                        spriteBatch.Draw(LightTexture1, new Vector2((int)Callanix.Position.X - 100, (int)Callanix.Position.Y - 25), new Color(255, 255, 255, 80));
                    }

                    if ((Ducking == true) && (Jumping == false))
                    {
                        spriteBatch.Draw(LightTexture1, new Vector2((int)Callanix.Position.X - 100, (int)Callanix.Position.Y), new Color(255, 255, 255, 80));
                    }

                    if (LookingUp == true)
                    {
                        spriteBatch.Draw(LightTexture1, new Vector2((int)Callanix.Position.X - 60, (int)Callanix.Position.Y - 55), new Color(255, 255, 255, 80));

                    }
                }


                // Ducking in the air skips both facing-specific ducking cases, so this draws a
                // single glow below Callanix at X-60, Y+50 whichever way it faces.
                if ((Ducking == true) && (Jumping == true))
                {
                    spriteBatch.Draw(LightTexture1, new Vector2((int)Callanix.Position.X - 60, (int)Callanix.Position.Y + 50), new Color(255, 255, 255, 80));
                }
                spriteBatch.End();
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend);
            }

            // The second glow is drawn at LightGun2Pos, separately from the first, with its own
            // additive begin/end pair.
            if (LightGun2 == true)
            {
                spriteBatch.End();
                spriteBatch.Begin(SpriteBlendMode.Additive);
                spriteBatch.Draw(LightTexture1, new Vector2((int)LightGun2Pos.X, (int)LightGun2Pos.Y), new Color(255, 255, 255, 80));
                spriteBatch.End();
                spriteBatch.Begin(SpriteBlendMode.AlphaBlend);
            }

        }

        /// <summary>
        /// Reuses the first pooled BoomLighting that is not alive, sets it up and stops after one.
        /// If every entry is alive, nothing is spawned.
        /// </summary>
        public void GenerateBoomLighting(Vector2 Where)
        {
            foreach (GameObject BoomLighting in BoomLightings)
            {
                if (BoomLighting.Alive == false)
                {
                    BoomLighting.Alive = true;
                    BoomLighting.Origin = new Vector2(150, 100);
                    BoomLighting.ColorTint = new Color(255, 255, 255, 70);
                    BoomLighting.SpriteSheet = LightBoomTexture;
                    BoomLighting.TotalFrames = 4;
                    BoomLighting.AnimationSpeed = 40;
                    BoomLighting.Position = Where;
                    BoomLighting.AttackRate1 = 1000;
                    break;
                }
            }
        }
    }
}
