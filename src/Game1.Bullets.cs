/*
 * Moves, animates and draws the game's short-lived objects each frame: three kinds of bullet,
 * power-ups, thrown BoomSticks and the LeftArm animation, and also starts and stops the
 * flamethrower sound. UpdateBullets walks each list and handles only objects whose Alive is true.
 * For each one it sets up per-kind movement, sprite and collision values, then calls the object's
 * own Update and UpdateAnimation with its current fields. Objects leave play only by being marked
 * Alive false; this code never removes them from their lists. DrawBullets then passes every object
 * in these lists to the shared spriteBatch.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Callanix
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
   public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Runs once per frame. For bullets, the bounds test comes before the move, so an object
        /// that has just left the screen is still moved, updated and animated in that frame. It is
        /// culled on the next call.
        /// </summary>
        public void UpdateBullets(GameTime gameTime)
        {
            foreach (GameObject b in Bullets)
            {
                if (b.Alive == true)
                {
                    // The live area is X from -10 to 1300 (1280 + 20) and Y from -10 to 730, edges
                    // excluded. For example, a bullet at X 1295 with velocity 10 moves to 1305
                    // this frame and is marked dead on the next call.
                    if (b.Position.X <= -10 || b.Position.X >= 1280 + 20)
                        b.Alive = false;

                    if (b.Position.Y <= -10 || b.Position.Y >= 730)
                        b.Alive = false;

                    b.Position += b.Velocity;

                    // MainScroll is added to X unless GameStatus is 4 or Truck.Ammo is 3 or more.
                    // The same rule is repeated for every list below, except BoomSticks.
                    if (!(GameStatus == 4) && Truck.Ammo < 3)
                        b.Position.X += MainScroll;

                    b.Update(b.Position, b.Rotation, b.Origin, b.Scale, b.Depth, b.Flipper);

                    // The sheet and frame count are reassigned every frame. Whatever was set when
                    // the bullet was created is overwritten here: gun bullets use a two-frame
                    // animation.
                    b.SpriteSheet = GunBulletTexture;
                    b.TotalFrames = 2;
                    b.AnimationSpeed = 100;

                    b.UpdateAnimation(gameTime, b.SpriteSheet, b.TotalFrames, b.AnimationSpeed);
                }
            }

            // MGBullets follow the same bounds, movement and scroll rules as Bullets, but with
            // their own texture and a single frame.
            foreach (GameObject m in MGBullets)
            {
                if (m.Alive == true)
                {
                    if (m.Position.X <= -10 || m.Position.X >= 1280 + 20)
                        m.Alive = false;

                    if (m.Position.Y <= -10 || m.Position.Y >= 730)
                        m.Alive = false;

                    m.Position += m.Velocity;

                    if (!(GameStatus == 4) && Truck.Ammo < 3)
                        m.Position.X += MainScroll;

                    m.Update(m.Position, m.Rotation, m.Origin, m.Scale, m.Depth, m.Flipper);

                    m.SpriteSheet = MGBulletTexture;
                    m.TotalFrames = 1;
                    m.AnimationSpeed = 100;

                    m.UpdateAnimation(gameTime, m.SpriteSheet, m.TotalFrames, m.AnimationSpeed);
                }
            }

            // SBullets repeat the same steps with SBulletTexture and one frame.
            foreach (GameObject s in SBullets)
            {
                if (s.Alive == true)
                {
                    if (s.Position.X <= -10 || s.Position.X >= 1280 + 20)
                        s.Alive = false;

                    if (s.Position.Y <= -10 || s.Position.Y >= 730)
                        s.Alive = false;

                    s.Position += s.Velocity;

                    if (!(GameStatus == 4) && Truck.Ammo < 3)
                        s.Position.X += MainScroll;

                    s.Update(s.Position, s.Rotation, s.Origin, s.Scale, s.Depth, s.Flipper);

                    s.SpriteSheet = SBulletTexture;
                    s.TotalFrames = 1;
                    s.AnimationSpeed = 100;

                    s.UpdateAnimation(gameTime, s.SpriteSheet, s.TotalFrames, s.AnimationSpeed);
                }
            }

            foreach (GameObject P in PowerUps)
            {
                if (P.Alive == true)
                {
                    // EnemyState picks the power-up's look. States below 4, 7 and 8 share the
                    // animated 80 by 50 PowerUpTexture. States 4, 5, 6, 10 and 11 each get a 36 by
                    // 36 single-frame icon. Any other state, such as 9, keeps whatever sprite and
                    // rectangle the object already had.
                    if (P.EnemyState < 4 || P.EnemyState == 7 || P.EnemyState == 8)
                    {
                        P.SpriteSheet = PowerUpTexture;
                        P.SpriteWidth = 80;
                        P.SpriteHeight = 50;
                        P.TotalFrames = 4;
                        P.AnimationSpeed = 100;
                        P.Origin = new Vector2(39, 25);

                        // The collision box is built from the position before this frame's move.
                        // For a power-up at (500, 300) it spans X 466 to 534 and Y 284 to 315.
                        P.CollisionRect = new Rectangle((int)P.Position.X - 34, (int)P.Position.Y - 16, 68, 31);
                    }
                    // Each icon state uses the same centred 36 by 36 box, so only the texture
                    // differs between these branches.
                    if (P.EnemyState == 4)
                    {
                        P.SpriteSheet = PMachineGunTexture;

                        P.SpriteWidth = 36;
                        P.SpriteHeight = 36;
                        P.TotalFrames = 1;
                        P.AnimationSpeed = 100;
                        P.Origin = new Vector2(18, 18);

                        P.CollisionRect = new Rectangle((int)P.Position.X - 18, (int)P.Position.Y - 18, 36, 36);
                    }
                    if (P.EnemyState == 5)
                    {
                        P.SpriteSheet = PShotgunTexture;

                        P.SpriteWidth = 36;
                        P.SpriteHeight = 36;
                        P.TotalFrames = 1;
                        P.AnimationSpeed = 100;
                        P.Origin = new Vector2(18, 18);

                        P.CollisionRect = new Rectangle((int)P.Position.X - 18, (int)P.Position.Y - 18, 36, 36);
                    }
                    if (P.EnemyState == 6)
                    {
                        P.SpriteSheet = PBoomTexture;

                        P.SpriteWidth = 36;
                        P.SpriteHeight = 36;
                        P.TotalFrames = 1;
                        P.AnimationSpeed = 100;
                        P.Origin = new Vector2(18, 18);

                        P.CollisionRect = new Rectangle((int)P.Position.X - 18, (int)P.Position.Y - 18, 36, 36);
                    }
                    if (P.EnemyState == 10)
                    {
                        P.SpriteSheet = PFlameGunTexture;

                        P.SpriteWidth = 36;
                        P.SpriteHeight = 36;
                        P.TotalFrames = 1;
                        P.AnimationSpeed = 100;
                        P.Origin = new Vector2(18, 18);

                        P.CollisionRect = new Rectangle((int)P.Position.X - 18, (int)P.Position.Y - 18, 36, 36);
                    }
                    if (P.EnemyState == 11)
                    {
                        P.SpriteSheet = PRocketTexture;

                        P.SpriteWidth = 36;
                        P.SpriteHeight = 36;
                        P.TotalFrames = 1;
                        P.AnimationSpeed = 100;
                        P.Origin = new Vector2(18, 18);

                        P.CollisionRect = new Rectangle((int)P.Position.X - 18, (int)P.Position.Y - 18, 36, 36);
                    }

                    // The generic power-ups drift left at a constant 2 per frame. The icon
                    // power-ups instead slide to a stop and drop to their StartingY.
                    if (P.EnemyState < 4 || P.EnemyState == 7 || P.EnemyState == 8)
                    {
                        P.Velocity = new Vector2(-2, 0);
                    }
                    else
                    {
                        // A leftward X speed loses 0.1 per frame until it is no longer negative. A
                        // rightward speed is zeroed at once.
                        if (P.Velocity.X < 0)
                            P.Velocity.X += 0.1f;
                        else
                            P.Velocity.X = 0;

                        // While above StartingY, the power-up gains 0.75 per frame of downward
                        // speed. The test uses the position before this frame's move, so it can
                        // pass StartingY by one step. It is then snapped back and stopped on the
                        // next frame.
                        if (P.Position.Y < P.StartingY)
                            P.Velocity.Y += 0.75f;
                        else
                        {
                            P.Position.Y = P.StartingY;
                            P.Velocity.Y = 0;
                        }
                    }
                    if (!(GameStatus == 4) && Truck.Ammo < 3)
                        P.Position.X += MainScroll;

                    // This check runs before the move, so a power-up is culled only once it is
                    // already past X -50.
                    if (P.Position.X < -50)
                        P.Alive = false;

                    P.Position += P.Velocity;

                    P.Update(P.Position, P.Rotation, P.Origin, P.Scale, P.Depth, P.Flipper);

                    P.UpdateAnimation(gameTime, P.SpriteSheet, P.TotalFrames, P.AnimationSpeed);
                }
            }

            // The flamethrower sound is managed only while weapon 3 is equipped. Either the X
            // button or isFiring can start it.
            if (Callanix.CurrentWeapon == 3)
            {
                if (gamePadState.Buttons.X == ButtonState.Pressed || isFiring == true)
                {
                    // The sound starts only from Stopped, so holding fire does not restart it
                    // every frame. It also stays silent while ControlLocked is set or
                    // Callanix.EnemyState is 6 or more.
                    if (FlameThrower.State == SoundState.Stopped && ControlLocked == false && Callanix.EnemyState < 6)
                    {
                        FlameThrower.Play();
                    }
                }
                // In retro mode, only releasing the X button stops the sound. Otherwise, only
                // isFiring becoming false stops it.
                if (Callanix.isRetro == true)
                {
                    if (gamePadState.Buttons.X != ButtonState.Pressed && FlameThrower.State == SoundState.Playing)
                    {
                        FlameThrower.Stop();
                    }
                }
                else
                {
                    if (isFiring == false && FlameThrower.State == SoundState.Playing)
                    {
                        FlameThrower.Stop();
                    }
                }
            }

            // Switching to any other weapon stops a playing flamethrower sound.
            if(Callanix.CurrentWeapon != 3)
                if (FlameThrower.State == SoundState.Playing)
                {
                    FlameThrower.Stop();
                }

            // AttackTimer1 acts as each BoomStick's fuse and is reduced by the frame's elapsed
            // milliseconds. The stick explodes once the fuse drops below zero.
            foreach (GameObject B in BoomSticks)
            {
                if (B.Alive == true)
                {
                    //decrement attackTimer
                    B.AttackTimer1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                    B.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

                    // The 28 by 28 hit box is centred on the position before this frame's move.
                    B.CollisionRect = new Rectangle((int)(B.Position.X) - 14, (int)(B.Position.Y) - 14, 28, 28);

                    if (B.EnemyState == 1)
                    {
                        if (B.Position.Y < 628)
                            B.Velocity.Y += 0.25f;

                        else
                        {
                            // Ammo is used here as a landed flag. Debris is spawned only on the
                            // first frame the stick reaches the ground at Y 628, after which Ammo
                            // is no longer 0.
                            if (B.Ammo == 0)
                            {
                                GenerateDebrisParticleEffect(B.Position, 27);
                                B.Ammo++;
                            }

                            B.Position.Y = 628;
                            B.Velocity.Y = 0;
                        }

                        // Ground and air friction remove 0.07 per frame while the stick spins 0.05
                        // per frame in its direction of travel. Once the speed is within 0.1 of
                        // zero it is clamped to 0. For example, 1.0 falls to 0.16 after 12 frames;
                        // after 13 it reaches 0.09, and since 0.09 - 0.1 <= 0 it is set to 0.
                        if (B.Velocity.X > 0)
                        {
                            B.Rotation += 0.05f;

                            B.Velocity.X -= 0.07f;

                            if (B.Velocity.X - 0.1f <= 0)
                                B.Velocity.X = 0;
                        }
                        if (B.Velocity.X < 0)
                        {
                            B.Rotation -= 0.05f;

                            B.Velocity.X += 0.07f;

                            if (B.Velocity.X + 0.1f >= 0)
                                B.Velocity.X = 0;
                        }
                    }

                    // Running out of fuse, or EnemyState 6, makes the stick explode with particles
                    // and sound. It is still moved and updated for the rest of this frame.
                    if (B.AttackTimer1 < 0 || B.EnemyState == 6)
                    {
                        B.Alive = false;
                        GenerateParticleEffect(B.Position, 50);
                        BoomStickExplodeSE.Play();
                    }

                    // Because && binds tighter than ||, a stick resting on the ground at Y 628 is
                    // shifted by MainScroll even when the usual scroll condition is false.
                    if (!(GameStatus == 4) && Truck.Ammo < 3 || B.Position.Y >= 628)
                        B.Position.X += (MainScroll);

                    B.Position += B.Velocity;

                    B.Update(B.Position, B.Rotation, B.Origin, B.Scale, B.Depth, B.Flipper);

                    B.UpdateAnimation(gameTime, B.SpriteSheet, B.TotalFrames, B.AnimationSpeed);
                }
            }

            // LeftArm plays its animation once and then hides itself.
            if (LeftArm.Alive == true)
            {
                // This is checked before UpdateAnimation, so the last frame is shown for one
                // update before Alive is cleared.
                if (LeftArm.CurrentFrame == LeftArm.TotalFrames - 1)
                {
                    LeftArm.Alive = false;
                }

                // The arm copies Callanix's origin, flip and position every frame so it stays
                // attached to him.
                LeftArm.Origin = Callanix.Origin;
                // Flip and position are copied from Callanix along with the origin, so the arm
                // sprite lines up with him.
                LeftArm.Flipper = Callanix.Flipper;
                LeftArm.Position = Callanix.Position;

                LeftArm.Update(LeftArm.Position, LeftArm.Rotation, LeftArm.Origin, LeftArm.Scale, LeftArm.Depth, LeftArm.Flipper);

                LeftArm.UpdateAnimation(gameTime, LeftArm.SpriteSheet, LeftArm.TotalFrames, LeftArm.AnimationSpeed);
            }
        }

        /// <summary>
        /// Draws every object in each list without checking Alive here. The call order is Bullets,
        /// MGBullets, PowerUps, SBullets, then BoomSticks.
        /// </summary>
        public void DrawBullets()
        {
            foreach (GameObject d in Bullets)
                d.Draw(spriteBatch);
            foreach (GameObject d in MGBullets)
                d.Draw(spriteBatch);
            foreach (GameObject d in PowerUps)
                d.Draw(spriteBatch);
            foreach (GameObject d in SBullets)
                d.Draw(spriteBatch);
            foreach (GameObject d in BoomSticks)
                d.Draw(spriteBatch);
        }
    }
}
