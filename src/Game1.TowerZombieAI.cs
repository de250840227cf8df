/*
 * Runs the per-frame logic for a tower enemy, the flame thrower and soldier it releases, and
 * zombies. Each method walks a shared list, drives an integer EnemyState with millisecond timers
 * taken from GameTime, and tests the projectile lists Bullets, MGBullets, SBullets and BoomSticks
 * and the shared Particles pool against each enemy's CollisionRect. The tower also drives shared
 * level state: CameraShake, ScrollLock, the QuakeLoop sound and GoCount. It creates the thrower
 * and soldier when its rise animation ends, and once wrecked it crushes those same objects. Tower,
 * thrower and soldier objects are moved by MainScroll and dropped past the left edge. Some loops
 * leave early with return or break, which skips the remaining objects for that frame.
 */
using System;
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

        //bullet class
        // bool for Muzzle Bullet class
        //EE class

        #region Zombie_properties
        //zombie graphics textures


        //zombie class
        #endregion

        #region Tower_properties



        #endregion


        #region EverythingElse_properties


        // TOWER Properties

        // Effects

        #endregion

        public void TowerAI(GameTime gameTime)
        {
            // Each alive tower runs, in order, its rise (states 1 and 2), its gun (states 3 to 5),
            // damage and wreck handling (state 3 and up), then scroll and animation; soldiers are
            // updated in a second loop after all towers.
            foreach (GameObject Tower in Towers)
            {
                if (Tower.Alive == true)
                {
                    #region Tower_Health_Animations
                    // State 1 is the rise: debris on a 1000 ms ParticleTimer countdown, screen
                    // shake and a looping quake sound. When the timer first runs out the state
                    // becomes 2, and because the state 2 block below is a separate if, it also
                    // runs in this same frame.
                    if (Tower.EnemyState == 1)
                    {
                        // ParticleTimer counts down by the frame's elapsed milliseconds; a
                        // negative value means the interval has passed.
                        Tower.ParticleTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

                        if (Tower.ParticleTimer < 0)
                        {
                            // The debris point is the sprite's top-left corner (Position minus
                            // Origin) shifted by 130 and 380.
                            GenerateDebrisParticleEffect(new Vector2(Tower.Position.X - Tower.Origin.X + 130, Tower.Position.Y - Tower.Origin.Y + 380), 47);
                            Tower.ParticleTimer = 1000;
                            Tower.EnemyState = 2;
                        }
                        // CameraShake is shared with the rest of the game; it is requested on
                        // every frame of the rise, not just once.
                        if (!CameraShake)
                        {
                            CameraShake = true;
                        }

                        // Starting the sound only when it is Stopped keeps it from being restarted
                        // on every frame while it plays.
                        if (QuakeLoop.State == SoundState.Stopped)
                        {
                            QuakeLoop.Play();
                        }
                    }


                    // State 2 keeps the debris coming and waits for the rise animation to finish
                    // before switching to the static tower.
                    if (Tower.EnemyState == 2)
                    {
                        Tower.ParticleTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

                        if (Tower.ParticleTimer < 0)
                        {
                            GenerateDebrisParticleEffect(new Vector2(Tower.Position.X - Tower.Origin.X + 130, Tower.Position.Y - Tower.Origin.Y + 380), 47);
                            Tower.ParticleTimer = 1000;
                            // The state is already 2 here, so only the timer reset has any effect.
                            Tower.EnemyState = 2;
                        }

                        // Both tests must pass: the sprite is on its last frame, and Timer, which
                        // this method does not change, is at least 900. For example, with
                        // TotalFrames 6 the switch waits for CurrentFrame 5.
                        if (Tower.CurrentFrame >= Tower.TotalFrames - 1 && Tower.Timer >= 900)
                        {
                            // The sprite becomes the one-frame TowerTexture, so CurrentFrame goes
                            // back to 0 to stay within the new frame range.
                            Tower.SpriteSheet = TowerTexture;
                            Tower.CurrentFrame = 0;
                            Tower.TotalFrames = 1;

                            // The flame thrower is placed at the tower's position and the soldier
                            // 64 right and 59 down from it.
                            GenerateTowerThrower(Tower.Position);
                            GenerateTowerSoldier(Tower.Position + new Vector2(64, 59));

                            // State 3 starts the gun cycle and is the first state in which the
                            // tower can be damaged.
                            Tower.EnemyState = 3;

                            // Stopping the loop here pairs with the Stopped check in state 1,
                            // which only restarts the sound once it has ended.
                            QuakeLoop.Stop();
                        }


                        // Shake keeps being requested until the state leaves 2; this method never
                        // clears CameraShake.
                        if (!CameraShake)
                        {
                            CameraShake = true;
                        }
                    }


                    // While the tower is not wrecked and has scrolled left of x 1030, ScrollLock
                    // is held on; this method releases it only when the tower's health drops below
                    // 1.
                    if (Tower.EnemyState < 6 && Tower.Position.X < 1030 && ScrollLock == false)
                    {
                        ScrollLock = true;
                    }
                    #endregion

                    #region Tower_Gun_AI

                    // Gun cycle for states 3 to 5: a burst of six shots, with Ammo counting 0 to
                    // 5, followed by a longer pause.
                    if (Tower.EnemyState < 6 && Tower.EnemyState > 2)
                    {
                        // AttackRate1 is only decremented here and never reset, so once it goes
                        // negative, AttackTimer1 alone paces the shots.
                        Tower.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        Tower.AttackTimer1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;


                        // Both countdowns must be negative to fire. Only one shot fires per pass:
                        // each shot resets AttackTimer1 to a positive value, and every later step
                        // also tests AttackTimer1 < 0.
                        if (Tower.AttackRate1 < 0 && Tower.AttackTimer1 < 0)
                        {
                            // Do machine gun Action
                            if (Tower.Ammo == 0 && Tower.AttackTimer1 < 0)
                            {
                                // Shots cycle through three muzzle points near the sprite's
                                // top-left corner, at (20,88), (17,86) and (23,90). The Ammo index
                                // and GrenadeAmmo are passed through to the bullet generator.
                                GenerateBadMGBullet(new Vector2(Tower.Position.X - Tower.Origin.X + 20, Tower.Position.Y - Tower.Origin.Y + 88), 0, Tower.GrenadeAmmo);
                                Tower.Ammo += 1;
                                Tower.AttackTimer1 = 40;
                                //EFFECTS
                                LightGun2Pos = new Vector2(Tower.Position.X - 35, Tower.Position.Y + 23);
                                // LightGun2 and LightGun2Pos are shared light effect state. They
                                // are placed relative to Position, not to the sprite corner used
                                // for the bullets.
                                LightGun2 = true;
                            }

                            if (Tower.Ammo == 1 && Tower.AttackTimer1 < 0)
                            {
                                GenerateBadMGBullet(new Vector2(Tower.Position.X - Tower.Origin.X + 17, Tower.Position.Y - Tower.Origin.Y + 86), 1, Tower.GrenadeAmmo);
                                Tower.Ammo += 1;
                                Tower.AttackTimer1 = 40;
                                //EFFECTS
                                LightGun2Pos = new Vector2(Tower.Position.X - 35, Tower.Position.Y + 23);
                                LightGun2 = true;
                            }

                            if (Tower.Ammo == 2 && Tower.AttackTimer1 < 0)
                            {
                                GenerateBadMGBullet(new Vector2(Tower.Position.X - Tower.Origin.X + 23, Tower.Position.Y - Tower.Origin.Y + 90), 2, Tower.GrenadeAmmo);
                                Tower.Ammo += 1;
                                Tower.AttackTimer1 = 40;
                                //EFFECTS
                                LightGun2Pos = new Vector2(Tower.Position.X - 35, Tower.Position.Y + 23);
                                LightGun2 = true;
                            }

                            if (Tower.Ammo == 3 && Tower.AttackTimer1 < 0)
                            {
                                GenerateBadMGBullet(new Vector2(Tower.Position.X - Tower.Origin.X + 20, Tower.Position.Y - Tower.Origin.Y + 88), 3, Tower.GrenadeAmmo);
                                Tower.Ammo += 1;
                                Tower.AttackTimer1 = 40;
                                //EFFECTS
                                LightGun2Pos = new Vector2(Tower.Position.X - 35, Tower.Position.Y + 23);
                                LightGun2 = true;
                            }

                            if (Tower.Ammo == 4 && Tower.AttackTimer1 < 0)
                            {
                                GenerateBadMGBullet(new Vector2(Tower.Position.X - Tower.Origin.X + 17, Tower.Position.Y - Tower.Origin.Y + 86), 4, Tower.GrenadeAmmo);
                                Tower.Ammo += 1;
                                Tower.AttackTimer1 = 40;
                                //EFFECTS
                                LightGun2Pos = new Vector2(Tower.Position.X - 35, Tower.Position.Y + 23);
                                LightGun2 = true;
                            }

                            // The sixth shot ends the burst: Ammo goes to 6 and is wrapped to 0
                            // below, and GrenadeAmmo counts completed bursts.
                            if (Tower.Ammo == 5 && Tower.AttackTimer1 < 0)
                            {
                                GenerateBadMGBullet(new Vector2(Tower.Position.X - Tower.Origin.X + 23, Tower.Position.Y - Tower.Origin.Y + 90), 5, Tower.GrenadeAmmo);
                                Tower.Ammo += 1;
                                Tower.GrenadeAmmo += 1;
                                //EFFECTS
                                LightGun2Pos = new Vector2(Tower.Position.X - 35, Tower.Position.Y + 23);
                                LightGun2 = true;

                                // If GrenadeAmmo started this burst between 0 and 3, the increment
                                // makes it 1 to 4, so the pause is 1600 ms. The 40 ms value is
                                // used only if GrenadeAmmo was already 4 or more, or negative. For
                                // example, bursts one to four end with GrenadeAmmo 1, 2, 3 and 4,
                                // and the fourth wraps it to 0.
                                if (Tower.GrenadeAmmo == 1 || Tower.GrenadeAmmo == 2 || Tower.GrenadeAmmo == 3 || Tower.GrenadeAmmo == 4)
                                {
                                    Tower.AttackTimer1 = 1600;
                                }
                                else
                                {
                                    Tower.AttackTimer1 = 40;
                                }

                                if (Tower.Ammo >= 6) { Tower.Ammo = 0; }
                                // The wrap comes after the pause length has been chosen, so a
                                // count of 4 still gets the 1600 ms pause.
                                if (Tower.GrenadeAmmo >= 4) { Tower.GrenadeAmmo = 0; }
                            }
                        }
                    }
                    #endregion

                    // Broken tower collision detection and other things
                    #region Tower_Collisions
                    if (Tower.EnemyState >= 6)
                    {
                        // In wreck states (6 and up), a live thrower below state 6 whose box
                        // touches the tower's box is switched to its dying sheet. The values match
                        // the ones TowerThrowerAI uses when a thrower's health runs out.
                        foreach (GameObject TowerThrower in TowerThrowers)
                        {
                            if (TowerThrower.Alive == true && TowerThrower.CollisionRect.Intersects(Tower.CollisionRect) && TowerThrower.EnemyState < 6)
                            {
                                TowerThrower.EnemyState = 6;
                                TowerThrower.CurrentFrame = 0;
                                TowerThrower.SpriteSheet = TowerThrowerDieTexture;
                                TowerThrower.TotalFrames = 6;
                                TowerThrower.AttackTimer1 = 10000;
                                // The return leaves TowerAI at once. Remaining towers and the
                                // whole soldier loop, including their scroll step, skip this frame
                                // and resume on the next.
                                return;
                            }
                        }
                        // Soldiers touching the wreck are removed on the spot with a blood spray;
                        // they get no death animation.
                        foreach (GameObject TowerSoldier in TowerSoldiers)
                        {
                            if (TowerSoldier.Alive == true && TowerSoldier.CollisionRect.Intersects(Tower.CollisionRect))
                            {
                                SprayBlood(TowerSoldier.Position, SpriteEffects.None, Color.White);
                                TowerSoldier.Alive = false;
                            }
                        }
                        // The wreck animation is held on its second-to-last frame; with 6 frames
                        // it stays on frame 4.
                        if (Tower.CurrentFrame >= Tower.TotalFrames - 2)
                        {
                            Tower.CurrentFrame = Tower.TotalFrames - 2;
                        }
                    }

                    // Damage is only taken in states 3 to 5, after the rise has finished and
                    // before the wreck.
                    if (Tower.EnemyState < 6 && Tower.EnemyState > 2)
                    {
                        foreach (GameObject Bullet in Bullets)
                        {
                            if (Bullet.Alive == true)
                            {
                                // Projectile boxes are rebuilt from the current position with a
                                // fixed size before each test: 11 by 7 for Bullets, 25 by 10 for
                                // MGBullets and 12 by 12 for SBullets. The other AI methods use
                                // the same sizes.
                                Bullet.CollisionRect = new Rectangle((int)Bullet.Position.X, (int)Bullet.Position.Y, 11, 7);

                                if (Bullet.CollisionRect.Intersects(Tower.CollisionRect))
                                {
                                    // Killing the bullet on contact means it can hit only one
                                    // target; each hit costs the tower 1 health and tints it red.
                                    Bullet.Alive = false;
                                    Tower.Health -= 1;
                                    Tower.ColorTint = Color.Red;
                                }
                            }
                        }
                        foreach (GameObject MGBullet in MGBullets)
                        {
                            if (MGBullet.Alive == true)
                            {
                                MGBullet.CollisionRect = new Rectangle((int)MGBullet.Position.X, (int)MGBullet.Position.Y, 25, 10);

                                if (MGBullet.CollisionRect.Intersects(Tower.CollisionRect))
                                {
                                    Tower.Health -= 1;
                                    MGBullet.Alive = false;
                                    Tower.ColorTint = Color.Red;
                                }
                            }
                        }
                        // BoomSticks do no direct damage here; on contact only their state is set
                        // to 6.
                        foreach (GameObject BoomStick in BoomSticks)
                        {
                            if (BoomStick.Alive == true && BoomStick.CollisionRect.Intersects(Tower.CollisionRect))
                            {
                                BoomStick.EnemyState = 6;
                            }
                        }
                        foreach (GameObject SBullet in SBullets)
                        {
                            if (SBullet.Alive == true)
                            {
                                SBullet.CollisionRect = new Rectangle((int)SBullet.Position.X, (int)SBullet.Position.Y, 12, 12);

                                if (SBullet.CollisionRect.Intersects(Tower.CollisionRect))
                                {
                                    Tower.Health -= 1;
                                    SBullet.Alive = false;
                                    Tower.ColorTint = Color.Red;
                                }
                            }
                        }


                        // Particles are handled by their EnemyState kind. Kinds 70 and 71 deal 1
                        // and set the tower on fire, kind 50 deals 5 over a larger box, and kinds
                        // 75 and 76 are removed on contact and spawn a kind 50 effect with the
                        // explosion sound.
                        foreach (GameObject Particle in Particles)
                        {
                            if (Particle.Alive == true)
                            {

                                // HasHit makes a damaging particle count only once. After its
                                // first hit on any target it deals no more damage, although it
                                // stays alive.
                                if (Particle.HasHit == false)
                                {
                                    if (Particle.EnemyState == 70 || Particle.EnemyState == 71)
                                    {
                                        // The box is 60 by 62, centred on Position (half sizes 30
                                        // and 31).
                                        Particle.CollisionRect = new Rectangle((int)Particle.Position.X - 30, (int)Particle.Position.Y - 31, 60, 62);

                                        if (Particle.CollisionRect.Intersects(Tower.CollisionRect))
                                        {
                                            Tower.Health -= 1;
                                            Particle.HasHit = true;
                                            Tower.ColorTint = Color.Red;

                                            // Fire only starts if the tower is not already
                                            // burning, so a repeat hit does not restart the 7000
                                            // ms burn or the 200 ms generation timer.
                                            if (Tower.OnFire == false)
                                            {
                                                Tower.OnFire = true;
                                                Tower.FireGenerationTimer = 200;
                                                Tower.FireLifeTimer = 7000;
                                            }
                                        }
                                    }
                                    if (Particle.EnemyState == 50)
                                    {
                                        // The box is 124 by 126, centred on Position, and a hit
                                        // costs 5 health instead of 1.
                                        Particle.CollisionRect = new Rectangle((int)Particle.Position.X - 62, (int)Particle.Position.Y - 63, 124, 126);

                                        if (Particle.CollisionRect.Intersects(Tower.CollisionRect))
                                        {
                                            Particle.HasHit = true;
                                            Tower.Health -= 5;
                                            Tower.ColorTint = Color.Red;
                                        }
                                    }
                                }
                                // These kinds are tested on every frame regardless of HasHit until
                                // one touches the tower. Their box starts at Position minus Origin
                                // and is 30 by 16.
                                if (Particle.EnemyState == 75 || Particle.EnemyState == 76)
                                {
                                    Particle.CollisionRect = new Rectangle((int)Particle.Position.X - (int)Particle.Origin.X, (int)Particle.Position.Y - (int)Particle.Origin.Y, 30, 16);

                                    if (Particle.CollisionRect.Intersects(Tower.CollisionRect))
                                    {
                                        Particle.Alive = false;
                                        GenerateParticleEffect(Particle.Position, 50);

                                        BoomStickExplodeSE.Play();
                                    }

                                }
                            }

                        }
                        // Below 1 health the tower is destroyed: it frees the scroll, sets GoCount
                        // to 4 and plays the 6-frame die sheet from frame 0. ParticleTimer is set
                        // to 200 for a second explosion.
                        if (Tower.Health < 1)
                        {
                            ScrollLock = false;
                            GoCount = 4;
                            Tower.EnemyState = 6;
                            Tower.ParticleTimer = 200;
                            Tower.CurrentFrame = 0;
                            Tower.SpriteSheet = TowerDieTexture;
                            Tower.TotalFrames = 6;

                            // Two effects and a debris burst are placed relative to Position, not
                            // to the sprite corner.
                            GenerateParticleEffect(new Vector2(Tower.Position.X + 82, Tower.Position.Y + 240), 1);
                            GenerateParticleEffect(new Vector2(Tower.Position.X + 176, Tower.Position.Y + 332), 1);

                            GenerateDebrisParticleEffect(new Vector2(Tower.Position.X + 130, Tower.Position.Y + 260), 21);
                            CameraShake = true;


                            BarrelExplosionSE.Play();
                        }
                    }
                    // State 6 waits 200 ms, then sets off one more explosion and moves to 7. This
                    // check comes after the health check, so the countdown already runs in the
                    // frame the tower is destroyed.
                    if (Tower.EnemyState == 6)
                    {
                        Tower.ParticleTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

                        if (Tower.ParticleTimer < 0)
                        {
                            GenerateParticleEffect(new Vector2(Tower.Position.X + 195, Tower.Position.Y + 265), 1);
                            GenerateDebrisParticleEffect(new Vector2(Tower.Position.X + 195, Tower.Position.Y + 260), 21);
                            CameraShake = true;
                            BarrelExplosionSE.Play();

                            // State 7 has no block of its own; the state 6-and-up checks above
                            // keep crushing nearby objects and holding the animation frame.
                            Tower.EnemyState = 7;
                        }
                    }
                    #endregion

                    #region Tower_Effects_Collisions
                    // Towers are dropped once they pass x -300, but the rest of this pass still
                    // runs for them in this frame.
                    if (Tower.Position.X < -300)
                    {
                        Tower.Alive = false;
                    }

                    // The box is rebuilt before the scroll step, so the collision tests on the
                    // next frame use the position from before this frame's MainScroll shift.
                    Tower.CollisionRect = new Rectangle((int)Tower.Position.X + 40, (int)Tower.Position.Y + 40, 188, 354);
                    // MainScroll is added on every frame so the tower moves with the level, and
                    // Update then receives the shifted position.
                    Tower.Position.X += MainScroll;
                    Tower.Update(Tower.Position, Tower.Rotation, Tower.Origin, Tower.Scale, Tower.Depth, Tower.Flipper);
                    Tower.UpdateAnimation(gameTime, Tower.SpriteSheet, Tower.TotalFrames, Tower.AnimationSpeed);
                    #endregion
                }
            }
            // The soldier pass does only culling, scrolling and animation; soldiers are removed by
            // the tower's wreck check above.
            foreach (GameObject TowerSoldier in TowerSoldiers)
            {
                if (TowerSoldier.Alive == true)
                {
                    // Soldiers are culled at -200, a smaller margin than the -300 used for towers
                    // and throwers.
                    if (TowerSoldier.Position.X < -200)
                    {
                        TowerSoldier.Alive = false;
                    }

                    TowerSoldier.Position.X += MainScroll;
                    // Unlike the tower's, the soldier's box is built after the scroll step: 70 by
                    // 90, starting 50 left of and 20 above Position.
                    TowerSoldier.CollisionRect = new Rectangle((int)TowerSoldier.Position.X - 50, (int)TowerSoldier.Position.Y - 20, 70, 90);
                    TowerSoldier.Update(TowerSoldier.Position, TowerSoldier.Rotation, TowerSoldier.Origin, TowerSoldier.Scale, TowerSoldier.Depth, TowerSoldier.Flipper);
                    TowerSoldier.UpdateAnimation(gameTime, TowerSoldier.SpriteSheet, TowerSoldier.TotalFrames, TowerSoldier.AnimationSpeed);
                }
            }

        }

        /// <summary>
        /// Thrower pass: state 1 fires flame bursts, state 6 is dying, and states below 6 take
        /// damage; culling, scroll and animation then follow as for towers.
        /// </summary>
        public void TowerThrowerAI(GameTime gameTime)
        {
            foreach (GameObject TowerThrower in TowerThrowers)
            {
                if (TowerThrower.Alive == true)
                {
                    #region ThrowerState
                    // AttackTimer1 is the pause between bursts and AttackRate1 the gap between
                    // shots; both count down in milliseconds.
                    if (TowerThrower.EnemyState == 1)
                    {
                        TowerThrower.AttackTimer1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        TowerThrower.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

                        // Worked example at about 16.7 ms per frame: a 40 ms gap goes 23.3, 6.6,
                        // then -10, so one flame fires every third frame. A 40-shot burst
                        // therefore takes about two seconds before the 4000 ms pause.
                        if (TowerThrower.AttackTimer1 < 0 && TowerThrower.AttackRate1 < 0)
                        {
                            // The flame spawns 336 below Position and takes the thrower's flip, so
                            // its direction follows the sprite's facing.
                            GenerateTowerPlasmaFire(new Vector2(TowerThrower.Position.X, TowerThrower.Position.Y + 336), TowerThrower.Flipper);
                            TowerThrower.AttackRate1 = 40;
                            TowerThrower.Ammo += 1;
                            // The flame sound only starts when it is not already playing, so it
                            // runs through the whole burst; it is stopped when the burst ends.
                            if (TowerFlameThrowerSE.State != SoundState.Playing) { TowerFlameThrowerSE.Play(); }
                            if (TowerThrower.Ammo >= 40)
                            {
                                TowerThrower.Ammo = 0;
                                TowerThrower.AttackTimer1 = 4000;
                                TowerFlameThrowerSE.Stop();
                            }

                        }

                    }
                    // While dying, the flame sound is cut and the death animation is held on its
                    // second-to-last frame.
                    if (TowerThrower.EnemyState == 6)
                    {
                        if (TowerFlameThrowerSE.State == SoundState.Playing) { TowerFlameThrowerSE.Stop(); }
                        if (TowerThrower.CurrentFrame >= TowerThrower.TotalFrames - 2)
                        {
                            TowerThrower.CurrentFrame = TowerThrower.TotalFrames - 2;
                        }
                    }
                    #endregion

                    #region Collision
                    // The thrower gets the same projectile and particle tests as the tower, with
                    // the same damage values, while it is below state 6.
                    if (TowerThrower.EnemyState < 6)
                    {
                        foreach (GameObject Bullet in Bullets)
                        {
                            if (Bullet.Alive == true)
                            {
                                Bullet.CollisionRect = new Rectangle((int)Bullet.Position.X, (int)Bullet.Position.Y, 11, 7);

                                if (Bullet.CollisionRect.Intersects(TowerThrower.CollisionRect))
                                {
                                    Bullet.Alive = false;
                                    TowerThrower.Health -= 1;
                                    TowerThrower.ColorTint = Color.Red;
                                }
                            }
                        }
                        foreach (GameObject MGBullet in MGBullets)
                        {
                            if (MGBullet.Alive == true)
                            {
                                MGBullet.CollisionRect = new Rectangle((int)MGBullet.Position.X, (int)MGBullet.Position.Y, 25, 10);

                                if (MGBullet.CollisionRect.Intersects(TowerThrower.CollisionRect))
                                {
                                    TowerThrower.Health -= 1;
                                    MGBullet.Alive = false;
                                    TowerThrower.ColorTint = Color.Red;
                                }
                            }
                        }
                        foreach (GameObject BoomStick in BoomSticks)
                        {
                            if (BoomStick.Alive == true && BoomStick.CollisionRect.Intersects(TowerThrower.CollisionRect))
                            {
                                BoomStick.EnemyState = 6;
                            }
                        }
                        foreach (GameObject SBullet in SBullets)
                        {
                            if (SBullet.Alive == true)
                            {
                                SBullet.CollisionRect = new Rectangle((int)SBullet.Position.X, (int)SBullet.Position.Y, 12, 12);

                                if (SBullet.CollisionRect.Intersects(TowerThrower.CollisionRect))
                                {
                                    TowerThrower.Health -= 1;
                                    SBullet.Alive = false;
                                    TowerThrower.ColorTint = Color.Red;
                                }
                            }
                        }

                        foreach (GameObject Particle in Particles)
                        {
                            if (Particle.Alive == true)
                            {

                                if (Particle.HasHit == false)
                                {
                                    if (Particle.EnemyState == 70 || Particle.EnemyState == 71)
                                    {
                                        Particle.CollisionRect = new Rectangle((int)Particle.Position.X - 30, (int)Particle.Position.Y - 31, 60, 62);

                                        if (Particle.CollisionRect.Intersects(TowerThrower.CollisionRect))
                                        {
                                            TowerThrower.Health -= 1;
                                            Particle.HasHit = true;
                                            TowerThrower.ColorTint = Color.Red;

                                            if (TowerThrower.OnFire == false)
                                            {
                                                TowerThrower.OnFire = true;
                                                TowerThrower.FireGenerationTimer = 200;
                                                TowerThrower.FireLifeTimer = 7000;
                                            }
                                        }
                                    }
                                    if (Particle.EnemyState == 50)
                                    {
                                        Particle.CollisionRect = new Rectangle((int)Particle.Position.X - 62, (int)Particle.Position.Y - 63, 124, 126);

                                        if (Particle.CollisionRect.Intersects(TowerThrower.CollisionRect))
                                        {
                                            Particle.HasHit = true;
                                            TowerThrower.Health -= 5;
                                            TowerThrower.ColorTint = Color.Red;
                                        }
                                    }
                                }
                                if (Particle.EnemyState == 75 || Particle.EnemyState == 76)
                                {
                                    Particle.CollisionRect = new Rectangle((int)Particle.Position.X - (int)Particle.Origin.X, (int)Particle.Position.Y - (int)Particle.Origin.Y, 30, 16);

                                    if (Particle.CollisionRect.Intersects(TowerThrower.CollisionRect))
                                    {
                                        Particle.Alive = false;
                                        GenerateParticleEffect(Particle.Position, 50);

                                        BoomStickExplodeSE.Play();
                                    }

                                }
                            }


                        }
                        // Health below 1 sets the dying state, using the same values as when the
                        // tower's wreck crushes the thrower.
                        if (TowerThrower.Health < 1)
                        {


                            TowerThrower.EnemyState = 6;
                            TowerThrower.CurrentFrame = 0;
                            TowerThrower.SpriteSheet = TowerThrowerDieTexture;
                            TowerThrower.TotalFrames = 6;
                            TowerThrower.AttackTimer1 = 10000;
                        }
                    }
                    #endregion

                    #region TowerThrowerEffectsCollision
                    // Throwers are culled past x -300. As with the tower, the box below is rebuilt
                    // from the position before this frame's scroll shift.
                    if (TowerThrower.Position.X < -300)
                    {
                        TowerThrower.Alive = false;
                    }

                    // The box is 80 by 70, offset 12 right of and 304 below Position, near the
                    // flame spawn point at 336 below.
                    TowerThrower.CollisionRect = new Rectangle((int)TowerThrower.Position.X + 12, (int)TowerThrower.Position.Y + 304, 80, 70);
                    TowerThrower.Position.X += MainScroll;
                    TowerThrower.Update(TowerThrower.Position, TowerThrower.Rotation, TowerThrower.Origin, TowerThrower.Scale, TowerThrower.Depth, TowerThrower.Flipper);
                    TowerThrower.UpdateAnimation(gameTime, TowerThrower.SpriteSheet, TowerThrower.TotalFrames, TowerThrower.AnimationSpeed);
                    #endregion
                }
            }
        }

        /// <summary>
        /// Zombie pass: culls zombies outside the play area, counts up the attack timer and runs
        /// the vomit attack. It also applies hits in states 2 to 5 and starts the death animation
        /// in state 5.
        /// </summary>
        public void ZombieAI(GameTime gameTime)
        {

            foreach (GameObject Zombie in Zombies)
            {
                if (Zombie.Alive == true)
                {
                    #region AliveChecks
                    // Zombies outside x -140 to 1580 are marked dead, but the rest of this pass
                    // still runs for them in this frame.
                    if (Zombie.Position.X < -140 || Zombie.Position.X > 1580)
                    {
                        Zombie.Alive = false;
                    }
                    #endregion

                    // This is where Zombie AI code is placed


                    #region ZombieStateMachine
                    Zombie.AttackTimer1 += (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                    // Origin X is reset to 72 on every frame and changed to 28 when the sprite is
                    // flipped, so it always matches the current facing.
                    Zombie.Origin.X = 72;

                    if (Zombie.Flipper == SpriteEffects.FlipHorizontally)
                    {
                        Zombie.Origin.X = 28;
                    }

                    // The box is a narrow 16 by 68, centred on Position.X and starting 26 below
                    // Position.Y.
                    Zombie.CollisionRect = new Rectangle((int)Zombie.Position.X - 8, (int)Zombie.Position.Y + 26, 16, 68);

                    // AttackTimer1 counts up by elapsed milliseconds, unlike the countdowns used
                    // by towers and throwers. Once it exceeds AttackRate1, a waiting zombie in
                    // state 2 moves to state 3.
                    if (Zombie.EnemyState == 2 && Zombie.AttackTimer1 > Zombie.AttackRate1)
                    {
                        Zombie.EnemyState = 3;
                    }

                    // State 4 attacks on animation frame 2, taking the first inactive Vomit from
                    // the shared pool.
                    if (Zombie.EnemyState == 4 && Zombie.CurrentFrame == 2)
                    {
                        foreach (GameObject Vomit in Vomits)
                        {
                            if (Vomit.Alive == false)
                            {
                                Vomit.Alive = true;
                                ZombiePukeSE.Play();
                                Vomit.Position = new Vector2(Zombie.Position.X, Zombie.Position.Y + 33);
                                // Speed is 5 to the right and is negated when the sprite is not
                                // flipped, so an unflipped zombie throws to the left.
                                Vomit.Velocity = new Vector2(5, 0);
                                if (Zombie.Flipper == SpriteEffects.None) { Vomit.Velocity.X = -Vomit.Velocity.X; }
                                Vomit.Gravity = 0.1f;
                                Vomit.Origin = new Vector2(13, 9);
                                Vomit.TotalFrames = 1;
                                // Resetting the timer and going back to state 2 restarts the wait
                                // before the next attack.
                                Zombie.AttackTimer1 = 0;
                                Zombie.EnemyState = 2;
                                // The return leaves ZombieAI entirely, so zombies after this one
                                // in the list skip this frame. If no Vomit is free, the zombie
                                // stays in state 4 and tries again on later frames while its frame
                                // is still 2.
                                return;
                            }
                        }
                    }
                    #endregion

                    #region Collision
                    // Only states 2 to 5 can be hit; state 1 and the dying states 6 and up are
                    // skipped.
                    if (Zombie.EnemyState < 6 && Zombie.EnemyState > 1)
                    {
                        foreach (GameObject Bullet in Bullets)
                        {
                            if (Bullet.Alive == true)
                            {
                                Bullet.CollisionRect = new Rectangle((int)Bullet.Position.X, (int)Bullet.Position.Y, 11, 7);

                                if (Bullet.CollisionRect.Intersects(Zombie.CollisionRect))
                                {
                                    Bullet.Alive = false;
                                    // A Bullet hit costs 35. For example, at 70 health two hits
                                    // leave 0, which passes the <= 0 test and sets state 5.
                                    Zombie.Health -= 35;
                                    SprayBlood(Bullet.Position, Zombie.Flipper, new Color(150, 150, 150));
                                    if (Zombie.Health <= 0)
                                    {
                                        Zombie.EnemyState = 5;
                                    }
                                }
                            }
                        }
                        foreach (GameObject MGBullet in MGBullets)
                        {
                            if (MGBullet.Alive == true)
                            {
                                MGBullet.CollisionRect = new Rectangle((int)MGBullet.Position.X, (int)MGBullet.Position.Y, 25, 10);

                                if (MGBullet.CollisionRect.Intersects(Zombie.CollisionRect))
                                {
                                    // MGBullet and SBullet hits cost 20 each, and every projectile
                                    // hit sprays grey-tinted blood facing the zombie's flip.
                                    Zombie.Health -= 20;
                                    MGBullet.Alive = false;
                                    SprayBlood(MGBullet.Position, Zombie.Flipper, new Color(150, 150, 150));
                                    if (Zombie.Health <= 0)
                                    {
                                        Zombie.EnemyState = 5;
                                    }
                                }
                            }
                        }
                        foreach (GameObject BoomStick in BoomSticks)
                        {
                            if (BoomStick.Alive == true && BoomStick.CollisionRect.Intersects(Zombie.CollisionRect))
                            {
                                BoomStick.EnemyState = 6;
                            }
                        }
                        foreach (GameObject SBullet in SBullets)
                        {
                            if (SBullet.Alive == true)
                            {
                                SBullet.CollisionRect = new Rectangle((int)SBullet.Position.X, (int)SBullet.Position.Y, 12, 12);

                                if (SBullet.CollisionRect.Intersects(Zombie.CollisionRect))
                                {
                                    Zombie.Health -= 20;
                                    SBullet.Alive = false;
                                    SprayBlood(SBullet.Position, Zombie.Flipper, new Color(150, 150, 150));
                                    if (Zombie.Health <= 0)
                                    {
                                        Zombie.EnemyState = 5;
                                    }
                                }
                            }
                        }


                        foreach (GameObject Particle in Particles)
                        {
                            if (Particle.Alive == true)
                            {

                                if (Particle.HasHit == false)
                                {
                                    if (Particle.EnemyState == 70 || Particle.EnemyState == 71)
                                    {
                                        Particle.CollisionRect = new Rectangle((int)Particle.Position.X - 30, (int)Particle.Position.Y - 31, 60, 62);

                                        if (Particle.CollisionRect.Intersects(Zombie.CollisionRect))
                                        {
                                            // Fire particles cost 20 and set the zombie burning,
                                            // without the red tint that the tower and thrower get.
                                            Zombie.Health -= 20;
                                            Particle.HasHit = true;

                                            if (Zombie.OnFire == false)
                                            {
                                                Zombie.OnFire = true;
                                                Zombie.FireGenerationTimer = 200;
                                                Zombie.FireLifeTimer = 7000;
                                            }

                                            if (Zombie.Health < 1)
                                            {
                                                Zombie.EnemyState = 5;
                                            }
                                        }
                                    }
                                    if (Particle.EnemyState == 50)
                                    {
                                        Particle.CollisionRect = new Rectangle((int)Particle.Position.X - 62, (int)Particle.Position.Y - 63, 124, 126);

                                        if (Particle.CollisionRect.Intersects(Zombie.CollisionRect))
                                        {
                                            Particle.HasHit = true;
                                            // A kind 50 hit costs 100. If it kills, the zombie is
                                            // removed at once with a debris burst instead of
                                            // playing the death animation.
                                            Zombie.Health -= 100;
                                            Zombie.ColorTint = Color.Red;

                                            if (Zombie.Health < 1)
                                            {
                                                Zombie.Alive = false;
                                                GenerateDebrisParticleEffect(Zombie.Position, 266);
                                            }
                                        }
                                    }
                                }
                                // As for the tower, these are removed on contact and spawn a kind
                                // 50 effect with the explosion sound.
                                if (Particle.EnemyState == 75 || Particle.EnemyState == 76)
                                {
                                    Particle.CollisionRect = new Rectangle((int)Particle.Position.X - (int)Particle.Origin.X, (int)Particle.Position.Y - (int)Particle.Origin.Y, 30, 16);

                                    if (Particle.CollisionRect.Intersects(Zombie.CollisionRect))
                                    {
                                        Particle.Alive = false;
                                        GenerateParticleEffect(Particle.Position, 50);

                                        BoomStickExplodeSE.Play();
                                    }

                                }
                            }

                        }
                    }
                    // State 5 can be set by any lethal hit above. It starts the 7-frame death
                    // sheet at speed 200, plays the death sound once, and moves to 6 so none of
                    // this repeats.
                    if (Zombie.EnemyState == 5)
                    {
                        Zombie.SpriteSheet = UndeadDieGunTexture;
                        Zombie.TotalFrames = 7;
                        Zombie.CurrentFrame = 0;
                        Zombie.AnimationSpeed = 200;
                        PlayZombieDeathSound();
                        Zombie.EnemyState = 6;
                        // The break stops the zombie loop, so later zombies in the list skip this
                        // frame.
                        break;
                    }
                    #endregion

                }
            }
        }
    }
}
