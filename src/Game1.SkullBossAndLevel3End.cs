/*
 * Runs the third level's skull boss, its shielded soldiers and their shields, and the animated
 * cards that open and close the level, each as a per-frame state machine kept in integer fields.
 * SkullBossAI moves the boss through approach, bobbing, slam and death states, and it spawns
 * balls, rocks, zombies and power-ups along the way. When the boss dies it sets the card positions
 * and Level3EndEvent, which DrawLevel3End then plays out. Soldier2AI and ShieldAI walk their lists
 * and advance each live object's EnemyState. DrawLevel3End both draws and advances the intro and
 * outro, so their speed depends on how often it is called.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Callanix
{
    public partial class Game1 : Game
    {
    /// <summary>
    /// Per-frame boss update keyed on EnemyState: 1 approaches, 2 and 3 alternate to bob, 4 waits
    /// on a roll-up animation, 5 slams twice, 6 sinks dead and 7 is idle. States 2 and 3 remember
    /// themselves in PreviousSkullBossState so the slam can hand control back. Timers are float
    /// milliseconds reduced by the frame's elapsed time and tested for going below zero.
    /// </summary>
    public void SkullBossAI(GameTime gameTime)
        {
            if (SkullBoss.Alive)
            {
                // The boss drifts left at 2 per frame only once AttackTimer1 has run out, so
                // whatever value it starts with works as an entry delay.
                if (SkullBoss.EnemyState == 1)
                {
                    SkullBoss.AttackTimer1 = SkullBoss.AttackTimer1 - (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                    if (SkullBoss.Position.X > 1100 && SkullBoss.AttackTimer1 < 0)
                    {
                        SkullBoss.Velocity.X = -2;
                    }

                    // Reached once X drops to 1100 or less. Setting state 2 in the same pass means
                    // this block, with its sound and tip pick, runs only once.
                    if (SkullBoss.Position.X < 1101)
                    {
                        // Picks one of five loading-screen tips in bands of 100, for example 250
                        // falls in 201 to 300 and selects Tip3Texture. The chosen CurrentTip is
                        // what DrawLevel3End later shows on its cards.
                        int A = RandomBetween(1, 500);
                        if (A < 101) { CurrentTip = Tip1Texture; }
                        if (A > 100 && A < 201) { CurrentTip = Tip2Texture; }
                        if (A > 200 && A < 301) { CurrentTip = Tip3Texture; }
                        if (A > 300 && A < 401) { CurrentTip = Tip4Texture; }
                        if (A > 400) { CurrentTip = Tip5Texture; }


                       JimComeOnBoy1SE.Play();
                        SkullBoss.Velocity = Vector2.Zero;
                        SkullBoss.EnemyState = 2;
                        SkullBoss.AttackTimer1 = 500;
                    }
                }


                // State 2 moves the boss up and slightly left for 500 ms and then hands over to
                // state 3. AttackRate1 runs down across both states, so the slam comes every 5000
                // ms whichever bobbing state is active.
                if (SkullBoss.EnemyState == 2)
                {
                    SkullBoss.AttackTimer1 = SkullBoss.AttackTimer1 - (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                    SkullBoss.AttackRate1 = SkullBoss.AttackRate1 - (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                    if (SkullBoss.AttackRate1 < 0)
                    {//roll up
                        // Saved so that state 5 can return to whichever bobbing state was
                        // interrupted once the slam ends.
                        PreviousSkullBossState = SkullBoss.EnemyState;
                        SkullBoss.Velocity = Vector2.Zero;
                        SkullBoss.AnimationSpeed = 900;
                        SkullBoss.TotalFrames = 4;
                        SkullBoss.CurrentFrame = 1;
                        SkullBoss.EnemyState = 4;
                        SkullBoss.AttackRate1 = 5000;
                        // The return skips the rest of the method this frame, including the zombie
                        // and power-up timers.
                        return;
                    }

                    SkullBoss.Velocity = new Vector2(-0.2f, -1);
                    if (SkullBoss.AttackTimer1 < 0)
                    {
                        SkullBoss.EnemyState = 3;
                        SkullBoss.AttackTimer1 = 500;
                        // The return stops state 3 from also running in this same frame.
                        return;
                    }
                }


                // Mirror of state 2, moving down and slightly right. Paired 500 ms legs cancel
                // out, so the boss bobs around a fixed spot. There is no return after switching
                // back to 2, so the later blocks still run this frame.
                if (SkullBoss.EnemyState == 3)
                {
                    SkullBoss.AttackTimer1 = SkullBoss.AttackTimer1 - (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                    SkullBoss.AttackRate1 = SkullBoss.AttackRate1 - (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                    if (SkullBoss.AttackRate1 < 0)
                    {//roll up
                        PreviousSkullBossState = SkullBoss.EnemyState;
                        SkullBoss.Velocity = Vector2.Zero;
                        SkullBoss.AnimationSpeed = 900;
                        SkullBoss.TotalFrames = 4;
                        SkullBoss.CurrentFrame = 1;
                        SkullBoss.AttackRate1 = 5000;
                        SkullBoss.EnemyState = 4;
                        return;
                    }

                    SkullBoss.Velocity = new Vector2(0.2f, 1);
                    if (SkullBoss.AttackTimer1 < 0)
                    {
                        SkullBoss.EnemyState = 2;
                        SkullBoss.AttackTimer1 = 500;
                    }
                }

                // The roll-up was started at frame 1, so this test only passes after the animation
                // counter has come back round to 0.
                if (SkullBoss.EnemyState == 4 && SkullBoss.CurrentFrame == 0)
                {
                    SkullBoss.TotalFrames = 1;
                    // Spawns the ball at a fixed offset from the sprite's top-left corner, which
                    // is Position minus Origin.
                    GenerateSkullBall(new Vector2((SkullBoss.Position.X - SkullBoss.Origin.X) + 140, (SkullBoss.Position.Y - SkullBoss.Origin.Y) + 422));
                    SkullBoss.EnemyState = 5;
                    // The saved position is where both return climbs in state 5 stop.
                    SkullBoss.OldPosition = SkullBoss.Position;
                    SkullBoss.OldVelocity = SkullBoss.Velocity;
                    SkullBoss.Velocity = new Vector2(1, 5);
                    // Ammo is reused here as a sub-phase counter for the slam: 0 for the first
                    // drop, 1 for the first climb, 2 for the second drop, 3 for the second climb
                    // and 5 for done.
                    SkullBoss.Ammo = 0;
                    return;
                }

                if (SkullBoss.EnemyState == 5)
                {//fall down
                    // The first landing clamps Y to 500 as the floor, shakes the camera and then
                    // reverses to climb back up and left.
                    if (SkullBoss.Ammo == 0 && SkullBoss.Position.Y >= 500)
                    {
                        SkullBoss.Position.Y = 500;
                        CameraShake = true;
                        Explosion2SE.Play();
                        SkullBoss.Ammo = 1;
                        SkullBoss.Velocity = new Vector2(-1, -5);
                        // Five rocks fall from the top edge, one inside each 100-pixel band, so
                        // they are spread across the left part of the screen.
                        GenerateSkullRock(new Vector2(RandomBetween(40, 140), 0));
                        GenerateSkullRock(new Vector2(RandomBetween(200, 300), 0));
                        GenerateSkullRock(new Vector2(RandomBetween(360, 460), 0));
                        GenerateSkullRock(new Vector2(RandomBetween(520, 620), 0));
                        GenerateSkullRock(new Vector2(RandomBetween(680, 780), 0));
                    }

                    // Each axis is clamped and stopped on its own once it reaches the saved point.
                    // Only when both match exactly does the second, straight-down drop begin.
                    if (SkullBoss.Ammo == 1)
                    {
                        if (SkullBoss.Position.X <= SkullBoss.OldPosition.X)
                        {
                            SkullBoss.Velocity.X = 0;
                            SkullBoss.Position.X = SkullBoss.OldPosition.X;
                        }
                        if (SkullBoss.Position.Y <= SkullBoss.OldPosition.Y)
                        {
                            SkullBoss.Position.Y = SkullBoss.OldPosition.Y;
                            SkullBoss.Velocity.Y = 0;
                        }
                        if (SkullBoss.Position.X == SkullBoss.OldPosition.X && SkullBoss.Position.Y == SkullBoss.OldPosition.Y)
                        {
                            SkullBoss.Ammo = 2;
                            SkullBoss.Velocity = new Vector2(0, 5);
                        }
                    }

                    // The second landing repeats the first, but the rock shower is skipped when
                    // DifficultySetting is 1.
                    if (SkullBoss.Ammo == 2 && SkullBoss.Position.Y >= 500)
                    {
                        SkullBoss.Position.Y = 500;
                        CameraShake = true;
                        Explosion2SE.Play();
                        SkullBoss.Ammo = 3;
                        SkullBoss.Velocity = new Vector2(-1, -5);
                        if (DifficultySetting != 1)
                        {
                            GenerateSkullRock(new Vector2(RandomBetween(40, 140), 0));
                            GenerateSkullRock(new Vector2(RandomBetween(200, 300), 0));
                            GenerateSkullRock(new Vector2(RandomBetween(360, 460), 0));
                            GenerateSkullRock(new Vector2(RandomBetween(520, 620), 0));
                            GenerateSkullRock(new Vector2(RandomBetween(680, 780), 0));
                        }
                    }

                    // The climb starts at OldPosition.X with X velocity -1, so X is clamped after
                    // the first step and the boss then rises straight up.
                    if (SkullBoss.Ammo == 3)
                    {
                        if (SkullBoss.Position.X <= SkullBoss.OldPosition.X)
                        {
                            SkullBoss.Velocity.X = 0;
                            SkullBoss.Position.X = SkullBoss.OldPosition.X;
                        }

                        if (SkullBoss.Position.Y <= SkullBoss.OldPosition.Y)
                        {
                            SkullBoss.Position.Y = SkullBoss.OldPosition.Y;
                            SkullBoss.Velocity.Y = 0;
                        }
                        if (SkullBoss.Position.X == SkullBoss.OldPosition.X && SkullBoss.Position.Y == SkullBoss.OldPosition.Y)
                        {
                            // Ammo 4 is never used, so this goes straight from 3 to the finish
                            // value of 5.
                            SkullBoss.Ammo = 5;
                        }
                    }

                    if (SkullBoss.Ammo == 5)
                    {
                        // Resumes the bobbing state that was active when the slam began, with
                        // AttackRate1 already reset to 5000.
                        SkullBoss.EnemyState = PreviousSkullBossState;
                        return;
                    }
                }

                // While the boss is alive and fighting, a power-up is sent every 35000 ms. The
                // first one comes whenever the starting ParticleTimer runs out.
                if (SkullBoss.EnemyState < 6)
                {
                    SkullBoss.ParticleTimer = SkullBoss.ParticleTimer - (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                    if (SkullBoss.ParticleTimer < 0)
                    {
                        SendAPowerUp(gameTime);
                        SkullBoss.ParticleTimer = 35000;
                    }
                }

                // The state < 6 guard makes the death sound play only once.
                if (SkullBoss.Health < 1 && SkullBoss.EnemyState < 6)
                {
                    SkullBoss.EnemyState = 6;
                    SkullBossDieSE.Play();
                }

                // Dead sinking phase, which runs every frame until the boss is below Y 1500.
                if (SkullBoss.EnemyState == 6)
                {
                    SkullBoss.SpriteSheet = SkullBossDeadTexture;
                    // These start positions, off-screen left and below, are where the
                    // area-complete card and the begin-area overlay slide in from in
                    // DrawLevel3End. They are rewritten every frame of state 6 until the end event
                    // starts.
                    AreaTextXPosition = -1280;
                    AreaTextYPosition = 1440;
                    SkullBoss.TotalFrames = 1;
                    SkullBoss.CurrentFrame = 0;
                    if ((SkullBoss.Position.Y < 1500))
                    {
                        SkullBoss.Velocity = new Vector2(1, 3);
                    }
                    else
                    {
                        JimNowGoOn1SE.Play();
                        SkullBoss.EnemyState = 7;
                        // Level3EndEvent 1 starts the outro card sequence in DrawLevel3End. State
                        // 7 matches no block here, so the boss stays idle from now on.
                        Level3EndEvent = 1;
                        LockControl(false);
                        MediaPlayer.Play(FanfareSong);
                        MediaPlayer.IsRepeating = false;
                        SkullBoss.Velocity.Y = 0;
                    }
                }

                if (SkullBoss.EnemyState > 1 && SkullBoss.EnemyState < 6)
                {
                    SkullBossTimer3 = SkullBossTimer3 - (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                    if (SkullBossTimer3 < 0)
                    {
                        GenerateZombie(new Vector2(RandomBetween(0, 100), 534));
                        SkullBossTimer3 = 6000;
                    }
                }
            }
        }

    /// <summary>
    /// Per-frame update for each live Soldier2. States: 1 approach, 2 shield and burst fire, 5 run
    /// and chase, 6 short firing pause, 8 dying. Every break here leaves the whole foreach, so the
    /// soldiers after that one in the list are not updated this frame.
    /// </summary>
    public void Soldier2AI(GameTime gameTime)
    {
      foreach (GameObject Soldier2 in this.Soldier2s)
      {
        if (Soldier2.Alive)
        {
          if (Soldier2.EnemyState < 8)
          {
            // Faces the soldier toward the player, with a 20-pixel dead zone either side in which
            // the facing is left unchanged. This runs in every state below 8.
            if (Soldier2.Position.X > this.Callanix.Position.X + 20.0)
              Soldier2.Flipper = SpriteEffects.None;
            if (Soldier2.Position.X < this.Callanix.Position.X - 20.0)
              Soldier2.Flipper = SpriteEffects.FlipHorizontally;
            // On death the soldier switches to a 7-frame dying animation and an 8000 ms timer
            // before it is removed.
            if (Soldier2.Health < 1)
            {
              Soldier2.SpriteSheet = this.Soldier2DieTexture;
              Soldier2.TotalFrames = 7;
              Soldier2.Velocity = Vector2.Zero;
              Soldier2.CurrentFrame = 0;
              Soldier2.AnimationSpeed = 150;
              Soldier2.AttackTimer1 = 8000f;
              Soldier2.EnemyState = 8;
              break;
            }
          }
          if (Soldier2.EnemyState == 1)
          {
            // Farther than 600 to the right of the player, the soldier walks left using the
            // 6-frame walk animation.
            if (Soldier2.Position.X > this.Callanix.Position.X + 600.0)
            {
              Soldier2.TotalFrames = 6;
              Soldier2.AnimationSpeed = 80;
              Soldier2.Velocity.X = -2f;
            }
            else if (Soldier2.Position.X > this.Callanix.Position.X + 20.0)
            {
              if (Soldier2.Position.X < 1280.0)
              {
                Soldier2.Velocity = Vector2.Zero;
                Soldier2.SpriteSheet = this.Soldier2Texture;
                Soldier2.TotalFrames = 1;
                // The shield is created at the soldier's position with its current facing, and
                // ShieldAI then runs it on its own.
                this.GenerateShield(Soldier2.Position, Soldier2.Flipper);
                Soldier2.AttackTimer1 = 600f;
                Soldier2.Ammo = 0;
                Soldier2.EnemyState = 2;
                break;
              }
              Soldier2.Velocity.X = -2f;
              break;
            }
            // Mirror of the right-hand approach: to the left of the player, the soldier walks
            // right and plants only once X is above 0.
            if (Soldier2.Position.X < this.Callanix.Position.X - 600.0)
            {
              Soldier2.TotalFrames = 6;
              Soldier2.AnimationSpeed = 80;
              Soldier2.Velocity.X = 2f;
            }
            else if (Soldier2.Position.X < this.Callanix.Position.X - 20.0)
            {
              if (Soldier2.Position.X > 0.0)
              {
                Soldier2.Velocity = Vector2.Zero;
                Soldier2.SpriteSheet = this.Soldier2Texture;
                Soldier2.TotalFrames = 1;
                this.GenerateShield(Soldier2.Position, Soldier2.Flipper);
                Soldier2.AttackTimer1 = 600f;
                Soldier2.Ammo = 0;
                Soldier2.EnemyState = 2;
                break;
              }
              Soldier2.Velocity.X = 2f;
              break;
            }
          }
          // The soldier fires three shots in a burst, then waits 2200 ms. Trace: with Ammo 0 it
          // shoots and sets Ammo to 1 with 40 ms; with Ammo 1 it shoots and sets Ammo to 2 with 40
          // ms; with Ammo 2 it shoots, resets Ammo to 0 and waits 2200 ms.
          if (Soldier2.EnemyState == 2)
          {
            Soldier2.AttackTimer1 -= (float) gameTime.ElapsedGameTime.TotalMilliseconds;
            // Ammo above 0 means a burst is in progress, so the firing sheet is shown. Between
            // bursts the still standing sheet is shown.
            if (Soldier2.Ammo == 0)
            {
              Soldier2.SpriteSheet = this.Soldier2Texture;
              Soldier2.TotalFrames = 1;
            }
            else
            {
              Soldier2.SpriteSheet = this.Soldier2FireTexture;
              Soldier2.TotalFrames = 3;
            }
            if (Soldier2.AttackTimer1 < 0.0 && Soldier2.Ammo < 3)
            {
              this.GenerateSoldierPew(Soldier2.Position, Soldier2.Flipper, 0);
              if (Soldier2.Ammo < 2)
              {
                ++Soldier2.Ammo;
                Soldier2.AttackTimer1 = 40f;
                break;
              }
              Soldier2.AttackTimer1 = 2200f;
              Soldier2.Ammo = 0;
              break;
            }
          }
          // Running chase: the soldier accelerates by 0.15 per frame toward a speed of about 2 in
          // its facing direction. Once a 20-pixel margin past the player is crossed, it flips to
          // run back the other way.
          if (Soldier2.EnemyState == 5)
          {
            if (Soldier2.Flipper == SpriteEffects.None)
            {
              if (Soldier2.Position.X > this.Callanix.Position.X - 20.0)
              {
                if (Soldier2.Velocity.X > -2.0)
                {
                  Soldier2.Velocity.X -= 0.15f;
                }
                Soldier2.SpriteSheet = this.SoldierRunTexture;
                Soldier2.TotalFrames = 6;
                Soldier2.AttackTimer1 -= (float) gameTime.ElapsedGameTime.TotalMilliseconds;
                // It stops to fire a type-1 shot only when inside the 40 to 1200 X range and after
                // the chase timer has run out.
                if (Soldier2.Position.X < 1200.0 && Soldier2.Position.X > 40.0 && (Soldier2.AttackTimer1 < 0.0))
                {
                  Soldier2.Velocity = Vector2.Zero;
                  Soldier2.EnemyState = 6;
                  Soldier2.SpriteSheet = this.Soldier2FireTexture;
                  Soldier2.TotalFrames = 3;
                  Soldier2.CurrentFrame = 0;
                  Soldier2.AttackTimer1 = 500f;
                  this.GenerateSoldierPew(Soldier2.Position, SpriteEffects.None, 1);
                }
              }
              else
                Soldier2.Flipper = SpriteEffects.FlipHorizontally;
            }
            // This is a separate if and not an else, so a soldier flipped just above can start
            // running right in the same frame.
            if (Soldier2.Flipper == SpriteEffects.FlipHorizontally && Soldier2.Position.X < this.Callanix.Position.X + 20.0)
            {
              if (Soldier2.Velocity.X < 2.0)
              {
                Soldier2.Velocity.X += 0.15f;
              }
              Soldier2.SpriteSheet = this.SoldierRunTexture;
              Soldier2.TotalFrames = 6;
              Soldier2.AttackTimer1 -= (float) gameTime.ElapsedGameTime.TotalMilliseconds;
              if (Soldier2.Position.X < 1200.0 && Soldier2.Position.X > 40.0 && (Soldier2.AttackTimer1 < 0.0))
              {
                Soldier2.Velocity = Vector2.Zero;
                Soldier2.EnemyState = 6;
                Soldier2.SpriteSheet = this.Soldier2FireTexture;
                Soldier2.TotalFrames = 3;
                Soldier2.CurrentFrame = 0;
                Soldier2.AttackTimer1 = 500f;
                this.GenerateSoldierPew(Soldier2.Position, SpriteEffects.FlipHorizontally, 1);
              }
            }
          }
          // After a shot, the firing sheet is held until its last frame and then replaced by a
          // one-frame run pose. After 500 ms the soldier goes back to chasing with 1000 ms to run
          // before the next shot.
          if (Soldier2.EnemyState == 6)
          {
            Soldier2.AttackTimer1 -= (float) gameTime.ElapsedGameTime.TotalMilliseconds;
            if (Soldier2.SpriteSheet == this.Soldier2FireTexture && Soldier2.CurrentFrame >= Soldier2.TotalFrames - 1)
            {
              Soldier2.SpriteSheet = this.SoldierRunTexture;
              Soldier2.TotalFrames = 1;
              Soldier2.CurrentFrame = 0;
            }
            if (Soldier2.AttackTimer1 < 0.0)
            {
              Soldier2.AttackTimer1 = 1000f;
              Soldier2.EnemyState = 5;
            }
          }
          if (Soldier2.EnemyState == 8)
          {
            Soldier2.AttackTimer1 -= (float) gameTime.ElapsedGameTime.TotalMilliseconds;
            // The dying animation is held on its second-to-last frame, frame 5 of 7, until the
            // 8000 ms timer ends and the soldier is removed.
            if (Soldier2.CurrentFrame >= Soldier2.TotalFrames - 2)
              Soldier2.CurrentFrame = Soldier2.TotalFrames - 2;
            if (Soldier2.AttackTimer1 < 0.0)
            {
              Soldier2.Alive = false;
              break;
            }
          }
        }
      }
    }


    /// <summary>
    /// Shields idle on a 2-frame loop in state 1. At zero health they switch to a 6-frame break
    /// animation and are removed once it reaches its second-to-last frame. The break after the
    /// state change ends this frame's pass over the remaining shields.
    /// </summary>
    public void ShieldAI(GameTime gameTime)
        {
            foreach (var Shield in Shields)
            {
                if (Shield.Alive)
                {
                    if (Shield.EnemyState == 1)
                    {
                        Shield.TotalFrames = 2;
                        if (Shield.Health < 1)
                        {
                            Shield.TotalFrames = 6;
                            Shield.CurrentFrame = 0;
                            Shield.EnemyState = 2;
                            break;
                        }
                    }
                    if (Shield.EnemyState == 2)
                    {
                        if (Shield.CurrentFrame >= Shield.TotalFrames - 2) { Shield.Alive = false; };
                    }

                }
            }
        }


    /// <summary>
    /// Draws and advances both the level 3 intro, through Level3Intro, and the outro, through
    /// Level3EndEvent. Every slide moves 9 pixels per call, so its speed follows the draw rate.
    /// Each card is drawn as a white backing scaled 2x, then the current tip, then the area texture
    /// on top.
    /// </summary>
    public void DrawLevel3End() {
      if (this.Level3Intro == 1)
      {
        this.spriteBatch.Draw(this.WhiteTexture, Vector2.Zero, null, Color.White, 0.0f, Vector2.Zero, new Vector2(2f, 2f), SpriteEffects.None, 0.5f);
        this.spriteBatch.Draw(this.CurrentTip, Vector2.Zero, Color.White);
        this.spriteBatch.Draw(this.BeginAreaTexture, Vector2.Zero, Color.White);
      }
      // The intro card slides up from AreaTextYPosition until it is above -720, which is fully off
      // the top, and then the fall scene begins.
      if (this.Level3Intro == 2)
      {
        this.spriteBatch.Draw(this.WhiteTexture, new Vector2(0.0f, this.AreaTextYPosition), null, Color.White, 0.0f, Vector2.Zero, new Vector2(2f, 2f), SpriteEffects.None, 0.5f);
        this.spriteBatch.Draw(this.CurrentTip, new Vector2(0.0f, this.AreaTextYPosition), Color.White);
        this.spriteBatch.Draw(this.BeginAreaTexture, new Vector2(0.0f, this.AreaTextYPosition), Color.White);
        this.AreaTextYPosition -= 9;
        if (this.AreaTextYPosition < -720)
          this.Level3Intro = 3;
      }
      if (this.Level3Intro == 3)
      {
        // MainScroll keeps growing once it is positive, and is held at 0 otherwise.
        if (this.MainScroll > 0.0)
          this.MainScroll += 0.3f;
        else
          this.MainScroll = 0.0f;
        this.Callanix.ColorTint = Color.White;
        this.Truck.ColorTint = Color.White;
        this.Truck.Shadow = new Color(0, 0, 0, 0);
        this.Callanix.Position += new Vector2(1.3f, 5f);
        this.Truck.Position += new Vector2(1.2f, 8f);
        this.Callanix.Rotation += 0.01f;
        this.Truck.Rotation += 0.02f;
        // When the player falls below Y 640 they are caught hanging at 641, the truck is removed
        // and the state becomes 4. No branch here acts on 4; this method resumes at 5.
        if (this.Callanix.Position.Y > 640.0)
        {
          this.Callanix.Rotation = 0.0f;
          this.Callanix.Position.Y = 641f;
          this.Callanix.SpriteSheet = this.CallanixHangTexture;
          this.Callanix.TotalFrames = 4;
          this.Callanix.AnimationSpeed = 300;
          this.Truck.Alive = false;
          this.Callanix.AttackTimer1 = 3000f;
          this.Level3Intro = 4;
        }
      }
      // The player rises 1 pixel per call until the hang animation reaches its last frame, and
      // then control and scrolling are given back with the player's ground line set to 534.
      if (this.Level3Intro == 5)
      {
        this.Callanix.Position.Y = this.Callanix.Position.Y - 1f;
        if (this.Callanix.CurrentFrame >= this.Callanix.TotalFrames - 1)
        {
          this.UnlockControl();
          this.ScrollLock = false;
          this.Callanix.StartingY = 534;
          this.Callanix.AnimationSpeed = 100;
          this.Level3Intro = 6;
        }
      }
      // The area-complete card slides in from the left. Trace from -1280: after 142 steps X is -2,
      // the next step gives 7, and the call after that snaps it to 0 and moves on to event 2.
      if (this.Level3EndEvent == 1)
      {
        this.spriteBatch.Draw(this.WhiteTexture, new Vector2(this.AreaTextXPosition, 0.0f), null, Color.White, 0.0f, Vector2.Zero, new Vector2(2f, 2f), SpriteEffects.None, 0.5f);
        this.spriteBatch.Draw(this.CurrentTip, new Vector2(this.AreaTextXPosition, 0.0f), Color.White);
        this.spriteBatch.Draw(this.AreaCompleteTexture, new Vector2(this.AreaTextXPosition, 0.0f), Color.White);
        if (this.AreaTextXPosition < 0)
        {
          this.AreaTextXPosition += 9;
        }
        else
        {
          this.AreaTextXPosition = 0;
          this.spriteBatch.Draw(this.WhiteTexture, Vector2.Zero, null, Color.White, 0.0f, Vector2.Zero, new Vector2(2f, 2f), SpriteEffects.None, 0.5f);
          this.spriteBatch.Draw(this.CurrentTip, Vector2.Zero, Color.White);
          this.spriteBatch.Draw(this.AreaCompleteTexture, Vector2.Zero, Color.White);
          this.Level3EndEvent = 2;
        }
      }
      // With the complete card at rest, the begin-area overlay rises from 1440, which is set by
      // the boss's death state. After 160 steps of 9 it reaches exactly 0, and the next call snaps
      // it and moves on to event 3.
      if (this.Level3EndEvent == 2)
      {
        this.spriteBatch.Draw(this.WhiteTexture, Vector2.Zero, null, Color.White, 0.0f, Vector2.Zero, new Vector2(2f, 2f), SpriteEffects.None, 0.5f);
        this.spriteBatch.Draw(this.CurrentTip, Vector2.Zero, Color.White);
        this.spriteBatch.Draw(this.AreaCompleteTexture, Vector2.Zero, Color.White);
        this.spriteBatch.Draw(this.BeginAreaTexture, new Vector2(0.0f, this.AreaTextYPosition), Color.White);
        if (this.AreaTextYPosition > 0)
        {
          this.AreaTextYPosition -= 9;
        }
        else
        {
          this.AreaTextYPosition = 0;
          this.spriteBatch.Draw(this.WhiteTexture, Vector2.Zero, null, Color.White, 0.0f, Vector2.Zero, new Vector2(2f, 2f), SpriteEffects.None, 0.5f);
          this.spriteBatch.Draw(this.CurrentTip, Vector2.Zero, Color.White);
          this.spriteBatch.Draw(this.AreaCompleteTexture, Vector2.Zero, Color.White);
          this.spriteBatch.Draw(this.BeginAreaTexture, Vector2.Zero, Color.White);
          this.Level3EndEvent = 3;
        }
      }
      // The complete card slides down off-screen while the tip stays in place. Starting from 0 it
      // needs 82 steps to pass 730. The begin-area overlay is drawn at the origin on every call of
      // this stage.
      if (this.Level3EndEvent == 3)
      {
        if (this.AreaTextYPosition < 730)
        {
          this.AreaTextYPosition += 9;
          this.spriteBatch.Draw(this.WhiteTexture, Vector2.Zero, null, Color.White, 0.0f, Vector2.Zero, new Vector2(2f, 2f), SpriteEffects.None, 0.5f);
          this.spriteBatch.Draw(this.CurrentTip, Vector2.Zero, Color.White);
          this.spriteBatch.Draw(this.AreaCompleteTexture, new Vector2(0.0f, this.AreaTextYPosition), Color.White);
        }
        else
        {
          this.Level3EndEvent = 4;
          MediaPlayer.Play(this.Level4Music);
          MediaPlayer.IsRepeating = true;
          this.Level3EndEvent = 4;
          // Switches the game to the next level. Clearing SkullBoss.Alive stops SkullBossAI, which
          // does nothing unless the boss is alive.
          this.GameStatus = 6;
          this.UnlockControl();
          this.Level4BeginEvent = 1;
          this.SkullBoss.Alive = false;
        }
        this.spriteBatch.Draw(this.BeginAreaTexture, Vector2.Zero, Color.White);
      }
    }

        /// <summary>
        /// Spawns one power-up at (1250, 150). The type is picked by a roll in bands of 20: up to
        /// 20 gives type 1, 21 to 40 type 2, 41 to 60 type 3, 61 to 80 type 7, and above 80 type 8.
        /// For example, a roll of 65 gives type 7. Exactly one band matches any integer roll.
        /// </summary>
        public void SendAPowerUp(GameTime gameTime)
        {
            int roll = RandomBetween(0, 100);
            DoSecondPowerUp = true;
            if (roll < 21)
            {
                GeneratePowerUp(new Vector2(1250, 150), 1);
            }
            
            if (roll > 20 && roll < 41)
            {
                GeneratePowerUp(new Vector2(1250, 150), 2);
            }
            
            if (roll > 40 && roll < 61)
            {
                GeneratePowerUp(new Vector2(1250, 150), 3);
            }
            
            if (roll > 60 && roll < 81)
            {
                GeneratePowerUp(new Vector2(1250, 150), 7);
            }
            
            if (roll > 80)
            {
                GeneratePowerUp(new Vector2(1250, 150), 8);
            } 
        }

        public void SwapWeapons()
        {
        }
    }
}
