/*
 * Runs the per-frame logic for the soldier tank enemies, the player's death-and-respawn sequence,
 * and blood and explosion effects, plus the draw passes for enemies, bosses and the end of the
 * first area. Update methods walk pools of GameObject instances and skip dead entries, and Alive
 * is the only marker of a free slot, so each Create method revives the first dead object instead
 * of allocating a new one. A hit is found by rebuilding an object's CollisionRect from its
 * Position and testing Intersects, which then changes Health, EnemyState and sprite fields that
 * the draw methods read. HandleDeath reacts to the player's EnemyState 6, which SoldierTankAI sets
 * on contact, and moves it through states 7, 8 and 9. DrawBosses ends and restarts the
 * SpriteBatch, so it must be called between Begin and End.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Callanix
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Updates every live soldier tank once per frame. It scrolls the tank with the level,
        /// tests it against the player and the player's projectiles while EnemyState is 1 to 5, and
        /// then runs its state machine: 2 entering, 3 shooting, 6 dying. Damage in every branch
        /// lowers Health, and once Health drops below 1 the tank switches to the dying sprite with
        /// a 10000 ms timer.
        /// </summary>
        public void SoldierTankAI(GameTime gameTime)
        {
            foreach (GameObject e in SoldierTanks)
            {

                if (e.Alive)
                {
                    // Adding MainScroll each frame keeps the tank fixed against the scrolling
                    // background rather than the screen.
                    e.Position.X = e.Position.X + MainScroll;

                    // The origin moves between 80 and 70 so the sprite stays lined up with its
                    // position when mirrored.
                    if (e.Flipper == SpriteEffects.None)
                    {
                        e.Origin.X = 80;
                    }
                    else { e.Origin.X = 70; }
                    // Only tanks in states 1 to 5 take hits or hurt the player, so a tank in state
                    // 6 can neither be damaged again nor kill the player.
                    if (e.EnemyState > 0 && e.EnemyState < 6)
                    {
                        // The hitbox is 72 by 112, centred on X and hanging below the position;
                        // for a tank at (500, 300) it spans X 464 to 536 and Y 328 to 440.
                        e.CollisionRect = new Rectangle((int)e.Position.X - 36, (int)e.Position.Y + 28, 72, 112);
                        if (e.CollisionRect.Intersects(Callanix.CollisionRect))
                        {
                            // Touching the tank puts the player in state 6, which HandleDeath
                            // turns into the death sequence on its next call.
                            Callanix.EnemyState = 6;
                        }

                      

                        foreach (GameObject SB in Bullets)
                        {
                            if (SB.Alive)
                            {
                                // Each bullet's rectangle is rebuilt from its current position at
                                // a fixed 11 by 7 size; its top-left corner is the position
                                // itself, unlike the centred tank box.
                                SB.CollisionRect = new Rectangle((int)SB.Position.X, (int)SB.Position.Y, 11, 7);

                                if (SB.CollisionRect.Intersects(e.CollisionRect))
                                {
                                    // The bullet is used up on the first tank it hits, so later
                                    // tanks in the same frame no longer see it as Alive.
                                    SB.Alive = false;
                                    e.ColorTint = Color.OrangeRed;
                                    // Each bullet removes one point of health; with Health 3, the
                                    // third hit brings it to 0, which is below 1 and starts the
                                    // dying state.
                                    e.Health--;
                                    if (e.Health < 1)
                                    {
                                        CreateBigExplosion(e.Position);
                                        e.SpriteSheet = SoldierTankDieTexture;
                                        e.CurrentFrame = 0;
                                        e.TotalFrames = 6;
                                        e.EnemyState = 6;
                                        // State 6 counts this down in milliseconds, so the wreck
                                        // stays on screen for ten seconds before Alive is cleared.
                                        e.AttackTimer1 = 10000;

                                    }
                                }
                            }
                        }

                        foreach (GameObject SB in MGBullets)
                        {
                            if (SB.Alive)
                            {
                                // Machine-gun bullets use a larger 25 by 10 box but deal the same
                                // single point of damage.
                                SB.CollisionRect = new Rectangle((int)SB.Position.X, (int)SB.Position.Y, 25, 10);

                                if (SB.CollisionRect.Intersects(e.CollisionRect))
                                {
                                    SB.Alive = false;
                                    e.ColorTint = Color.OrangeRed;
                                    e.Health--;
                                    if (e.Health < 1)
                                    {
                                        CreateBigExplosion(e.Position);
                                        e.SpriteSheet = SoldierTankDieTexture;
                                        e.CurrentFrame = 0;
                                        e.TotalFrames = 6;
                                        e.EnemyState = 6;
                                        e.AttackTimer1 = 10000;
                                    }
                                }
                            }
                        }

                        foreach (GameObject SB in BoomSticks)
                        {
                            if (SB.Alive)
                            {
                                // The stick's CollisionRect is not rebuilt in this method, so the
                                // rectangle it last received is used; contact only sets the
                                // stick's EnemyState to 6 and leaves the tank's health alone.
                                if (SB.CollisionRect.Intersects(e.CollisionRect))
                                {
                                    SB.EnemyState = 6;
                                }
                            }
                        }

                        foreach (GameObject SB in BoomSticks)
                        {
                            if (SB.Alive)
                            {
                                if (SB.CollisionRect.Intersects(e.CollisionRect))
                                {
                                    SB.EnemyState = 6;
                                }
                            }
                        }

                        foreach (GameObject SB in SBullets)
                        {
                            if (SB.Alive)
                            {
                                // These bullets get a 12 by 12 box anchored at their top-left
                                // corner.
                                SB.CollisionRect = new Rectangle((int)SB.Position.X, (int)SB.Position.Y, 12, 12);

                                if (SB.CollisionRect.Intersects(e.CollisionRect))
                                {
                                    SB.Alive = false;
                                    e.ColorTint = Color.OrangeRed;
                                    e.Health--;
                                    if (e.Health < 1)
                                    {
                                        CreateBigExplosion(e.Position);
                                        e.SpriteSheet = SoldierTankDieTexture;
                                        e.CurrentFrame = 0;
                                        e.TotalFrames = 6;
                                        e.EnemyState = 6;
                                        e.AttackTimer1 = 10000;
                                    }
                                }
                            }
                        }

                        foreach (GameObject SB in Particles)
                        {
                            if (SB.Alive)
                            {
                                // HasHit lets a particle in state 70, 71 or 50 do damage once; it
                                // is set on the first contact, so a particle overlapping several
                                // tanks only hurts the first one checked.
                                if (!SB.HasHit)
                                {
                                    if (SB.EnemyState == 70 || SB.EnemyState == 71)
                                    {
                                        // A 60 by 62 box centred on the particle's position.
                                        SB.CollisionRect = new Rectangle((int)SB.Position.X - 30, (int)SB.Position.Y - 31, 60, 62);
                                        if (SB.CollisionRect.Intersects(e.CollisionRect))
                                        {
                                            e.Health--;
                                            SB.HasHit = true;
                                            e.ColorTint = Color.Red;

                                            // The burn timers are only set when the tank is not
                                            // already burning, so repeat hits still cost health
                                            // but do not restart the 200 and 7000 values.
                                            if (!e.OnFire)
                                            {
                                                e.OnFire = true;
                                                e.FireGenerationTimer = 200;
                                                e.FireLifeTimer = 7000;
                                            }

                                            if (e.Health < 1)
                                            {
                                                CreateBigExplosion(e.Position);
                                                e.SpriteSheet = SoldierTankDieTexture;
                                                e.CurrentFrame = 0;
                                                e.TotalFrames = 6;
                                                e.EnemyState = 6;
                                                e.AttackTimer1 = 10000;
                                            }
                                        }
                                    }

                                    if (SB.EnemyState == 50)
                                    {
                                        // A 124 by 126 box centred on the particle, about four
                                        // times the area of the smaller box.
                                        SB.CollisionRect = new Rectangle((int)SB.Position.X - 62, (int)SB.Position.Y - 63, 124, 126);
                                        if (SB.CollisionRect.Intersects(e.CollisionRect))
                                        {
                                            // This particle removes five points at once, so a tank
                                            // with 5 or less health dies from one contact and also
                                            // throws debris.
                                            e.Health -= 5;
                                            SB.HasHit = true;
                                            e.ColorTint = Color.Red;

                                 
                                            if (e.Health < 1)
                                            {
                                                CreateBigExplosion(e.Position);
                                                GenerateDebrisParticleEffect(e.Position, 266);
                                                e.SpriteSheet = SoldierTankDieTexture;
                                                e.CurrentFrame = 0;
                                                e.TotalFrames = 6;
                                                e.EnemyState = 6;
                                                e.AttackTimer1 = 10000;
                                            }
                                        }
                                    }
                                }

                                // These particles are checked even when HasHit is set, and they
                                // deal no damage; on contact they are removed, leave a particle
                                // effect and play the explosion sound.
                                if (SB.EnemyState == 75 || SB.EnemyState == 76)
                                {
                                    // The box is placed by subtracting the particle's own origin,
                                    // so it covers the drawn sprite instead of sitting at a fixed
                                    // offset.
                                    SB.CollisionRect = new Rectangle((int)SB.Position.X - (int)SB.Origin.X, (int)SB.Position.Y - (int)SB.Origin.Y, 30, 16);
                                    if (SB.CollisionRect.Intersects(e.CollisionRect))
                                    {
                                        SB.Alive = false;
                                        GenerateParticleEffect(SB.Position, 50);
                                         BoomStickExplodeSE.Play();
                                    }
                                }
                            }
                        }                        
                    }

                    if (e.EnemyState == 2)  //Entrance state
                    {
                        // The timer also counts down during entry, so the first volley can come
                        // right after the tank reaches its spot.
                        e.AttackTimer1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        // An unflipped tank drives left one pixel per call until X is at most
                        // 1130; a flipped tank drives right until X is at least 150. Either way it
                        // then switches to shooting.
                        if (e.Flipper == SpriteEffects.None)
                        {                   
                            if (e.Position.X > 1130)
                            {
                                e.Velocity.X = -1f;
                            }
                            else
                            {
                                e.EnemyState = 3;
                            }

                        }

                        if (e.Flipper == SpriteEffects.FlipHorizontally)
                        {
                            if (e.Position.X < 150)
                            {
                                e.Velocity.X = 1f;                            }
                            else
                            {
                                e.EnemyState = 3;
                            }
                        }
                        // Velocity is added once per call and is not scaled by elapsed time, so
                        // entry speed follows the frame rate.
                        e.Position += e.Velocity;                        
                    }

                    if (e.EnemyState == 3)  //Shooting
                    {
                        e.AttackTimer1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

                        // A volley happens only when the timer runs out; the timer is then reset
                        // to a random 1000 to 1500 ms, which spaces the shots.
                        if (e.AttackTimer1 < 0)
                        {
                            if (e.Flipper == SpriteEffects.None)
                            {
                     
                                // Scrolling can push a shooting tank back outside its 150 to 1130
                                // band, in which case it returns to the entry state and drives
                                // back in.
                                if (e.Position.X > 1130)
                                {
                                    e.EnemyState = 2;
                                }

                                // The tank only fires when the player is more than 100 pixels
                                // ahead in the direction it faces; a tank at X 900 fires if the
                                // player's X is below 800. The two muzzle offsets give two bullets
                                // at different heights.
                                if (Callanix.Position.X < e.Position.X - 100)
                                {
                                    GenerateBadMGBulletTank(new Vector2(e.Position.X - 56, e.Position.Y + 51));
                                    GenerateBadMGBulletTank(new Vector2(e.Position.X - 52, e.Position.Y + 68));

                                }
                            }

                            if (e.Flipper == SpriteEffects.FlipHorizontally)
                            {
                                if (e.Position.X < 150)
                                {
                                    e.EnemyState = 2;
                                }

                                if (Callanix.Position.X > e.Position.X + 100)
                                {
                                    GenerateBadMGBulletTank(new Vector2(e.Position.X + 56, e.Position.Y + 51));
                                    GenerateBadMGBulletTank(new Vector2(e.Position.X + 52, e.Position.Y + 68));
                                }
                            }

                            e.AttackTimer1 = RandomBetween(1000, 1500);
                        }

                    }
                    // Dying state: the timer set at the kill counts down, and the frame is capped
                    // so the animation holds on its second-to-last frame.
                    if (e.EnemyState == 6)
                    {
                        e.AttackTimer1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        if (e.AttackTimer1 < 0)
                        {
                            e.Alive = false;
                        }
                        if (e.CurrentFrame >= e.TotalFrames - 2)
                        {
                            // With the 6 frames set at death, the cap is frame 4.
                            e.CurrentFrame = e.TotalFrames - 2;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Drives the player's death and respawn as a state machine on Callanix.EnemyState: 6 is
        /// the trigger, 7 plays the fall and animation, 8 spends a life or moves on, 9 waits for a
        /// continue, and 0 hands control back. The checks are separate ifs run in order, so a state
        /// set in one block is handled by the next block in the same call; for example, 6 becomes 7
        /// and at once runs one step of the death animation.
        /// </summary>
        public void HandleDeath(GameTime gameTime)
        {
            if (Callanix.EnemyState == 6)
            {

                // God mode or the boom screen cancels the death and returns the player straight to
                // state 0.
                if (!Callanix.GodMode && !ShowBoomScreen)
                {
                    PlayJimDeathSound();
                    SprayBlood(Callanix.Position, SpriteEffects.None, Color.White);
                    // Moving the hitbox far outside the play area keeps anything from colliding
                    // with the dying player.
                    Callanix.CollisionRect = new Rectangle(2000, 3000, 1, 1);
                    Callanix.CurrentFrame = 0;
                    // The origin depends on facing so the death frames line up with the standing
                    // sprite: 36 unflipped, 64 flipped.
                    Callanix.Origin.X = 36;
                    if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                    {
                        Callanix.Origin.X = 64;
                    }

                    Callanix.SpriteSheet = CallanixDie1;  // Callanix death animation
                    Callanix.TotalFrames = 8;
                    Callanix.AnimationSpeed = 200;
                    // State 7 counts this down in milliseconds, so the death lasts four seconds.
                    Callanix.DeathTimer = 4000;
                    Callanix.EnemyState = 7;
                }
                else
                {
                    Callanix.EnemyState = 0; // Get On Your Trolley
                }


            }

            if (Callanix.EnemyState == 7)
            {
                Callanix.DeathTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                // Once the animation passes frame 5 it is pinned at 6, so the body holds its
                // fallen pose while the timer runs out.
                if (Callanix.CurrentFrame > 5)
                {
                    Callanix.CurrentFrame = 6;
                }
                if (Callanix.DeathTimer <= 0)
                {
                    Callanix.EnemyState = 8;
                }
                // A player who died in the air drops 3.75 pixels per call until reaching
                // StartingY; a player already at or below it does not move.
                if (Callanix.Position.Y < Callanix.StartingY)
                {
                    Callanix.Position.Y += 3.75f;
                }
                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
            }

            if (Callanix.EnemyState == 8) //Continue?
            {
                // Here the frame is pinned at 5 while lives and continues are settled.
                if (Callanix.CurrentFrame > 4)
                {
                    Callanix.CurrentFrame = 5;
                }

                // With lives left, one is spent and the player respawns at (200, 100) with 5000 ms
                // of god mode, and both weapon slots are set back to 0 with 5 ammo.
                if (LivesLeft > 0)
                {
                    LivesLeft--;
                    Callanix.GodMode = true;
                    Callanix.GodTimer = 5000;
                    Callanix.Position = new Vector2(200, 100);
                    Callanix.SpriteSheet = CallanixJumpTexture; // Callanix jumpimg from skull tube trolley
                    Callanix.CurrentWeapon = 0;
                    Callanix.Ammo = 5;
                    Callanix.SecondWeapon = 0;
                    Callanix.SecondAmmo = 5;
                    Callanix.Flipper = SpriteEffects.None;
                    Callanix.EnemyState = 0; // Get On Your Trolley

                }
                else
                {
                    // With no lives, a remaining continue leads to the prompt in state 9; with
                    // neither, the weapons are reset and GameOver runs.
                    if (ContinuesLeft > 0)
                    {
                        Callanix.EnemyState = 9; // Continue?
                        Callanix.CurrentWeapon = 0;
                        Callanix.Ammo = 5;
                        Callanix.SecondWeapon = 0;
                        Callanix.SecondAmmo = 5;
                    }
                    else
                    {
                        Callanix.CurrentWeapon = 0;
                        Callanix.Ammo = 5;
                        Callanix.SecondWeapon = 0;
                        Callanix.SecondAmmo = 5;
                        GameOver(gameTime);
                    }
                }
            }



            if (Callanix.EnemyState == 9) // Continue?
            {
                if (Callanix.CurrentFrame > 4)
                {
                    Callanix.CurrentFrame = 5;
                }

                // Start must be pressed now and released in the previous pad state, so a press
                // held from before the prompt does not spend a continue until it is let go and
                // pressed again.
                var ButtonsNow = gamePadState.Buttons;

                if (ButtonsNow.Start == ButtonState.Pressed)
                {
                    if (previousGamePadState.Buttons.Start == ButtonState.Released)
                    {
                        ContinuesLeft--;
                        // Difficulty sets the restart supplies: setting 1 gives 4 lives and 7
                        // grenades, setting 2 gives 3 lives and 5 grenades, and any other value
                        // gives 3 lives and 3 grenades. The rest of the respawn matches the one in
                        // state 8.
                        if (DifficultySetting == 1)
                        {
                            LivesLeft = 4;
                            Callanix.GrenadeAmmo = 7;
                            Callanix.GodMode = true;
                            Callanix.GodTimer = 5000;
                            Callanix.Position = new Vector2(200, 100);
                            Callanix.SpriteSheet = CallanixJumpTexture; // Callanix jumpimg from skull tube trolley
                            Callanix.Flipper = SpriteEffects.None;
                            Callanix.EnemyState = 0; // Get On Your Trolley
                        }
                        else
                        {
                            LivesLeft = 3;
                            if (DifficultySetting == 2)
                            {
                                LivesLeft = 3;
                                Callanix.GrenadeAmmo = 5;
                            }
                            else
                            {
                                Callanix.GrenadeAmmo = 3;
                            }
                            Callanix.GodMode = true;
                            Callanix.GodTimer = 5000;
                            Callanix.Position = new Vector2(200, 100);
                            Callanix.SpriteSheet = CallanixJumpTexture; // Callanix jumpimg from skull tube trolley
                            Callanix.Flipper = SpriteEffects.None;
                            Callanix.EnemyState = 0; // Get On Your Trolley
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Plays the next of six death sounds in rotation. CurrentDeathSound wraps to 1 once it
        /// goes above 6, so successive calls play 1, 2, ... 6, 1. A value below 1 matches no
        /// branch, so the effect CallanixDeathSoundSE already holds is played.
        /// </summary>
        public void PlayJimDeathSound()
        {

            if (CurrentDeathSound > 6)
            {
                CurrentDeathSound = 1;
            }
            if (CurrentDeathSound == 1)
            {
                CallanixDeathSoundSE = JimDie1SE;
            }
            if (CurrentDeathSound == 2)
            {
                CallanixDeathSoundSE = JimDie2SE;
            }
            if (CurrentDeathSound == 3)
            {
                CallanixDeathSoundSE = JimDie3SE;
            }
            if (CurrentDeathSound == 4)
            {
                CallanixDeathSoundSE = JimDie4SE;
            }
            if (CurrentDeathSound == 5)
            {
                CallanixDeathSoundSE = JimDie5SE;
            }
            if (CurrentDeathSound == 6)
            {
                CallanixDeathSoundSE = JimDie6SE;
            }

            CallanixDeathSoundSE.Play();
            CurrentDeathSound++;

        }

        /// <summary>
        /// The same rotation with two zombie sounds, alternating 1 and 2.
        /// </summary>
        public void PlayZombieDeathSound()
        {
            if (CurrentZombieDieSound > 2)
            {
                CurrentZombieDieSound = 1;
            }
            if (CurrentZombieDieSound == 1)
            {
                ZombieDeathSoundSE = ZombieDie1SE;
            }
            if (CurrentZombieDieSound == 2)
            {
                ZombieDeathSoundSE = ZombieDie2SE;
            }
            ZombieDeathSoundSE.Play();
            CurrentZombieDieSound++;
        }



        /// <summary>
        /// Plays the death sound, stops the music and hands off to ResetGame; HandleDeath reaches
        /// it when lives and continues are both zero.
        /// </summary>
        public void GameOver(GameTime gameTime)
        {
            PlayJimDeathSound();
            MediaPlayer.Stop();
            ResetGame(gameTime);
        }

        /// <summary>
        /// Passes the position and the value 25 to GenerateParticleEffect.
        /// </summary>
        public void SprayBlood(Vector2 where, SpriteEffects flip, Color tint)
        {
            GenerateParticleEffect(where, 25);

        }
        /// <summary>
        /// Advances the two blood pools by one frame.
        /// </summary>
        public void UpdateBlood(GameTime gameTime)
        {

            foreach (GameObject e in BloodSpray1s)
            {
                if (e.Alive)
                {

                    // Flipped sprays get a fixed rightward velocity of 2 on every call; unflipped
                    // ones keep whatever velocity they already have.
                    if (e.Flipper == SpriteEffects.FlipHorizontally)
                    {
                        e.Velocity = new Vector2(2, 0);
                    }
                    e.Position += e.Velocity;
                    // The scroll offset keeps the spray attached to the scenery.
                    e.Position.X = e.Position.X + MainScroll;

                    e.Update(e.Position, e.Rotation, e.Origin, e.Scale, e.Depth, e.Flipper);
                    e.UpdateAnimation(gameTime, e.SpriteSheet, e.TotalFrames, e.AnimationSpeed);
                    // Sprays are retired at frame 5 whatever TotalFrames holds.
                    if (e.CurrentFrame >= 5)
                    {
                        e.Alive = false;
                    }
                }
            }

            foreach (GameObject e in GrossBloods)
            {
                if (e.Alive)
                {
                    // The end check runs before the animation step, so the object is retired on
                    // the call after it reaches its last frame; this pool is not shifted by
                    // MainScroll.
                    if (e.CurrentFrame >= e.TotalFrames - 1)
                    {
                        e.Alive = false;
                    }
                    e.Update(e.Position, e.Rotation, e.Origin, e.Scale, e.Depth, e.Flipper);
                    e.UpdateAnimation(gameTime, e.SpriteSheet, e.TotalFrames, e.AnimationSpeed);
                }
            }

        }

        /// <summary>
        /// Revives the first dead slot in BigBoom1s at the given position, plays the explosion
        /// sound and turns on camera shake; break stops after one slot. If every slot is alive,
        /// nothing happens: no explosion, no sound and no shake.
        /// </summary>
        public void CreateBigExplosion(Vector2 where)
        {
            foreach (GameObject O in BigBoom1s)
            {
                if (!O.Alive)
                {
                    O.Alive = true;
                    O.SpriteSheet = BigBoom1Texture;
                    // Only the X origin is set, so Y keeps whatever value the slot already had.
                    O.Origin.X = 75;
                    O.Position = where;
                    O.AnimationSpeed = 100;
                    O.TotalFrames = 10;
                    O.CurrentFrame = 0;
                    // The shadow is white with zero alpha.
                    O.Shadow = new Color(255, 255, 255, 0);
                    O.Velocity = new Vector2(0, -1);
                    Explosion1SE.Play();
                    CameraShake = true;
                    break;

                }
            }
        }

        /// <summary>
        /// The same pool pattern on BigBoom2s, with a 7-frame sheet centred by a (60, 60) origin
        /// and its own sound.
        /// </summary>
        public void CreateBigExplosion2(Vector2 Where)
        {
            foreach (GameObject O in BigBoom2s)
            {
                if (!O.Alive)
                {
                    O.Alive = true;
                    O.SpriteSheet = BigBoom2Texture;
                    O.Origin = new Vector2(60, 60);
                    O.Position = Where;
                    O.AnimationSpeed = 100;
                    O.TotalFrames = 7;
                    O.CurrentFrame = 0;
                    O.Shadow = new Color(255, 255, 255, 0);
                    O.Velocity = new Vector2(0, -1);
                    Explosion2SE.Play();
                    CameraShake = true;
                    break;

                }
            }
        }

        /// <summary>
        /// Pooled like the other explosions, but it plays no sound and does not shake the camera;
        /// it calls GenerateBoomLighting instead.
        /// </summary>
        public void CreateBoomSplode(Vector2 Where)
        {
            foreach (GameObject O in BoomSplodes)
            {
                if (!O.Alive)
                {
                    O.Alive = true;
                    O.SpriteSheet = BoomSplodeTexture;
                    O.AnimationSpeed = 100;
                    O.CurrentFrame = 0;
                    O.TotalFrames = 6;
                    O.Shadow = new Color(255, 255, 255, 0);
                    O.Velocity = new Vector2(0, -1);
                    // Position is set before GenerateBoomLighting reads O.Position.
                    O.Position = Where;
                    O.Origin = new Vector2(100, 50);
                    GenerateBoomLighting(O.Position);
                    break;

                }
            }
        }

        /// <summary>
        /// Smoke is pooled the same way, with no sound and no shake.
        /// </summary>
        public void CreateSmoke(Vector2 Where)
        {
            foreach (GameObject O in SmokeTrail1s)
            {
                if (!O.Alive)
                {
                    O.Alive = true;
                    O.SpriteSheet = SmokeTrail1Texture;
                    O.Origin = new Vector2(75, 100);
                    O.Position = Where;
                    O.AnimationSpeed = 100;
                    O.TotalFrames = 4;
                    O.CurrentFrame = 0;
                    O.Shadow = new Color(255, 255, 255, 0);
                    O.Velocity = new Vector2(0, -1);
                    break;

                }
            }
        }

        /// <summary>
        /// Advances every live explosion and smoke object: it shifts the object with the scroll,
        /// retires it at its last frame and steps its animation.
        /// </summary>
        public void UpdateExplosions(GameTime gameTime)
        {
            foreach (GameObject O in BigBoom1s)
            {
                if (O.Alive)
                {
                    // Scrolling is applied only when GameStatus is not 4 and Truck.Ammo is below
                    // 3; otherwise the effects stay fixed on screen.
                    if (GameStatus != 4 && Truck.Ammo < 3)
                    {
                        O.Position.X = O.Position.X + MainScroll;
                    }
                    // The check comes before UpdateAnimation, so an object is retired on the call
                    // after it reaches frame TotalFrames - 1.
                    if (O.CurrentFrame >= O.TotalFrames - 1)
                    {
                        O.Alive = false;

                    }
                    O.UpdateAnimation(gameTime, O.SpriteSheet, O.TotalFrames, O.AnimationSpeed);
                }
            }

            foreach (GameObject O in BigBoom2s)
            {
                if (O.Alive)
                {
                    if (GameStatus != 4 && Truck.Ammo < 3)
                    {
                        O.Position.X = O.Position.X + MainScroll;
                    }
                    if (O.CurrentFrame >= O.TotalFrames - 1)
                    {
                        O.Alive = false;

                    }
                    O.UpdateAnimation(gameTime, O.SpriteSheet, O.TotalFrames, O.AnimationSpeed);
                }
            }

            foreach (GameObject O in SmokeTrail1s)
            {
                if (O.Alive)
                {
                    if (GameStatus != 4 && Truck.Ammo < 3)
                    {
                        O.Position.X = O.Position.X + MainScroll;
                    }
                    // This method never clears Alive for smoke, so a smoke object loops its
                    // animation until cleared elsewhere.
                    O.UpdateAnimation(gameTime, O.SpriteSheet, O.TotalFrames, O.AnimationSpeed);
                }

            }

            foreach (GameObject O in BoomSplodes)
            {
                if (O.Alive)
                {
                    if (GameStatus != 4 && Truck.Ammo < 3)
                    {
                        O.Position.X = O.Position.X + MainScroll;
                    }
                    if (O.CurrentFrame >= O.TotalFrames - 1)
                    {
                        O.Alive = false;

                    }
                    O.UpdateAnimation(gameTime, O.SpriteSheet, O.TotalFrames, O.AnimationSpeed);
                }
            }
        }

        /// <summary>
        /// Draws each portal in list order.
        /// </summary>
        public void DrawPortals()
        {
            foreach (GameObject L in Portals)
            {
                L.Draw(spriteBatch);
            }
        }

        /// <summary>
        /// Draws the boss layers in a fixed back-to-front order. It switches the SpriteBatch to
        /// additive blending for the glowing parts and then back, so the caller must already have
        /// begun the batch and must end it afterwards.
        /// </summary>
        public void DrawBosses()
        {
            foreach (GameObject F in Monsters)
            {
                F.Draw(spriteBatch);
            }
            foreach (GameObject F in Bastards)
            {
                F.Draw(spriteBatch);
            }

            Plane.Draw(spriteBatch);

            // Ending and restarting the batch flushes everything drawn so far, so the additive
            // glow lands on top of the monsters and the plane.
            spriteBatch.End();
            spriteBatch.Begin(SpriteBlendMode.Additive);
            // Only particles with EnemyState 172 are drawn in the additive pass.
            foreach (GameObject F in Particles)
            {
                if (F.EnemyState == 172)
                {
                    F.Draw(spriteBatch);
                }
            }
            if (Plane.Alive && Plane.EnemyState < 10)
            {
                // The light sits at a fixed offset below the plane while the plane is alive and in
                // a state below 10.
                spriteBatch.Draw(PlaneLightTexture, new Vector2(Plane.Position.X - 22, Plane.Position.Y + 82), Color.White);
            }


            spriteBatch.End();
            // Back to alpha blending; Begin(SpriteBlendMode) uses deferred sorting, so each later
            // Draw covers the earlier ones.
            spriteBatch.Begin(SpriteBlendMode.AlphaBlend);


            // The car is built in layers: interior, Butch, the bubble, then the body over them,
            // then the wheels, with the brain, its holes and chunks on top.
            BossCarInterior.Draw(spriteBatch);

            Butch.Draw(spriteBatch);


            BossCarBubble.Draw(spriteBatch);      // Car bubble  


            BossCarBody.Draw(spriteBatch);


            foreach (GameObject F in BossCarWheels)
            {
                F.Draw(spriteBatch);
            }

            Brain.Draw(spriteBatch);

            foreach (GameObject F in BrainHoles)
            {
                F.Draw(spriteBatch);
            }

            foreach (GameObject F in BrainChunks)
            {
                F.Draw(spriteBatch);
            }

        }

        /// <summary>
        /// Every pooled effect object is passed to Draw, alive or not, in the order big boom 1, big
        /// boom 2, smoke, splodes.
        /// </summary>
        public void DrawExplosions()
        {
            foreach (GameObject F in BigBoom1s)
            {
                F.Draw(spriteBatch);
            }
            foreach (GameObject F in BigBoom2s)
            {
                F.Draw(spriteBatch);
            }
            foreach (GameObject F in SmokeTrail1s)
            {
                F.Draw(spriteBatch);
            }
            foreach (GameObject F in BoomSplodes)
            {
                F.Draw(spriteBatch);
            }
        }

        /// <summary>
        /// Draws the enemy pools in a fixed order.
        /// </summary>
        public void DrawEnemies()
        {

            foreach (GameObject F in NewWraiths)
            {
                F.Draw(spriteBatch);
            }

            foreach (GameObject F in Zombies)
            {
                F.Draw(spriteBatch);
            }

            foreach (GameObject F in SoldierTanks)
            {
                F.Draw(spriteBatch);
            }

            foreach (GameObject F in Skeles)
            {
                F.Draw(spriteBatch);
            }

            foreach (GameObject F in BatBodies)
            {
                F.Draw(spriteBatch);
            }

            // From the particle pool, only EnemyState 8708 is drawn here, between the bats and the
            // skull rocks.
            foreach (GameObject F in Particles)
            {
                if (F.EnemyState == 8708)
                {
                    F.Draw(spriteBatch);
                }
            }

            foreach (GameObject F in SkullRocks)
            {
                F.Draw(spriteBatch);
            }

            foreach (GameObject F in NewBlobs)
            {
                F.Draw(spriteBatch);
            }

            foreach (GameObject F in Bikers)
            {
                // Bikers in state 0 or 1 are not drawn.
                if (F.EnemyState > 1)
                {
                    F.Draw(spriteBatch);
                }
            }

            foreach (GameObject F in TubSoldiers)
            {
                F.Draw(spriteBatch);
            }

            foreach (GameObject F in GrossBloods)
            {
                F.Draw(spriteBatch);
            }

            // The skull boss is drawn between the gross blood and the second soldiers.
            SkullBoss.Draw(spriteBatch);
            foreach (GameObject F in Soldier2s)
            {
                F.Draw(spriteBatch);
            }
            foreach (GameObject F in Shields)
            {
                F.Draw(spriteBatch);
            }
            foreach (GameObject F in Ogres)
            {
                F.Draw(spriteBatch);
            }

            foreach (GameObject F in Fodders)
            {
                F.Draw(spriteBatch);
            }
            foreach (GameObject F in CloudGals)
            {
                F.Draw(spriteBatch);
            }


            foreach (GameObject F in SkullGals)
            {
                F.Draw(spriteBatch);
            }

            foreach (GameObject F in Worms)
            {
                F.Draw(spriteBatch);
            }
        }

        public void DrawBlood()
        {
            foreach (GameObject F in BloodSpray1s)
            {
                F.Draw(spriteBatch);
            }
        }

        /// <summary>
        /// Handles the end of the first area through Brain.EnemyState: 10 picks a tip image, 11
        /// shows the AREA COMPLETE texture at zero alpha, and 12 fades the screen in and then
        /// starts level 2. It both draws and changes game state, so it must run inside an active
        /// SpriteBatch.
        /// </summary>
        public void DrawLevel1End()
        {
            if (Brain.EnemyState == 10) // Explode Brain 
            {
                // The roll is split into five bands of 100; TipNr 250 falls in 201 to 300 and
                // selects Tip3Texture. This runs on every call while the brain stays in state 10,
                // so the tip is re-rolled each frame and the last roll is kept.
                int TipNr = RandomBetween(1, 500);

                if (TipNr < 101)
                {
                    CurrentTip = Tip1Texture;
                }
                if (TipNr > 100 && TipNr < 201)
                {
                    CurrentTip = Tip2Texture;
                }
                if (TipNr > 200 && TipNr < 301)
                {
                    CurrentTip = Tip3Texture;
                }
                if (TipNr > 300 && TipNr < 401)
                {
                    CurrentTip = Tip4Texture;
                }
                if (TipNr > 400)
                {
                    CurrentTip = Tip5Texture;
                }
            }

            // To show the black screen with the AREA COMPLETE text on
            if (Brain.EnemyState == 11) // Black screen,Area Complete Show it
            {
                // Alpha is reset to 0 here so the fade in state 12 starts from transparent.
                ScreenFadeAlpha = 0;
                spriteBatch.Draw(AreaCompleteTexture, Vector2.Zero, new Color(255, 255, 255, (int)ScreenFadeAlpha));
            }

            if (Brain.EnemyState == 12) // Fade in AREA COMPLETE text
            {
                // Alpha climbs by 2 per call, reaching 248 from 0 after 124 calls; after that the
                // code waits for Brain.AttackTimer1 to go negative.
                if (ScreenFadeAlpha < 248)
                {
                    ScreenFadeAlpha += 2;
                }
                else
                {
                    if (Brain.AttackTimer1 < 0)
                    {
                        // State 13 with Alive false keeps this sequence from running again.
                        Brain.EnemyState = 13;
                        Brain.Alive = false;
                        GameStatus = 4; // Start Level 2
                        BeginLevel2Event = 1;

                        ScreenFadeAlpha = 0;
                        TruckStartSE.Play();
                        // Truck.AttackTimer1 gets 5000 ms and the area text positions go back to 0
                        // for the opening of level 2.
                        Truck.AttackTimer1 = 5000;
                        AreaTextXPosition = 0;
                        AreaTextYPosition = 0;

                        MediaPlayer.Play(Level2Music);
                        MediaPlayer.IsRepeating = true;
                        // Returning skips the fade draws below for this frame, since alpha was
                        // just reset to 0.
                        return;
                    }
                }

                //Black screen with AREA Complete title drawn on it
                spriteBatch.Draw(WhiteTexture, Vector2.Zero, null, new Color(255, 255, 255, (int)ScreenFadeAlpha), 0, Vector2.Zero, new Vector2(2, 2), SpriteEffects.None, 0.5f);
                // The backdrop above is the white texture drawn at twice its size; the tip and
                // then the title are drawn over it, all at the same fade alpha.
                spriteBatch.Draw(CurrentTip, Vector2.Zero, new Color(255, 255, 255, (int)ScreenFadeAlpha));
                spriteBatch.Draw(AreaCompleteTexture, Vector2.Zero, new Color(255, 255, 255, (int)ScreenFadeAlpha));
            }
        }



    }
}
