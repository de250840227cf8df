/*
 * Drives Callanix's per-frame sprite state and spawns player projectiles from fixed object pools.
 * LockControl and UnlockControl toggle the ControlLocked flag, and LockControl also switches
 * Callanix to the run sheet. UpdateCallanix places the shadow and advances the sprite.
 * PlayerOriginAndRect chooses Origin and the collision box for the current pose. Each Fire method
 * revives the first dead object in its pool (Bullets, MGBullets, SBullets or Particles) and spawns
 * it at Position minus Origin plus GunOffset, so the Origin chosen by PlayerOriginAndRect shifts
 * every spawn point. Non-retro shots aim with the normalised right thumbstick, while retro shots
 * take their direction from the Velocity argument.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;

namespace Callanix
{
    // This is the main type for your game
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        #region Locking And Unlocking Controls

        /// <summary>
        /// Sets ControlLocked and puts Callanix on the run sheet with no horizontal flip. The
        /// moving flag only chooses the frame count, because the two branches are exclusive and
        /// both use the same animation speed.
        /// </summary>
        public void LockControl(bool moving)
        {
            // UnlockControl is the only method here that clears this flag again.
            this.ControlLocked = true;

            this.Callanix.SpriteSheet = this.CallanixRunTexture;

            // Clearing the flip means a locked Callanix is always drawn unflipped, whichever way
            // he was facing before.
            this.Callanix.Flipper = SpriteEffects.None;

            if (moving)
            {
                // Five frames give a looping run cycle. Both values reach UpdateAnimation on the
                // next UpdateCallanix call.
                this.Callanix.TotalFrames = 5;
                this.Callanix.AnimationSpeed = 150;
            }

            if (!moving)
            {
                // A single frame of the run sheet shows a still pose while control is locked.
                this.Callanix.TotalFrames = 1;
                this.Callanix.AnimationSpeed = 150;
            }
        }

        /// <summary>
        /// Only clears the flag. The sheet, frame count and flip set by LockControl stay as they
        /// are until other code changes them.
        /// </summary>
        public void UnlockControl()
        {
            ControlLocked = false;
        }

        #endregion

        #region Updates

        /// <summary>
        /// Runs each frame to keep the shadow, transform and animation frame of Callanix in step.
        /// </summary>
        public void UpdateCallanix(GameTime gameTime)
        {
            // The shadow follows Callanix only while GameStatus is not 4 and the truck holds fewer
            // than 3 ammo. In any other case it is hidden.
            if (GameStatus != 4 && Truck.Ammo<3)
            {
                // Shadow Y is tied to StartingY rather than Position.Y, so it stays on the ground
                // while Callanix is in the air, e.g. StartingY 300 puts it at 370 whatever the jump
                // height.
                this.Callanix.ShadowPos = new Vector2(this.Callanix.Position.X, this.Callanix.StartingY + 90);
            }
            else
            {
                // Alpha 0 makes the shadow invisible. ShadowPos keeps its last value, and this
                // method never makes the shadow colour visible again.
                this.Callanix.Shadow = new Color(0, 0, 0, 0);
            }
            // Passes the sprite's own fields back into it, so whatever Origin and Flipper hold
            // when this runs is what the sprite uses.
            this.Callanix.Update(this.Callanix.Position, this.Callanix.Rotation, this.Callanix.Origin, this.Callanix.Scale, this.Callanix.Depth, this.Callanix.Flipper);
            // Uses the sheet, frame count and speed as last set, for example by LockControl.
            this.Callanix.UpdateAnimation(gameTime, this.Callanix.SpriteSheet, this.Callanix.TotalFrames, this.Callanix.AnimationSpeed);
        }

        /// <summary>
        /// Picks Origin and CollisionRect from three exclusive poses: jumping (Ducking ignored),
        /// ducking on the ground, and standing. In each pose the two Origin.X values add up to 100
        /// (42/58, 41/59, 37/63), so the flipped origin is the unflipped one mirrored across a
        /// 100-pixel frame.
        /// </summary>
        public void PlayerOriginAndRect()
        {
            // Origin.Y is always 0, so Position.Y is the top of the frame, and Position.Y -
            // Origin.Y in the Fire methods is just Position.Y.
            this.Callanix.Origin.Y = 0;

            if (Jumping)
            {
                if (this.Callanix.Flipper == SpriteEffects.None)
                {
                    this.Callanix.Origin.X = 42;
                }
                else
                {
                    this.Callanix.Origin.X = 58;
                }

                // The pose's Y value goes into CallanixUnusedYOrigin; Origin.Y stays 0 in every
                // pose.
                CallanixUnusedYOrigin = 52;

                // The jump box is the narrowest, 24 wide centred on X, and spans Y+16 to Y+86.
                // With Position (200,300) that is x 188–212, y 316–386.
                this.Callanix.CollisionRect = new Rectangle((int)this.Callanix.Position.X - 12, (int)this.Callanix.Position.Y + 16, 24 , 70);
            }

            // Checking !Jumping gives jumping priority, so ducking in the air uses the jump box.
            if (!Jumping && Ducking)
            {
                if (this.Callanix.Flipper == SpriteEffects.None)
                {
                    this.Callanix.Origin.X = 41;
                }
                else
                {
                    this.Callanix.Origin.X = 59;
                }

                CallanixUnusedYOrigin = 69;
                // The ducking box starts lower (+42) and is shorter (50) than the standing box
                // (+24, 72), so some shots pass over a crouching Callanix.
                this.Callanix.CollisionRect = new Rectangle((int)this.Callanix.Position.X - 15, (int)this.Callanix.Position.Y + 42, 30, 50);
            }

            // Standing pose, when neither jumping nor ducking.
            if (!Jumping && !Ducking)
            {
                if (this.Callanix.Flipper == SpriteEffects.None)
                {
                    this.Callanix.Origin.X = 37;
                }
                else
                {
                    this.Callanix.Origin.X = 63;
                }

                CallanixUnusedYOrigin = 58;
                // With Position (200,300) the standing box is (187,324,26,72), covering x 187–213
                // and y 324–396.
                this.Callanix.CollisionRect = new Rectangle((int)this.Callanix.Position.X - 13, (int)this.Callanix.Position.Y + 24, 26, 72);
            }
        }

        #endregion

        #region Shooting

        /// <summary>
        /// Revives the first dead entry in Bullets and returns at once, so at most one bullet is
        /// fired. If every bullet is alive, nothing happens at all. No ammo is taken in either
        /// branch.
        /// </summary>
        public void FireGun(Vector2 Offset, Vector2 velocity)
        {
            if (!this.Callanix.isRetro)
            {
                foreach (var obj in this.Bullets)
                {
                    if (!obj.Alive)
                    {
                        obj.Shadow = Color.TransparentBlack;
                        obj.Alive = true;
                        // Vel is the right thumbstick as a unit vector. XNA thumbstick Y is
                        // positive upward while screen Y grows downward, so Y is negated. Stick
                        // (0.5,0.5) normalises to (0.707,0.707) and gives velocity (7.07,-7.07).
                        Vector2 Vel = gamePadState.ThumbSticks.Right;
                        Vel.Normalize();
                        obj.Velocity.X = 10f * Vel.X;
                        obj.Velocity.Y = 10f * -Vel.Y;
                        // Rotation matches the flight direction; in the example above
                        // atan2(-0.707,0.707) is -45°, pointing up and right.
                        obj.Rotation = (float)Math.Atan2(-Vel.Y, Vel.X);

                        // Position minus Origin is the top-left of Callanix's frame. GunOffset then
                        // moves the spawn to the muzzle for the current pose, so the Offset
                        // parameter plays no part.
                        obj.Position = new Vector2(Callanix.Position.X - Callanix.Origin.X + GunOffset.X, Callanix.Position.Y - Callanix.Origin.Y + GunOffset.Y);

                        // LightGun is raised only when a bullet was actually spawned, because the
                        // return follows directly.
                        LightGun = true;
                        return;
                    }
                }
            }
            else
            {
                foreach (var obj in this.Bullets)
                {
                    if (!obj.Alive)
                    {
                        obj.Shadow = Color.TransparentBlack;
                        obj.Alive = true;
                        // The retro velocity is used exactly as given, and Rotation is not set, so
                        // the bullet keeps whatever rotation it last had.
                        obj.Velocity = velocity;

                        obj.Position = new Vector2(Callanix.Position.X - Callanix.Origin.X + GunOffset.X,
                            Callanix.Position.Y - Callanix.Origin.Y + GunOffset.Y);

                        LightGun = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Same pooling as FireGun, but over MGBullets. The sound, the ammo decrement and the
        /// MGBulletCount increment happen only when a free bullet is found.
        /// </summary>
        public void FireMachineGun(Vector2 Offset, Vector2 Velocity)
        {
            if (!this.Callanix.isRetro)
            {
                foreach (var obj in this.MGBullets)
                {
                    if (!obj.Alive)
                    {
                        obj.Shadow = Color.TransparentBlack;
                        obj.Alive = true;
                        obj.Flipper = SpriteEffects.None;

                        // Reset to 0 so the retro branch can add angles onto a clean base; the
                        // non-retro branch overwrites it below.
                        obj.Rotation = 0;

                        Vector2 Vel = gamePadState.ThumbSticks.Right;
                        Vel.Normalize();
                        obj.Velocity.X = 10f * Vel.X;
                        obj.Velocity.Y = 10f * -Vel.Y;
                        obj.Rotation = (float)Math.Atan2(-Vel.Y, Vel.X);

                        obj.Position = new Vector2(Callanix.Position.X - Callanix.Origin.X + GunOffset.X, Callanix.Position.Y - Callanix.Origin.Y + GunOffset.Y);

                        LightGun = true;

                        // SoundEffect.Play(volume, pitch, pan): 0.7 volume, pitch raised by 0.3,
                        // centred.
                        MachineGunSE.Play(0.7f, 0.3f, 0.0f);
                        this.Callanix.Ammo--;
                        MGBulletCount++;

                        return;
                    }
                }
            }
            else
            {
                foreach (var obj in this.MGBullets)
                {
                    if (!obj.Alive)
                    {
                        obj.Shadow = Color.TransparentBlack;
                        obj.Alive = true;
                        obj.Flipper = SpriteEffects.None;

                        obj.Rotation = 0;

                        // Builds the rotation from the signs of Velocity: up gives -90°, down
                        // +90°, and a nonzero X adds ±45° for diagonals. (1,-1) gives -45°,
                        // (-1,-1) gives -135°, (1,1) gives 45° and (-1,1) gives 135°. A purely
                        // horizontal velocity leaves rotation at 0 in either direction.
                        if (Velocity.Y < 0)
                        {
                            obj.Rotation += MathHelper.ToRadians(-90);
                            if (Velocity.X < 0)
                            {
                                obj.Rotation += MathHelper.ToRadians(-45);
                            }
                            if (Velocity.X > 0)
                            {
                                obj.Rotation += MathHelper.ToRadians(45);
                            }
                        }
                        if (Velocity.Y > 0)
                        {
                            obj.Rotation += MathHelper.ToRadians(90);
                            if (Velocity.X < 0)
                            {
                                obj.Rotation += MathHelper.ToRadians(45);
                            }
                            if (Velocity.X > 0)
                            {
                                obj.Rotation += MathHelper.ToRadians(-45);
                            }
                        }

                        obj.Position = new Vector2(Callanix.Position.X - Callanix.Origin.X + GunOffset.X, 
                            Callanix.Position.Y - Callanix.Origin.Y + GunOffset.Y);

                        // The retro speed is whatever the caller passed, not a fixed 10.
                        obj.Velocity = Velocity;

                        LightGun = true;

                        MachineGunSE.Play(0.7f, 0.3f, 0.0f);
                        this.Callanix.Ammo--;
                        MGBulletCount++;

                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Fires a three-pellet volley from SBullets: the centre pellet, then +15° and -15°. Each
        /// loop stops at its first dead pellet, and it marks that pellet alive before breaking, so
        /// the next loop finds a different one. Ammo and sound are spent once per call even if
        /// fewer than three pellets were free.
        /// </summary>
        public void FireSpreadGun(Vector2 Offset, Vector2 Velocity)
        {
            if (!this.Callanix.isRetro)
            {
                //Right Bullet
                foreach (var obj in this.SBullets)
                {
                    // Shadow is cleared on every pellet the loop visits, alive or not, up to the
                    // first dead one.
                    obj.Shadow = (Color.TransparentBlack);
                    Vector2 Vel = gamePadState.ThumbSticks.Right;
                    Vel.Normalize();
                    Velocity.X = Vel.X;
                    Velocity.Y = -Vel.Y;
                    if (!obj.Alive)
                    {
                        float angle = (float)Math.Atan2(-Vel.Y, Vel.X);
                        obj.Rotation = (float)Math.Atan2(-Vel.Y, Vel.X);

                        Velocity = obj.Velocity;

                        obj.Alive = true;

                        obj.Position = new Vector2(Callanix.Position.X - Callanix.Origin.X + GunOffset.X,
                            Callanix.Position.Y - Callanix.Origin.Y + GunOffset.Y);

                        // cos/sin of atan2(-Vel.Y, Vel.X) rebuilds the unit vector (Vel.X,
                        // -Vel.Y), so scaling by 10 gives the same centre shot as FireGun.
                        obj.Velocity = new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle));
                        obj.Velocity *= new Vector2(10f, 10f);
                        break;
                    }
                }

                foreach (var obj in this.SBullets)
                {
                    obj.Shadow = Color.TransparentBlack;
                    if (!obj.Alive)
                    {
                        Vector2 Vel = gamePadState.ThumbSticks.Right;
                        Vel.Normalize();
                        float angle = (float)Math.Atan2(-Vel.Y, Vel.X);
                        obj.Rotation = (float)Math.Atan2(-Vel.Y, Vel.X);

                        obj.Alive = true;

                        obj.Position = new Vector2(Callanix.Position.X - Callanix.Origin.X + GunOffset.X, Callanix.Position.Y - Callanix.Origin.Y + GunOffset.Y);

                        // Screen Y points down, so +15° turns the pellet clockwise. When aiming
                        // right (angle 0) the velocity becomes about (9.66, 2.59), slightly
                        // downward.
                        obj.Velocity = new Vector2((float)Math.Cos(angle + MathHelper.ToRadians(15)), (float)Math.Sin(angle + MathHelper.ToRadians(15)));
                        obj.Velocity *= new Vector2(10f, 10f);

                        break;
                    }
                }

                foreach (var obj in this.SBullets)
                {
                    Vector2 Vel = gamePadState.ThumbSticks.Right;
                    Vel.Normalize();
                    float angle = (float)Math.Atan2(-Vel.Y, Vel.X);


                    obj.Shadow = Color.TransparentBlack;
                    if (!obj.Alive)
                    {
                        obj.Alive = true;

                        obj.Position = new Vector2(Callanix.Position.X - Callanix.Origin.X + GunOffset.X, Callanix.Position.Y - Callanix.Origin.Y + GunOffset.Y);

                        // -15° gives the mirror pellet: when aiming right, about (9.66, -2.59),
                        // slightly upward.
                        obj.Velocity = new Vector2((float)Math.Cos(angle + MathHelper.ToRadians(-15)), (float)Math.Sin(angle + MathHelper.ToRadians(-15)));
                        obj.Velocity *= new Vector2(10f, 10f);

                        break;
                    }
                }
                // One ammo pays for the whole three-pellet volley.
                this.Callanix.Ammo -= 1;
                // Full volume, pitch lowered by 0.4, centred.
                SGunSE.Play(1.0f, -0.4f, 0.0f);
                LightGun = true;
            }
            else
            {
                foreach (var obj in this.SBullets)
                {
                    obj.Shadow = Color.TransparentBlack;
                    // Retro aim takes only the direction of Velocity, already in screen space with
                    // no Y negation; its length is ignored and speed is always 10. A zero Velocity
                    // gives Atan2(0,0) = 0, which fires to the right.
                    float angle = (float)Math.Atan2(Velocity.Y, Velocity.X);
                    if (!obj.Alive)
                    {
                        obj.Alive = true;

                        obj.Position = new Vector2(Callanix.Position.X - Callanix.Origin.X + GunOffset.X, Callanix.Position.Y - Callanix.Origin.Y + GunOffset.Y);

                        obj.Velocity = new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle));
                        obj.Velocity *= new Vector2(10f, 10f);

                        break;
                    }
                }

                foreach (var obj in this.SBullets)
                {
                    obj.Shadow = Color.TransparentBlack;
                    float angle = (float)Math.Atan2(Velocity.Y, Velocity.X);
                    if (!obj.Alive)
                    {
                        obj.Alive = true;

                        obj.Position = new Vector2(Callanix.Position.X - Callanix.Origin.X + GunOffset.X, Callanix.Position.Y - Callanix.Origin.Y + GunOffset.Y);

                        obj.Velocity = new Vector2((float)Math.Cos(angle + MathHelper.ToRadians(15)), (float)Math.Sin(angle + MathHelper.ToRadians(15)));
                        obj.Velocity *= new Vector2(10f, 10f);

                        break;
                    }
                }

                foreach (var obj in this.SBullets)
                {
                    float angle = (float)Math.Atan2(Velocity.Y, Velocity.X);
                    obj.Shadow = Color.TransparentBlack;
                    if (!obj.Alive)
                    {
                        obj.Alive = true;

                        obj.Position = new Vector2(Callanix.Position.X - Callanix.Origin.X + GunOffset.X, Callanix.Position.Y - Callanix.Origin.Y + GunOffset.Y);

                        obj.Velocity = new Vector2((float)Math.Cos(angle + MathHelper.ToRadians(-15)), (float)Math.Sin(angle + MathHelper.ToRadians(-15)));
                        obj.Velocity *= new Vector2(10f, 10f);

                        break;
                    }
                }

                this.Callanix.Ammo -= 1;

                SGunSE.Play(1.0f, -0.4f, 0.0f);

                LightGun = true;
            }
        }

        /// <summary>
        /// Launches two flame particles from the shared Particles pool, one after the other, using
        /// the same break-after-one pattern as the spread gun. Ammo drops by one per call. No sound
        /// is played and LightGun is not set.
        /// </summary>
        public void FireFlameGun(Vector2 Offset, Vector2 Velocity)
        {
            if (!this.Callanix.isRetro)
            {
                foreach (var obj in Particles)
                {
                    float Angle = (float)Math.Atan2(Velocity.Y, Velocity.X);

                    if (!obj.Alive)
                    {
                        obj.Shadow = Color.TransparentBlack;
                        obj.Alive = true;
                        // EnemyState 70 is the value these flame particles get, while rockets get
                        // 75 in the same Particles pool.
                        obj.EnemyState = 70;
                        obj.SpriteSheet = ExplodeParticleTexture;
                        obj.Origin = new Vector2(52, 55);
                        obj.HasHit = false;
                        obj.SpriteWidth = 100;
                        obj.SpriteHeight = 100;
                        obj.TotalFrames = 1;
                        obj.Rotation = 0;
                        obj.Scale = new Vector2(1, 1);
                        // A blue-leaning tint at alpha 200 of 255, so the flame is drawn partly
                        // see-through.
                        obj.ColorTint = new Color(100, 100, 255, 200);
                        // AttackRate1 is set to 500 on every flame particle spawned here.
                        obj.AttackRate1 = 500;

                        Vector2 Vel = gamePadState.ThumbSticks.Right;
                        Vel.Normalize();
                        obj.Velocity.X = 10f * Vel.X;
                        obj.Velocity.Y = 10f * -Vel.Y;
                        obj.Rotation = (float)Math.Atan2(-Vel.Y, Vel.X);
                        obj.Position = new Vector2(Callanix.Position.X - Callanix.Origin.X + GunOffset.X, Callanix.Position.Y - Callanix.Origin.Y + GunOffset.Y);

                        break;
                    }
                }

                foreach (var obj in Particles)
                {
                    float Angle = (float)Math.Atan2(Velocity.Y, Velocity.X);
                    obj.Shadow = Color.TransparentBlack;
                    if (!obj.Alive)
                    {
                        obj.Alive = true;
                        obj.EnemyState = 70;
                        obj.SpriteSheet = ExplodeParticleTexture;
                        // The second particle's origin (50,50) differs slightly from the first
                        // one's (52,55).
                        obj.Origin = new Vector2(50, 50);
                        obj.SpriteWidth = 100;
                        obj.SpriteHeight = 100;
                        obj.TotalFrames = 1;
                        obj.Rotation = 0;
                        obj.Scale = new Vector2(1, 1);
                        obj.ColorTint = new Color(100, 100, 255, 200);
                        obj.AttackRate1 = 500;

                        Vector2 Vel = gamePadState.ThumbSticks.Right;
                        Vel.Normalize();
                        obj.Velocity.X = 10f * Vel.X;
                        obj.Velocity.Y = 10f * -Vel.Y;
                        obj.Rotation = (float)Math.Atan2(-Vel.Y, Vel.X);

                        // The second flame spawns 5 pixels right and 3 up from the first and has
                        // the same velocity, so the pair travels together slightly offset.
                        obj.Position = new Vector2(Callanix.Position.X - Callanix.Origin.X + GunOffset.X + 5, Callanix.Position.Y - Callanix.Origin.Y + GunOffset.Y - 3);

                        break;
                    }
                }
                this.Callanix.Ammo -= 1;
            }
            else
            {
                foreach (var obj in Particles)
                {
                    float Angle = (float)Math.Atan2(Velocity.Y, Velocity.X);
                    if (!obj.Alive)
                    {
                        obj.Shadow = Color.TransparentBlack;
                        obj.Alive = true;
                        obj.EnemyState = 70;
                        obj.SpriteSheet = ExplodeParticleTexture;
                        obj.Origin = new Vector2(52, 55);
                        obj.HasHit = false;
                        obj.SpriteWidth = 100;
                        obj.SpriteHeight = 100;
                        obj.TotalFrames = 1;
                        obj.Rotation = 0;
                        obj.Scale = new Vector2(1, 1);
                        obj.ColorTint = new Color(100, 100, 255, 200);
                        obj.AttackRate1 = 500;
                        obj.Position = new Vector2(Callanix.Position.X - Callanix.Origin.X + GunOffset.X, Callanix.Position.Y - Callanix.Origin.Y + GunOffset.Y);

                        // Retro flames take their direction from the Velocity argument and move at
                        // a fixed speed of 10.
                        obj.Velocity = new Vector2((float)Math.Cos(Angle), (float)Math.Sin(Angle));
                        obj.Velocity *= new Vector2(10f, 10f);

                        break;
                    }
                }

                foreach (var obj in Particles)
                {
                    float Angle = (float)Math.Atan2(Velocity.Y, Velocity.X);
                    obj.Shadow = Color.TransparentBlack;
                    if (!obj.Alive)
                    {
                        obj.Alive = true;
                        obj.EnemyState = 70;
                        obj.SpriteSheet = ExplodeParticleTexture;
                        obj.Origin = new Vector2(50, 50);
                        obj.SpriteWidth = 100;
                        obj.SpriteHeight = 100;
                        obj.TotalFrames = 1;
                        obj.Rotation = 0;
                        obj.Scale = new Vector2(1, 1);
                        obj.ColorTint = new Color(100, 100, 255, 200);
                        obj.AttackRate1 = 500;
                        obj.Position = new Vector2(Callanix.Position.X - Callanix.Origin.X + GunOffset.X + 5, Callanix.Position.Y - Callanix.Origin.Y + GunOffset.Y - 3);
                        // Same direction and speed as the first retro flame, so only the spawn
                        // offset and origin separate the two.
                        obj.Velocity = new Vector2((float)Math.Cos(Angle), (float)Math.Sin(Angle));
                        obj.Velocity *= new Vector2(10f, 10f);

                        break;
                    }
                }
                this.Callanix.Ammo -= 1;
            }
        }

        /// <summary>
        /// Launches one rocket particle from Particles using RBulletTexture, 30×16 with its origin
        /// at the centre (15,8). Ammo, the sound and LightGun are applied after the loop, so they
        /// happen even when no free particle was found.
        /// </summary>
        public void FireRocketGun(Vector2 Offset, Vector2 Velocity)
        {
            if (!this.Callanix.isRetro)
            {
                foreach (var obj in Particles)
                {
                    float Angle = (float)Math.Atan2(Velocity.Y, Velocity.X);

                    if (!obj.Alive)
                    {
                        obj.Shadow = Color.TransparentBlack;
                        obj.Alive = true;
                        obj.Flipper = SpriteEffects.None;
                        // EnemyState 75 separates rockets from the flame particles (70) in the
                        // shared Particles pool.
                        obj.EnemyState = 75;
                        obj.SpriteSheet = this.RBulletTexture;
                        obj.Origin = new Vector2(15, 8);
                        obj.ColorTint = Color.White;
                        obj.SpriteWidth = 30;
                        obj.SpriteHeight = 16;
                        obj.TotalFrames = 1;
                        obj.Rotation = 0;
                        obj.Scale = new Vector2(1, 1);
                        // Every rocket starts with AttackTimer1 at 300.
                        obj.AttackTimer1 = 300;

                        Vector2 Vel = gamePadState.ThumbSticks.Right;
                        Vel.Normalize();
                        // Rockets move at speed 2, against 10 for the other weapons. Stick (1,0)
                        // gives velocity (2,0).
                        obj.Velocity.X = 2 * Vel.X;
                        obj.Velocity.Y = 2 * -Vel.Y;
                        obj.Rotation = (float)Math.Atan2(-Vel.Y, Vel.X);

                        obj.Position = new Vector2(Callanix.Position.X - Callanix.Origin.X + GunOffset.X, Callanix.Position.Y - Callanix.Origin.Y + GunOffset.Y);

                        break;
                    }
                }
                this.Callanix.Ammo -= 1;
                RGunSE.Play();

                LightGun = true;
            }
            else
            {
                foreach (var obj in Particles)
                {
                    float Angle = (float)Math.Atan2(Velocity.Y, Velocity.X);
                    if (!obj.Alive)
                    {
                        obj.Shadow = Color.TransparentBlack;
                        obj.Alive = true;
                        obj.Flipper = SpriteEffects.None;
                        obj.EnemyState = 75;
                        obj.SpriteSheet = this.RBulletTexture;
                        obj.Origin = new Vector2(15, 8);
                        obj.ColorTint = Color.White;
                        obj.SpriteWidth = 30;
                        obj.SpriteHeight = 16;
                        obj.TotalFrames = 1;
                        obj.Rotation = 0;
                        obj.Scale = new Vector2(1, 1);
                        obj.AttackTimer1 = 300;

                        // Same sign-based rotation as the retro machine gun, so diagonals get ±45°
                        // and horizontal shots stay at 0.
                        if (Velocity.Y < 0)
                        {
                            obj.Rotation += MathHelper.ToRadians(-90);
                            if (Velocity.X < 0)
                            {
                                obj.Rotation += MathHelper.ToRadians(-45);
                            }
                            if (Velocity.X > 0)
                            {
                                obj.Rotation += MathHelper.ToRadians(45);
                            }
                        }
                        if (Velocity.Y > 0)
                        {
                            obj.Rotation += MathHelper.ToRadians(90);
                            if (Velocity.X < 0)
                            {
                                obj.Rotation += MathHelper.ToRadians(45);
                            }
                            if (Velocity.X > 0)
                            {
                                obj.Rotation += MathHelper.ToRadians(-45);
                            }
                        }

                        // While Callanix is flipped, this adds 180° when he is neither looking up
                        // nor ducking, or when he is ducking on the ground. The two conditions
                        // cannot both hold, since one needs !Ducking and the other Ducking, so at
                        // most 180° is added. A flipped standing shot with velocity (-1,0) ends at
                        // 180°.
                        if (this.Callanix.Flipper == SpriteEffects.FlipHorizontally)
                        {
                            if (!LookingUp && !Ducking)
                            {
                                obj.Rotation += MathHelper.ToRadians(180);
                            }
                            if (Ducking && !Jumping)
                            {
                                obj.Rotation += MathHelper.ToRadians(180);
                            }
                        }

                        obj.Position = new Vector2(Callanix.Position.X - Callanix.Origin.X + GunOffset.X, Callanix.Position.Y - Callanix.Origin.Y + GunOffset.Y);

                        obj.Velocity = new Vector2((float)Math.Cos(Angle), (float)Math.Sin(Angle));
                        // Retro rockets also move at a fixed speed of 2 along the direction of the
                        // Velocity argument.
                        obj.Velocity *= new Vector2(2f, 2f);

                        break;
                    }
                }
                this.Callanix.Ammo -= 1;
                RGunSE.Play();

                LightGun = true;
            }
        }
        #endregion
    }
}
