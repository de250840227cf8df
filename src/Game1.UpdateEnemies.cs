/*
 * Advances every enemy object for one frame. Each alive member of Zombies, SoldierTanks and
 * BatBodies is updated and animated, and the boss car parts move by Butch's velocity. The skull
 * boss, Soldier2s and Shields also rebuild their collision rectangles and move. In their
 * vulnerable states they are tested against the player, Bullets, MGBullets, SBullets, BoomSticks
 * and Particles. A hit removes the bullet or flags the particle's HasHit, tints the target and
 * lowers its Health; touching the player sets Callanix.EnemyState to 6.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;

namespace Callanix
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        public void UpdateEnemies(GameTime gameTime)
        {

            // Zombies and soldier tanks are only stepped and animated here. Their movement and hit
            // handling do not happen in this method.
            foreach (GameObject Zombies in Zombies)
            {
                if (Zombies.Alive == true)
                {
                    // Update is fed the object's own current position, rotation, origin, scale,
                    // depth and flip fields. UpdateAnimation gets its sprite sheet, frame count
                    // and speed.
                    Zombies.Update(Zombies.Position, Zombies.Rotation, Zombies.Origin, Zombies.Scale, Zombies.Depth, Zombies.Flipper);
                    Zombies.UpdateAnimation(gameTime, Zombies.SpriteSheet, Zombies.TotalFrames, Zombies.AnimationSpeed);
                }
            }

            foreach (GameObject SoldierTanks in SoldierTanks)
            {
                if (SoldierTanks.Alive == true)
                {
                    SoldierTanks.Update(SoldierTanks.Position, SoldierTanks.Rotation, SoldierTanks.Origin, SoldierTanks.Scale, SoldierTanks.Depth, SoldierTanks.Flipper);
                    SoldierTanks.UpdateAnimation(gameTime, SoldierTanks.SpriteSheet, SoldierTanks.TotalFrames, SoldierTanks.AnimationSpeed);
                }
            }

            foreach (GameObject BatBodies in BatBodies)
            {
                if (BatBodies.Alive == true)
                {
                    // Bat bodies pivot at x 65, or at 55 when flipped horizontally.
                    BatBodies.Origin.X = 65f;
                    if(BatBodies.Flipper == SpriteEffects.FlipHorizontally)
                    {
                        BatBodies.Origin.X = 55f;
                    }

                    // This is a 36 by 46 box centred on Position. At (400, 300) it spans x 382 to
                    // 418 and y 277 to 323.
                    BatBodies.CollisionRect = new Rectangle((int)BatBodies.Position.X - 18, (int)BatBodies.Position.Y - 23, 36, 46);

                    BatBodies.Update(BatBodies.Position, BatBodies.Rotation, BatBodies.Origin, BatBodies.Scale, BatBodies.Depth, BatBodies.Flipper);
                    BatBodies.UpdateAnimation(gameTime, BatBodies.SpriteSheet, BatBodies.TotalFrames, BatBodies.AnimationSpeed);
                }
            }

            // Butch's velocity moves every car part, every wheel included whether alive or not, so
            // the parts keep their offsets from each other. Butch, body, bubble and interior are
            // then updated without an Alive check.
            Butch.Position += Butch.Velocity;
            BossCarBody.Position += Butch.Velocity;
            BossCarBubble.Position += Butch.Velocity;
            BossCarInterior.Position += Butch.Velocity;

            foreach (GameObject BossCarWheels in BossCarWheels)
            {
                BossCarWheels.Position += Butch.Velocity;
            }
            // The car's boxes are fixed offsets from each part's Position, rebuilt after the move
            // so they match this frame. A bubble at (100, 50) covers (454, 368) to (734, 552).
            BossCarBubble.CollisionRect = new Rectangle((int)BossCarBubble.Position.X + 354, (int)BossCarBubble.Position.Y + 318, 280, 184);
            BossCarBody.CollisionRect = new Rectangle((int)BossCarBody.Position.X + 312, (int)BossCarBody.Position.Y + 240, 226, 64);

            Butch.CollisionRect = new Rectangle((int)Butch.Position.X - 14, (int)Butch.Position.Y - 25, 28, 50); //Collision rect for Butch (the guy driving the Boss Car)

            Butch.Update(Butch.Position, Butch.Rotation, Butch.Origin, Butch.Scale, Butch.Depth, Butch.Flipper);
            Butch.UpdateAnimation(gameTime, Butch.SpriteSheet, Butch.TotalFrames, Butch.AnimationSpeed);

            BossCarBody.Update(BossCarBody.Position, BossCarBody.Rotation, BossCarBody.Origin, BossCarBody.Scale, BossCarBody.Depth, BossCarBody.Flipper);
            BossCarBody.UpdateAnimation(gameTime, BossCarBody.SpriteSheet, BossCarBody.TotalFrames, BossCarBody.AnimationSpeed);

            BossCarBubble.Update(BossCarBubble.Position, BossCarBubble.Rotation, BossCarBubble.Origin, BossCarBubble.Scale, BossCarBubble.Depth, BossCarBubble.Flipper);
            BossCarBubble.UpdateAnimation(gameTime, BossCarBubble.SpriteSheet, BossCarBubble.TotalFrames, BossCarBubble.AnimationSpeed);

            BossCarInterior.Update(BossCarInterior.Position, BossCarInterior.Rotation, BossCarInterior.Origin, BossCarInterior.Scale, BossCarInterior.Depth, BossCarInterior.Flipper);
            BossCarInterior.UpdateAnimation(gameTime, BossCarInterior.SpriteSheet, BossCarInterior.TotalFrames, BossCarInterior.AnimationSpeed);


            // Only alive wheels are stepped and animated, though every wheel was moved above.
            foreach (GameObject BossCarWheels in BossCarWheels)
            {
                if (BossCarWheels.Alive == true)
                {
                    BossCarWheels.Update(BossCarWheels.Position, BossCarWheels.Rotation, BossCarWheels.Origin, BossCarWheels.Scale, BossCarWheels.Depth, BossCarWheels.Flipper);
                    BossCarWheels.UpdateAnimation(gameTime, BossCarWheels.SpriteSheet, BossCarWheels.TotalFrames, BossCarWheels.AnimationSpeed);
                }
            }

            // The skull boss uses a 404 by 404 box centred on Position. The box is built before
            // this frame's velocity is added, so the hit tests below use the previous position.
            if(SkullBoss.Alive == true)
            {
                SkullBoss.Origin = new Vector2(324,320);
                SkullBoss.CollisionRect = new Rectangle((int)SkullBoss.Position.X - 202, ((int)SkullBoss.Position.Y - 202), 404, 404);
                SkullBoss.Position += SkullBoss.Velocity;
                
                // Only states 2 to 5 can hurt the player or take damage. In other states the boss
                // still moves and animates.
                if ((SkullBoss.EnemyState > 1) && (SkullBoss.EnemyState < 6))
                {
                    if (SkullBoss.CollisionRect.Intersects(Callanix.CollisionRect))
                    {
                        Callanix.EnemyState = 6;
                    }
                    // Each bullet type gets a fixed box with its Position as top-left corner: 11
                    // by 7 here, 25 by 10 for MGBullets and 12 by 12 for SBullets. A hit sets the
                    // bullet not alive so it cannot strike again, tints the boss red and takes 1
                    // Health.
                    foreach (GameObject Bullets in Bullets)
                    {
                        if (Bullets.Alive == true)
                        {
                            Bullets.CollisionRect = new Rectangle((int)Bullets.Position.X, (int)Bullets.Position.Y, 11, 7);
                            if (Bullets.CollisionRect.Intersects(SkullBoss.CollisionRect))
                            {
                                Bullets.Alive = false;
                                SkullBoss.ColorTint = Color.Red;
                                SkullBoss.Health -= 1;
                            }
                        }
                    }
                    foreach (GameObject MGBullets in MGBullets)
                    {
                        if (MGBullets.Alive == true)
                        {
                            MGBullets.CollisionRect = new Rectangle((int)MGBullets.Position.X, (int)MGBullets.Position.Y, 25, 10);
                            if (MGBullets.CollisionRect.Intersects(SkullBoss.CollisionRect))
                            {
                                MGBullets.Alive = false;
                                SkullBoss.ColorTint = Color.Red;
                                SkullBoss.Health -= 1;
                            }
                        }
                    }
                    // BoomSticks keep the CollisionRect they already have and take no Health in
                    // this loop. Contact only sets the stick's EnemyState to 6.
                    foreach (GameObject BoomSticks in BoomSticks)
                    {
                        if (BoomSticks.Alive == true)
                        {
                            if (BoomSticks.CollisionRect.Intersects(SkullBoss.CollisionRect))
                            {
                                BoomSticks.EnemyState = 6;
                            }
                        }
                    }
                    foreach (GameObject SBullets in SBullets)
                    {
                        if (SBullets.Alive == true)
                        {
                            SBullets.CollisionRect = new Rectangle((int)SBullets.Position.X, (int)SBullets.Position.Y, 12, 12);
                            if (SBullets.CollisionRect.Intersects(SkullBoss.CollisionRect))
                            {
                                SBullets.Alive = false;
                                SkullBoss.ColorTint = Color.Red;
                                SkullBoss.Health -= 1;
                            }
                        }
                    }
                    // Particles in states 70 and 71 use a 60 by 62 box centred on Position and
                    // take 1 Health. State 50 uses a 124 by 126 box and takes 5. HasHit stops a
                    // particle from dealing damage again. Because the flag is shared, a particle
                    // that hit the boss is also skipped by the Soldier2 and Shield checks later in
                    // this call.
                    foreach (GameObject Particles in Particles)
                    {
                        if (Particles.Alive == true)
                        {
                            if (Particles.HasHit == false)
                            {
                                if (Particles.EnemyState == 70 || Particles.EnemyState == 71)
                                {
                                    Particles.CollisionRect = new Rectangle((int)Particles.Position.X - 30, (int)Particles.Position.Y - 31, 60, 62);
                                    if (Particles.CollisionRect.Intersects(SkullBoss.CollisionRect))
                                    {
                                        SkullBoss.Health = SkullBoss.Health - 1;
                                        Particles.HasHit = true;
                                        SkullBoss.ColorTint = Color.Red;
                                    }
                                }
                                if (Particles.EnemyState == 50)
                                {
                                    Particles.CollisionRect = new Rectangle((int)Particles.Position.X - 62, (int)Particles.Position.Y - 63, 124, 126);
                                    if (Particles.CollisionRect.Intersects(SkullBoss.CollisionRect))
                                    {
                                        Particles.HasHit = true;
                                        SkullBoss.Health = SkullBoss.Health - 5;
                                        SkullBoss.ColorTint = Color.Red;
                                    }
                                }
                            }

                            // States 75 and 76 are checked even after HasHit is set. Their 30 by
                            // 16 box starts at Position minus Origin. Contact removes the
                            // particle, spawns particle effect 50 at its position and plays the
                            // explosion sound, without changing Health.
                            if (Particles.EnemyState == 75 || Particles.EnemyState == 76)
                            {
                                Particles.CollisionRect = new Rectangle((int)Particles.Position.X - (int)Particles.Origin.X, (int)Particles.Position.Y - (int)Particles.Origin.Y, 30, 16);
                                if (Particles.CollisionRect.Intersects(SkullBoss.CollisionRect))
                                {
                                    Particles.Alive = false;
                                    GenerateParticleEffect(Particles.Position, 50);
                                    BoomStickExplodeSE.Play();
                                }
                            }
                        }
                    }
                }
                
                // Update runs for the alive boss in every state.
                SkullBoss.Update(SkullBoss.Position, SkullBoss.Rotation, SkullBoss.Origin, SkullBoss.Scale, SkullBoss.Depth, SkullBoss.Flipper);
                SkullBoss.UpdateAnimation(gameTime, SkullBoss.SpriteSheet, SkullBoss.TotalFrames, SkullBoss.AnimationSpeed);
            }

            foreach (GameObject Soldier2s in Soldier2s)
            {
                if (Soldier2s.Alive == true)
                {
                    // The Soldier2 origin is (46, 53) when flipped and (54, 53) otherwise.
                    if (Soldier2s.Flipper == SpriteEffects.FlipHorizontally)
                    {
                        Soldier2s.Origin = new Vector2(46, 53);

                    }
                    else
                    {
                        Soldier2s.Origin = new Vector2(54, 53);
                    }


                    // This is a 24 by 90 box centred on Position, built before the move, so this
                    // frame's hit tests use last frame's position.
                    Soldier2s.CollisionRect = new Rectangle((int)Soldier2s.Position.X - 12, ((int)Soldier2s.Position.Y - 45), 24, 90);

                    // Velocity is added first. MainScroll then shifts X, so the soldier moves
                    // along with the scrolled level.
                    Soldier2s.Position += Soldier2s.Velocity;
                    Soldier2s.Position.X += MainScroll;
                    // States 1 to 7 can hurt the player and be hurt. Outside that range the
                    // soldier only moves and animates.
                    if (Soldier2s.EnemyState > 0 && Soldier2s.EnemyState < 8)
                    {
                        if (Soldier2s.CollisionRect.Intersects(Callanix.CollisionRect))
                        {
                            Callanix.EnemyState = 6;
                        }
                        foreach (GameObject Bullets in Bullets)
                        {
                            if (Bullets.Alive == true)
                            {
                                Bullets.CollisionRect = new Rectangle((int)Bullets.Position.X, (int)Bullets.Position.Y, 11, 7);
                                if (Bullets.CollisionRect.Intersects(Soldier2s.CollisionRect))
                                {
                                    Bullets.Alive = false;
                                    // Before the tint and the 1-Health loss, a bullet hit sprays
                                    // white blood at the soldier's Position in its facing
                                    // direction.
                                    SprayBlood(Soldier2s.Position, Soldier2s.Flipper, Color.White);
                                    Soldier2s.ColorTint = Color.Red;
                                    Soldier2s.Health = Soldier2s.Health - 1;
                                }
                            }
                        }
                        foreach (GameObject MGBullets in MGBullets)
                        {
                            if (MGBullets.Alive == true)
                            {
                                MGBullets.CollisionRect = new Rectangle((int)MGBullets.Position.X, (int)MGBullets.Position.Y, 25, 10);
                                if (MGBullets.CollisionRect.Intersects(Soldier2s.CollisionRect))
                                {
                                    MGBullets.Alive = false;
                                    SprayBlood(Soldier2s.Position, Soldier2s.Flipper, Color.White);
                                    Soldier2s.ColorTint = Color.Red;
                                    Soldier2s.Health = Soldier2s.Health - 1;
                                }
                            }
                        }
                        foreach (GameObject BoomSticks in BoomSticks)
                        {
                            if (BoomSticks.Alive == true)
                            {
                                if (BoomSticks.CollisionRect.Intersects(Soldier2s.CollisionRect))
                                {
                                    BoomSticks.EnemyState = 6;
                                }
                            }
                        }
                        foreach (GameObject SBullets in SBullets)
                        {
                            if (SBullets.Alive == true)
                            {
                                SBullets.CollisionRect = new Rectangle((int)SBullets.Position.X, (int)SBullets.Position.Y, 12, 12);
                                if (SBullets.CollisionRect.Intersects(Soldier2s.CollisionRect))
                                {
                                    SBullets.Alive = false;
                                    SprayBlood(Soldier2s.Position, Soldier2s.Flipper, Color.White);
                                    Soldier2s.ColorTint = Color.Red;
                                    Soldier2s.Health = Soldier2s.Health - 1;
                                }
                            }
                        }
                        foreach (GameObject Particles in Particles)
                        {
                            if (Particles.Alive == true)
                            {
                                if (Particles.HasHit == false)
                                {
                                    if (Particles.EnemyState == 70 || Particles.EnemyState == 71)
                                    {
                                        Particles.CollisionRect = new Rectangle((int)Particles.Position.X - 30, (int)Particles.Position.Y - 31, 60, 62);
                                        if (Particles.CollisionRect.Intersects(Soldier2s.CollisionRect))
                                        {
                                            Soldier2s.Health = Soldier2s.Health - 1;
                                            Particles.HasHit = true;
                                            Soldier2s.ColorTint = Color.Red;
                                            // Fire starts only when the soldier is not already
                                            // burning, so repeated fire hits do not reset the 200
                                            // and 7000 timer values.
                                            if(Soldier2s.OnFire == false)
                                            {
                                                Soldier2s.OnFire = true;
                                                Soldier2s.FireGenerationTimer = 200;
                                                Soldier2s.FireLifeTimer = 7000;
                                            }
                                        }
                                    }
                                    if (Particles.EnemyState == 50)
                                    {
                                        Particles.CollisionRect = new Rectangle((int)Particles.Position.X - 62, (int)Particles.Position.Y - 63, 124, 126);
                                        if (Particles.CollisionRect.Intersects(Soldier2s.CollisionRect))
                                        {
                                            Particles.HasHit = true;
                                            Soldier2s.Health = Soldier2s.Health - 5;
                                            Soldier2s.ColorTint = Color.Red;
                                            // The blast branch is the only place here that checks
                                            // Health. For example, a soldier at 3 drops to -2, is
                                            // set not alive and spawns debris effect 266 at its
                                            // Position.
                                            if (Soldier2s.Health < 1)
                                            {
                                                Soldier2s.Alive = false;
                                                GenerateDebrisParticleEffect(Soldier2s.Position, 266);

                                            }
                                        }
                                    }
                                }

                                // As with the boss, particles in states 75 and 76 explode on
                                // contact without touching Health.
                                if (Particles.EnemyState == 75 || Particles.EnemyState == 76)
                                {
                                    Particles.CollisionRect = new Rectangle((int)Particles.Position.X - (int)Particles.Origin.X, (int)Particles.Position.Y - (int)Particles.Origin.Y, 30, 16);
                                    if (Particles.CollisionRect.Intersects(Soldier2s.CollisionRect))
                                    {
                                        Particles.Alive = false;
                                        GenerateParticleEffect(Particles.Position, 50);
                                        BoomStickExplodeSE.Play();
                                    }
                                }
                            }
                        }
                    }


                    // Every alive soldier is stepped and animated, whatever its state.
                    Soldier2s.Update(Soldier2s.Position, Soldier2s.Rotation, Soldier2s.Origin, Soldier2s.Scale, Soldier2s.Depth, Soldier2s.Flipper);
                    Soldier2s.UpdateAnimation(gameTime, Soldier2s.SpriteSheet, Soldier2s.TotalFrames, Soldier2s.AnimationSpeed);
                }
            }
            foreach (GameObject Shields in Shields)
            {
                if (Shields.Alive == true)
                {
                    // The Shield origin follows the same facing mapping as Soldier2, written from
                    // the unflipped side: (54, 53) unflipped and (46, 53) flipped.
                    if (Shields.Flipper == SpriteEffects.None)
                    {
                        Shields.Origin = new Vector2(54, 53);

                    }
                    else
                    {
                        Shields.Origin = new Vector2(46, 53);
                    }

                    // The box is a 10 by 90 strip whose left edge is 23 left of Position and whose
                    // top is 21 above it, so it is not centred on the sprite.
                    Shields.CollisionRect = new Rectangle((int)Shields.Position.X - 23, ((int)Shields.Position.Y - 21), 10, 90);
                    // Only state 1 takes hits or hurts the player. Hits tint YellowGreen and play
                    // ShieldHitSE instead of spraying blood. Health drops by the same amounts as
                    // Soldier2: 1 per bullet or fire particle and 5 per blast.
                    if (Shields.EnemyState == 1)
                    {
                        if (Shields.CollisionRect.Intersects(Callanix.CollisionRect))
                        {
                            Callanix.EnemyState = 6;
                        }
                        foreach (GameObject Bullets in Bullets)
                        {
                            if (Bullets.Alive == true)
                            {
                                Bullets.CollisionRect = new Rectangle((int)Bullets.Position.X, (int)Bullets.Position.Y, 11, 7);
                                if (Bullets.CollisionRect.Intersects(Shields.CollisionRect))
                                {
                                    Bullets.Alive = false;
                                    Shields.ColorTint = Color.YellowGreen;
                                    Shields.Health = Shields.Health - 1;
                                    ShieldHitSE.Play();
                                }
                            }
                        }
                        foreach (GameObject MGBullets in MGBullets)
                        {
                            if (MGBullets.Alive == true)
                            {
                                MGBullets.CollisionRect = new Rectangle((int)MGBullets.Position.X, (int)MGBullets.Position.Y, 25, 10);
                                if (MGBullets.CollisionRect.Intersects(Shields.CollisionRect))
                                {
                                    MGBullets.Alive = false;
                                    Shields.ColorTint = Color.YellowGreen;
                                    Shields.Health = Shields.Health - 1;
                                    ShieldHitSE.Play();
                                }
                            }
                        }
                        foreach (GameObject BoomSticks in BoomSticks)
                        {
                            if (BoomSticks.Alive == true)
                            {
                                if (BoomSticks.CollisionRect.Intersects(Shields.CollisionRect))
                                {
                                    BoomSticks.EnemyState = 6;
                                }
                            }
                        }
                        foreach (GameObject SBullets in SBullets)
                        {
                            if (SBullets.Alive == true)
                            {
                                SBullets.CollisionRect = new Rectangle((int)SBullets.Position.X, (int)SBullets.Position.Y, 12, 12);
                                if (SBullets.CollisionRect.Intersects(Shields.CollisionRect))
                                {
                                    SBullets.Alive = false;
                                    Shields.ColorTint = Color.YellowGreen;
                                    Shields.Health = Shields.Health - 1;
                                    ShieldHitSE.Play();
                                }
                            }
                        }
                        foreach (GameObject Particles in Particles)
                        {
                            if (Particles.Alive == true)
                            {
                                if (Particles.HasHit == false)
                                {
                                    // Fire particles damage the shield but never set it on fire.
                                    if (Particles.EnemyState == 70 || Particles.EnemyState == 71)
                                    {
                                        Particles.CollisionRect = new Rectangle((int)Particles.Position.X - 30, (int)Particles.Position.Y - 31, 60, 62);
                                        if (Particles.CollisionRect.Intersects(Shields.CollisionRect))
                                        {
                                            Shields.Health = Shields.Health - 1;
                                            Particles.HasHit = true;
                                            Shields.ColorTint = Color.YellowGreen;
                                            ShieldHitSE.Play();
                                        }   
                                    }
                                    if (Particles.EnemyState == 50)
                                    {
                                        Particles.CollisionRect = new Rectangle((int)Particles.Position.X - 62, (int)Particles.Position.Y - 63, 124, 126);
                                        if (Particles.CollisionRect.Intersects(Shields.CollisionRect))
                                        {
                                            Particles.HasHit = true;
                                            Shields.Health = Shields.Health - 5;
                                            Shields.ColorTint = Color.YellowGreen;
                                            ShieldHitSE.Play();
                                        }
                                    }
                                }

                                // Explosive particles in states 75 and 76 burst on the shield just
                                // as they do on soldiers.
                                if (Particles.EnemyState == 75 || Particles.EnemyState == 76)
                                {
                                    Particles.CollisionRect = new Rectangle((int)Particles.Position.X - (int)Particles.Origin.X, (int)Particles.Position.Y - (int)Particles.Origin.Y, 30, 16);
                                    if (Particles.CollisionRect.Intersects(Shields.CollisionRect))
                                    {
                                        Particles.Alive = false;
                                        GenerateParticleEffect(Particles.Position, 50);
                                        BoomStickExplodeSE.Play();
                                    }
                                }
                            }
                        }
                    }



                    // Shields get no velocity, only the scroll shift. The shift comes after the
                    // hit tests, so those tests used the unshifted X.
                    Shields.Position.X += MainScroll;
                    Shields.Update(Shields.Position, Shields.Rotation, Shields.Origin, Shields.Scale, Shields.Depth, Shields.Flipper);
                    Shields.UpdateAnimation(gameTime, Shields.SpriteSheet, Shields.TotalFrames, Shields.AnimationSpeed);
                }
            }
        }
    }
}
