/*
 * Runs three game-flow steps on shared fields: a timed fade-in intro where the character runs on
 * screen, a gamepad pause trigger, and a full reset back to the logo sequence. GameStatus selects
 * the active mode: the intro sets 3 when done, pausing sets 80, and resetting sets 666. MenuTimer
 * paces the fade, and ATimer spaces out pause presses. TitleAlpha tints both the character and the
 * level, so they brighten together. CheckForPause stores the caller's status in PreviousGameStatus
 * before switching to 80.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Random = System.Random;

namespace Callanix
{
    /// <summary>
    /// This is the main type for your game.
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        //==============================================================================
        // Level 1 Intro
        //==============================================================================
        public void Level1Intro(GameTime gameTime)
        {
     
            MenuTimer += gameTime.ElapsedGameTime.TotalMilliseconds;
            // The level music starts looping only on the frame the media state goes from Playing
            // to Stopped, so it follows a track that just ended instead of restarting every frame.
            if (CurrentMediaState == MediaState.Stopped && PreviousMediaState == MediaState.Playing)
            {
                MediaPlayer.Play(Level1Music);
                MediaPlayer.IsRepeating = true;
            }


            // TitleAlpha rises by 5 about every 200 ms, so starting from 0 it reaches 250 after 50
            // steps, about ten seconds. After that MenuTimer is no longer cleared and GameStatus
            // is set to 3.
            if (MenuTimer > 200)
            {
                if (TitleAlpha < 250)
                {
                    TitleAlpha += 5;
                    MenuTimer = 0;
                }
                else
                {
                    GameStatus = 3;
                }
            }

            Callanix.Alive = true;
            // The origin depends on facing: 37 when unflipped and 63 when flipped.
            if (Callanix.Flipper == SpriteEffects.None)
            {
                Callanix.Origin.X = 37;
            }
            else
            {
                Callanix.Origin.X = 63;
            }
            Callanix.ShadowPos = Callanix.Position;
            // The shadow sits 90 pixels below the character.
            Callanix.ShadowPos.Y = Callanix.Position.Y + 90;
            Callanix.ColorTint = new Color(TitleAlpha, TitleAlpha, TitleAlpha);
            Callanix.Update(Callanix.Position, 0f, Callanix.Origin, Callanix.Scale, 0f, SpriteEffects.None);

            // The character moves right one pixel per frame until X reaches 300. It is then
            // clamped to 300 and shown with a single frame so it stands still.
            if (Callanix.Position.X < 300)
            {
                Callanix.Position.X += 1;

                Callanix.SpriteSheet = CallanixRunTexture;
                Callanix.TotalFrames = 5;
                Callanix.AnimationSpeed = 200;
                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
            }
            else
            {
                Callanix.Position.X = 300;
                Callanix.SpriteSheet = CallanixRunTexture;
                Callanix.TotalFrames = 1;
                Callanix.AnimationSpeed = 200;
                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
            }

            Level1.LevelColor = new Color(TitleAlpha, TitleAlpha, TitleAlpha);
        }


        public void CheckForPause(int CurrentGameStatus)
        {
            // A pause needs ATimer above 100 and EnemyState other than 9. Start must be pressed
            // now but released in the previous state, so one press pauses once. Clearing ATimer
            // blocks another trigger right away.
            if (ATimer > 100 && Callanix.EnemyState != 9)
            {
                var buttons4 = gamePadState.Buttons;
                if (buttons4.Start == ButtonState.Pressed)
                {
                    if (previousGamePadState.Buttons.Start == ButtonState.Released)
                    {
                        ATimer = 0;
                        // AllowResume records whether music was playing at the moment of pausing.
                        if (CurrentMediaState == MediaState.Playing)
                        {
                            AllowResume = true;
                        }
                        else
                        {
                            AllowResume = false;
                        }

                        // MediaPlayer.Pause only affects songs, so this looping sound effect has
                        // to be stopped separately.
                        if (TowerFlameThrowerSE.State == SoundState.Playing)
                        {
                            TowerFlameThrowerSE.Stop();
                        }

                        MediaPlayer.Pause();
                        PauseSE.Play();
                        PreviousGameStatus = CurrentGameStatus;
                        GameStatus = 80;
                        
                    }
                }
            }
        }

        

        public void ResetGame(GameTime gameTime)
        {
            KillAllEnemies();
            ResetAllEnemyProjectiles();
            ResetAllNeutralObjects();
            ResetAllVariablesAndEvents();
            ResetLevelPositions();
            Callanix.ColorTint = Color.White;
            Callanix.StartingY = 534;
            Callanix.EnemyState = 0;
            // The roll is split into five bands of 100. For example, 250 falls in 201–300 and
            // picks Tip3, while anything above 400 picks Tip5.
            int RanNum22 = Convert.ToInt32(RandomBetween(1, 500));
            if (RanNum22 < 101)
            {
                CurrentTip = Tip1Texture;
            }
            if (RanNum22 > 100 && RanNum22 < 201)
            {
                CurrentTip = Tip2Texture;
            }
            if (RanNum22 > 200 && RanNum22 < 301)
            {
                CurrentTip = Tip3Texture;
            }
            if (RanNum22 > 300 && RanNum22 < 401)
            {
                CurrentTip = Tip4Texture;
            }
            if (RanNum22 > 400)
            {
                CurrentTip = Tip5Texture;
            }

            Truck.Ammo = 0;
            Truck.Alive = false;
            if (QuakeLoop.State == SoundState.Playing)
            {
                QuakeLoop.Stop();
            }

            Callanix.Alive = false;

            TitleSkull.Alive = false;
            TitleSkull.SpriteSheet = TitleSkullTexture;
            TitleSkull.TotalFrames = 4;
            TitleSkull.AnimationSpeed = 50;
            TitleSkull.UpdateAnimation(gameTime, TitleSkull.SpriteSheet, TitleSkull.TotalFrames, TitleSkull.AnimationSpeed);            
            // The logo music plays once without repeating. With LogoStatus 0, HighTechLogoState 1
            // and GameStatus 666, play restarts from the logo sequence.
            MediaPlayer.Play(LogoMusic);
            MediaPlayer.IsRepeating = false;
            ATimer = 0;
            MenuTimer = 0;
            LogoStatus = 0;
            GameStatus = 666;
            HighTechLogoState = 1;            
            
            // The player starts again with weapon 0 and 5 ammo.
            Callanix.CurrentWeapon = 0;
            Callanix.Ammo = 5;
        }
    }
}
