/*
 * Advances, collides and draws the enemy projectiles each frame: vomit, skull bombs, pews, bat
 * fire balls, homing missiles, skull balls, soldier pews and enemy machine-gun bullets. For each
 * live object, UpdateEnemyProjectiles moves it by its velocity, rebuilds its collision rectangle
 * and retires it by setting Alive to false. That happens when it leaves its bounds or touches the
 * Callanix object, which is then usually given EnemyState 6. MainScroll is added to X so
 * projectiles drift with the scrolling level; most loops do this only while GameStatus isn't 4 and
 * Truck.Ammo is below 3. Skull bombs and missiles can also be shot down by the player's Bullets,
 * MGBullets, SBullets and Particles, losing Health until they burst.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;
namespace Callanix
{
    public partial class Game1 : Game
    {
        /// <summary>
        /// Objects retired during a loop still get their Update and UpdateAnimation calls in that
        /// same pass, because those calls sit inside the Alive block after the kill checks.
        /// </summary>
        public void UpdateEnemyProjectiles(GameTime gameTime)
        {
            foreach (GameObject vomit in Vomits)
            {
                if (vomit.Alive)
                {
                    // The rectangle below is built after the move but before MainScroll is added,
                    // so it trails the drawn position by one scroll step.
                    vomit.Position += vomit.Velocity;

                    // The 20x12 box is offset by (-9,-5) from Position, roughly centring it on the
                    // sprite.
                    vomit.CollisionRect = new Rectangle((int)vomit.Position.X - 9, (int)vomit.Position.Y - 5, 20, 12);

                    // Vomit always scrolls with the level, unlike the later lists that check
                    // GameStatus and Truck.Ammo first.
                    vomit.Position.X += MainScroll;
                    // Gravity is added after the move, so it changes the fall only from the next
                    // frame on.
                    vomit.Velocity.Y += vomit.Gravity;

                    // Retired past the left margin of -10, the right margin of 1230, or below Y
                    // 629.
                    if (vomit.Position.X <= -10 || vomit.Position.X >= 1230 || vomit.Position.Y > 629)
                    {
                        vomit.Alive = false;
                    }

                    if (vomit.CollisionRect.Intersects(Callanix.CollisionRect))
                    {
                        vomit.Alive = false;
                        // EnemyState 6 on Callanix is the hit reaction shared by every
                        // player-hitting loop in this method.
                        Callanix.EnemyState = 6;
                    }

                    vomit.Update(vomit.Position, vomit.Rotation, vomit.Origin, vomit.Scale, vomit.Depth, vomit.Flipper);
                    vomit.UpdateAnimation(gameTime, vomit.SpriteSheet, vomit.TotalFrames, vomit.AnimationSpeed);
                }
            }

            //Skull Bombs

            foreach (GameObject skullbomb in SkullBombs)
            {
                if (skullbomb.Alive)
                {
                    // Facing decides the sprite origin and the flight model. An unflipped bomb
                    // drifts, and a flipped one drops hard.
                    if (skullbomb.Flipper == SpriteEffects.None)
                    {
                        // The rectangle uses the position from before this frame's move, because
                        // the move happens further down.
                        skullbomb.Origin.X = 23;
                        skullbomb.CollisionRect = new Rectangle((int)skullbomb.Position.X - 15, (int)skullbomb.Position.Y - 17, 30, 34);

                        if (skullbomb.Position.Y < 625)
                        {
                            // Horizontal speed is eased toward zero by 0.02 per frame from either
                            // side. For example, -1.0 takes 50 frames to reach about zero. Gravity
                            // here is a light 0.1 per frame.
                            if (skullbomb.Velocity.X < 0)
                            {
                                skullbomb.Velocity.X += 0.02f;
                            }
                            if (skullbomb.Velocity.X > 0)
                            {
                                skullbomb.Velocity.X -= 0.02f;
                            }

                            skullbomb.Velocity.Y += 0.1f;
                        }
                        else
                        {
                            // At Y 625 or lower on screen the bomb bursts on the ground with
                            // particle effect 5200.
                            skullbomb.Alive = false;
                            GenerateParticleEffect(skullbomb.Position, 5200);
                        }
                    }
                    else
                    {
                        // The flipped sprite needs origin X 27 rather than 23 to line up with the
                        // same 30x34 box.
                        skullbomb.Origin.X = 27;
                        skullbomb.CollisionRect = new Rectangle((short)skullbomb.Position.X - 15, (int)skullbomb.Position.Y - 17, 30, 34);

                        if (skullbomb.Position.Y < 625)
                        {
                            // Only rightward speed is reduced, by 0.1 per frame, and gravity is
                            // five times stronger at 0.5. A flipped bomb therefore falls much
                            // faster than an unflipped one.
                            if (skullbomb.Velocity.X > 0)
                            {
                                skullbomb.Velocity.X -= 0.1f;
                            }

                            skullbomb.Velocity.Y += 0.5f;
                        }
                        else
                        {
                            skullbomb.Alive = false;
                            GenerateParticleEffect(skullbomb.Position, 5200);
                        }
                    }

                    // Touching Callanix bursts the bomb, but this branch leaves
                    // Callanix.EnemyState unchanged.
                    if (skullbomb.CollisionRect.Intersects(Callanix.CollisionRect))
                    {
                        skullbomb.Alive = false;
                        GenerateParticleEffect(skullbomb.Position, 5200);
                    }

                    //Bullet Hit Check
                    foreach (GameObject bullet in Bullets)
                    {
                        if (bullet.Alive)
                        {
                            bullet.CollisionRect = new Rectangle((int)bullet.Position.X, (int)bullet.Position.Y, 11, 7);

                            if (bullet.CollisionRect.Intersects(skullbomb.CollisionRect))
                            {
                                bullet.Alive = false;
                                skullbomb.Health--;
                            }
                        }

                    }

                    //MG Bullets

                    foreach (GameObject mgbullet in MGBullets)
                    {
                        if (mgbullet.Alive)
                        {
                            mgbullet.CollisionRect = new Rectangle((int)mgbullet.Position.X, (int)mgbullet.Position.Y, 25, 10);

                            if (mgbullet.CollisionRect.Intersects(skullbomb.CollisionRect))
                            {
                                mgbullet.Alive = false;
                                skullbomb.Health--;
                            }
                        }

                    }
                    //Boom Stick Hit Check
                    foreach (GameObject boomstick in BoomSticks)
                    {
                        if (boomstick.Alive)
                        {
                            if (boomstick.CollisionRect.Intersects(skullbomb.CollisionRect))
                            {
                                boomstick.EnemyState = 6;
                            }
                        }
                    }

                    //Shotgun Bullet Hit Check

                    foreach (GameObject sbullet in SBullets)
                    {
                        if (sbullet.Alive)
                        {
                            sbullet.CollisionRect = new Rectangle((int)sbullet.Position.X, (int)sbullet.Position.Y, 12, 12);

                            if (sbullet.CollisionRect.Intersects(skullbomb.CollisionRect))
                            {
                                sbullet.Alive = false;
                                skullbomb.Health--;
                            }
                        }

                    }

                    //Particle Hit Check

                    foreach (GameObject particle in Particles)
                    {
                        if (particle.Alive)
                        {
                            if (particle.HasHit == false)
                            {


                                // A 70 or 71 particle takes one Health for every frame it overlaps
                                // the bomb.
                                if (particle.EnemyState == 70 || particle.EnemyState == 71)
                                {
                                    particle.CollisionRect = new Rectangle((int)particle.Position.X - 30, (int)particle.Position.Y - 31, 60, 62);

                                    if (particle.CollisionRect.Intersects(skullbomb.CollisionRect))
                                    {
                                        skullbomb.Health--;
                                        particle.HasHit = false;
                                    }
                                }

                                // A state 50 particle takes 5 Health per overlapping frame.
                                if (particle.EnemyState == 50)
                                {
                                    particle.CollisionRect = new Rectangle((int)particle.Position.X - 62, (int)particle.Position.Y - 63, 124, 126);

                                    if (particle.CollisionRect.Intersects(skullbomb.CollisionRect))
                                    {
                                        skullbomb.Health -= 5;
                                    }
                                }
                            }

                            // States 75 and 76 are tested whatever HasHit holds. On contact, the
                            // particle itself is removed and spawns effect 50 with the boom-stick
                            // explosion sound. The bomb's Health is untouched.
                            if (particle.EnemyState == 75 || particle.EnemyState == 76)
                            {
                                // This box is placed from the particle's Origin rather than from a
                                // fixed offset.
                                particle.CollisionRect = new Rectangle((int)particle.Position.X - (int)particle.Origin.X, (int)particle.Position.Y - (int)particle.Origin.Y, 30, 16);

                                if (particle.CollisionRect.Intersects(skullbomb.CollisionRect))
                                {
                                    particle.Alive = false;
                                    GenerateParticleEffect(particle.Position, 50);
                                    BoomStickExplodeSE.Play();
                                }
                            }
                        }
                    }

                    // All hits from this frame are summed before this test, so a bomb at 3 Health
                    // hit by one bullet and one state 50 particle reaches -3 and bursts.
                    if (skullbomb.Health < 1)
                    {
                        skullbomb.Alive = false;
                        GenerateParticleEffect(skullbomb.Position, 5200);
                    }

                    // Velocity is applied after the hit tests, so the next frame's rectangle
                    // reflects this move.
                    skullbomb.Position += skullbomb.Velocity;

                    // The scroll drift is skipped while GameStatus is 4 or Truck.Ammo is 3 or
                    // more.
                    if (GameStatus != 4 && Truck.Ammo < 3)
                    {
                        skullbomb.Position.X += MainScroll;
                    }

                    skullbomb.Update(skullbomb.Position, skullbomb.Rotation, skullbomb.Origin, skullbomb.Scale, skullbomb.Depth, skullbomb.Flipper);
                    skullbomb.UpdateAnimation(gameTime, skullbomb.SpriteSheet, skullbomb.TotalFrames, skullbomb.AnimationSpeed);
                }
            }


            //Pews

            foreach (GameObject pew in Pews)
            {
                if (pew.Alive)
                {
                    pew.Position += pew.Velocity;

                    // Pews are 8x8 boxes centred on Position.
                    pew.CollisionRect = new Rectangle((int)pew.Position.X - 4, (int)pew.Position.Y - 4, 8, 8);

                    // Pews are only retired by these bounds. This loop has no collision test
                    // against Callanix.
                    if (pew.Position.X < -10 || pew.Position.X > 1300 || pew.Position.Y < -10 || pew.Position.Y > 730)//1280 x 720
                    {
                        pew.Alive = false;
                    }


                    if (GameStatus != 4 && Truck.Ammo < 3)
                    {
                        pew.Position.X += MainScroll;
                    }

                    pew.Update(pew.Position, pew.Rotation, pew.Origin, pew.Scale, pew.Depth, SpriteEffects.None);
                    pew.UpdateAnimation(gameTime, pew.SpriteSheet, pew.TotalFrames, pew.AnimationSpeed);
                }
            }

            //Bat Fire Balls

            foreach (GameObject batfireball in BatFireBalls)
            {
                if (batfireball.Alive)
                {
                    batfireball.Position += batfireball.Velocity;

                    // The 12x28 box is tall and narrow, centred on Position.
                    batfireball.CollisionRect = new Rectangle((int)batfireball.Position.X - 6, (int)batfireball.Position.Y - 14, 12, 28);

                    // Margins are wider than for pews, at 50 px sideways and 30 px vertically,
                    // before a fire ball is retired.
                    if (batfireball.Position.X < -50 || batfireball.Position.X > 1330)//1280 x 720
                    {
                        batfireball.Alive = false;
                    }

                    if (batfireball.Position.Y < -30 || batfireball.Position.Y > 750)
                    {
                        batfireball.Alive = false;
                    }

                    if (batfireball.CollisionRect.Intersects(Callanix.CollisionRect))
                    {
                        batfireball.Alive = false;
                        Callanix.EnemyState = 6;
                    }
                    if (GameStatus != 4 && Truck.Ammo < 3)
                    {
                        batfireball.Position.X += MainScroll;
                    }

                    batfireball.Update(batfireball.Position, batfireball.Rotation, batfireball.Origin, batfireball.Scale, batfireball.Depth, batfireball.Flipper);
                    batfireball.UpdateAnimation(gameTime, batfireball.SpriteSheet, batfireball.TotalFrames, batfireball.AnimationSpeed);
                }
            }

            //Missiles

            foreach (GameObject missile in Missiles)
            {
                // Missiles never add MainScroll, so they keep their own course regardless of the
                // level's scrolling.
                if (missile.Alive)
                {
                    // Both timers count down in milliseconds of game time, so the behaviour is
                    // independent of frame rate.
                    missile.AttackTimer1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                    missile.ParticleTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

                    // Every 100 ms the missile re-aims at a point 50 px below Callanix.Position
                    // and flies there at a fixed speed of 3 px per frame. Velocity is replaced
                    // outright rather than blended, so the course snaps to each new heading.
                    if (missile.AttackTimer1 < 0)
                    {
                        Vector2 direction = Callanix.Position - missile.Position;
                        direction.Y += 50;

                        direction.Normalize();

                        missile.Velocity = direction * 3;

                        // The sprite angle moves toward the target angle in fixed 0.5 rad steps at
                        // each re-aim. For example, starting from 0 toward 1.2 it goes 0.5, 1.0,
                        // 1.5, then back to 1.0. The drawn angle can therefore differ from the
                        // Velocity direction.
                        float rotation_d = (float)Math.Atan2(Callanix.Position.Y - missile.Position.Y + 50, Callanix.Position.X - missile.Position.X);

                        if (missile.Rotation < rotation_d)
                        {
                            missile.Rotation += 0.5f;
                        }

                        if (missile.Rotation > rotation_d)
                        {
                            missile.Rotation -= 0.5f;
                        }

                        missile.AttackTimer1 = 100;
                    }

                    // Proximity is measured to a point 40 px below Callanix.Position, while aiming
                    // uses 50 px.
                    float distance_between_j_and_m = Vector2.Distance(new Vector2(Callanix.Position.X, Callanix.Position.Y + 40), missile.Position);

                    // Every 40 ms a trail particle of type 3 is spawned 18 px behind the missile's
                    // nose.
                    if (missile.ParticleTimer < 0)
                    {
                        missile.ParticleTimer = 40;

                        // The offset (-18,0) is rotated about the missile centre by Rotation. At
                        // angle 0 the point is (X-18, Y). At π/2 it becomes (X, Y-18).
                        Vector2 vf = new Vector2(missile.Position.X - 18, missile.Position.Y);
                        Vector2 vg = missile.Position;

                        //(Xnew - Xorigin, Ynew - Yorigin)

                        vf = vf - vg;


                        vf = Vector2.Transform(vf, Matrix.CreateRotationZ(missile.Rotation));

                        //(RotX + Xorigin, RotY + Yorigin)

                        vf += vg;

                        GenerateParticleEffect(vf, 3);
                    }

                    // Coming within 25 px explodes the missile. Callanix is moved to EnemyState 6
                    // only if its state is below 6, so higher states are left as they are.
                    if (distance_between_j_and_m < 25)
                    {
                        missile.Alive = false;
                        CreateBigExplosion2(missile.Position);

                        if (Callanix.EnemyState < 6)
                        {
                            Callanix.EnemyState = 6;
                        }
                    }

                    //Bullet Hit Check
                    foreach (GameObject bullet in Bullets)
                    {
                        if (bullet.Alive)
                        {
                            bullet.CollisionRect = new Rectangle((int)bullet.Position.X, (int)bullet.Position.Y, 11, 7);

                            // After the first hit the loop breaks, so at most one player bullet
                            // per list can damage a missile each frame.
                            if (bullet.CollisionRect.Intersects(missile.CollisionRect))
                            {
                                missile.Health--;
                                // The red tint marks a hit, and nothing in this method restores
                                // the missile's colour.
                                missile.ColorTint = Color.Red;
                                bullet.Alive = false;
                                break;
                            }
                        }

                    }

                    //MG Bullets

                    foreach (GameObject mgbullet in MGBullets)
                    {
                        if (mgbullet.Alive)
                        {
                            mgbullet.CollisionRect = new Rectangle((int)mgbullet.Position.X, (int)mgbullet.Position.Y, 25, 10);

                            if (mgbullet.CollisionRect.Intersects(missile.CollisionRect))
                            {
                                missile.Health--;
                                missile.ColorTint = Color.Red;
                                mgbullet.Alive = false;
                                break;
                            }
                        }

                    }
                    //Boom Stick Hit Check
                    foreach (GameObject boomstick in BoomSticks)
                    {
                        if (boomstick.Alive)
                        {
                            if (boomstick.CollisionRect.Intersects(missile.CollisionRect))
                            {
                                boomstick.EnemyState = 6;
                            }
                        }
                    }

                    //Shotgun Bullet Hit Check

                    foreach (GameObject sbullet in SBullets)
                    {
                        if (sbullet.Alive)
                        {
                            sbullet.CollisionRect = new Rectangle((int)sbullet.Position.X, (int)sbullet.Position.Y, 12, 12);

                            if (sbullet.CollisionRect.Intersects(missile.CollisionRect))
                            {
                                missile.Health--;
                                missile.ColorTint = Color.Red;
                                sbullet.Alive = false;
                                break;
                            }
                        }

                    }

                    //Particle Hit Check

                    foreach (GameObject particle in Particles)
                    {
                        if (particle.Alive)
                        {
                            if (particle.HasHit == false)
                            {

                                // Setting HasHit to true means this particle skips the 70, 71 and
                                // 50 checks for every later projectile, so it damages only once.
                                if (particle.EnemyState == 70 || particle.EnemyState == 71)
                                {
                                    particle.CollisionRect = new Rectangle((int)particle.Position.X - 30, (int)particle.Position.Y - 31, 60, 62);

                                    if (particle.CollisionRect.Intersects(missile.CollisionRect))
                                    {
                                        missile.Health--;
                                        particle.HasHit = true;
                                        missile.ColorTint = Color.Red;
                                        break;
                                    }
                                }


                                // A state 50 particle takes 10 Health at once. There is no break,
                                // so further particles are still checked.
                                if (particle.EnemyState == 50)
                                {
                                    particle.CollisionRect = new Rectangle((int)particle.Position.X - 62, (int)particle.Position.Y - 63, 124, 126);

                                    if (particle.CollisionRect.Intersects(missile.CollisionRect))
                                    {
                                        missile.Health -= 10;
                                        particle.HasHit = true;
                                    }
                                }
                            }

                            if (particle.EnemyState == 75 || particle.EnemyState == 76)
                            {
                                particle.CollisionRect = new Rectangle((int)particle.Position.X - (int)particle.Origin.X, (int)particle.Position.Y - (int)particle.Origin.Y, 30, 16);

                                if (particle.CollisionRect.Intersects(missile.CollisionRect))
                                {
                                    particle.Alive = false;
                                    GenerateParticleEffect(particle.Position, 50);
                                    BoomStickExplodeSE.Play();
                                }
                            }

                        }
                    }

                    // A missile whose Health reaches zero or below explodes via
                    // CreateBigExplosion2. If it already exploded by proximity this frame, this
                    // may run a second time.
                    if (missile.Health < 1)
                    {
                        missile.Alive = false;
                        CreateBigExplosion2(missile.Position);
                    }

                    missile.Position += missile.Velocity;

                    // The 42x20 box ignores Rotation, so it stays axis-aligned even when the
                    // missile is angled.
                    missile.CollisionRect = new Rectangle((int)missile.Position.X - 21, (int)missile.Position.Y - 10, 42, 20);

                    missile.Update(missile.Position, missile.Rotation, missile.Origin, missile.Scale, missile.Depth, missile.Flipper);
                    missile.UpdateAnimation(gameTime, missile.SpriteSheet, missile.TotalFrames, missile.AnimationSpeed);
                }
            }


            foreach (GameObject skullball in SkullBalls)
            {
                if (skullball.Alive)
                {
                    // While the ball is more than 50 px right of Callanix, it steers toward a
                    // point 150 px below him. The normalized direction is scaled by 12 on X and
                    // only 2 on Y, so it closes in fast horizontally and slowly vertically. Once
                    // it passes that line, it keeps its last velocity.
                    if (skullball.Position.X > Callanix.Position.X + 50)
                    {
                        // For example, Callanix at (100,500) and a ball at (700,550) give the
                        // direction (-600,100). Normalized, that is about (-0.986,0.164), so the
                        // velocity is about (-11.8,0.33).
                        Vector2 direction = Callanix.Position - skullball.Position;
                        direction.Y += 150;

                        direction.Normalize();

                        skullball.Velocity.X = direction.X * 12;
                        skullball.Velocity.Y = direction.Y * 2;
                    }

                    // The origin is reset every frame, so a skull ball always uses (26,28)
                    // regardless of how it was spawned.
                    skullball.Origin = new Vector2(26, 28);

                    skullball.CollisionRect = new Rectangle((int)skullball.Position.X - 12, (int)skullball.Position.Y - 14, 24, 28);

                    if (skullball.CollisionRect.Intersects(Callanix.CollisionRect))
                    {
                        skullball.Alive = false;
                        Callanix.EnemyState = 6;
                    }

                    // These horizontal bounds reach far off-screen, so balls spawned outside the
                    // view survive until they arrive. There is no vertical limit.
                    if (skullball.Position.X < -700 || skullball.Position.X > 1900)
                    {
                        skullball.Alive = false;
                    }

                    skullball.Position += skullball.Velocity;

                    // Skull balls scroll unconditionally, like vomit.
                    skullball.Position.X += MainScroll;

                    skullball.Update(skullball.Position, skullball.Rotation, skullball.Origin, skullball.Scale, skullball.Depth, skullball.Flipper);
                    // The texture and frame count are fixed here rather than read from the
                    // object's own fields.
                    skullball.UpdateAnimation(gameTime, SkullBallTexture, 2, 100);
                }
            }

            foreach (GameObject enemypew in SoldierPews)
            {
                if (enemypew.Alive)
                {

                    // The 14x14 box is centred on Position and is built before the move, like the
                    // skull bomb's.
                    enemypew.CollisionRect = new Rectangle((int)enemypew.Position.X - 7, (int)enemypew.Position.Y - 7, 14, 14);

                    if (enemypew.CollisionRect.Intersects(Callanix.CollisionRect))
                    {
                        enemypew.Alive = false;
                        Callanix.EnemyState = 6;
                    }

                    // Very wide bounds let off-screen shots travel in before they are removed.
                    if (enemypew.Position.X < -700 || enemypew.Position.X > 1800 || enemypew.Position.Y < -500 || enemypew.Position.Y > 1300)
                    {
                        enemypew.Alive = false;
                    }

                    enemypew.Position += enemypew.Velocity;

                    if (GameStatus != 4 && Truck.Ammo < 3)
                    {
                        enemypew.Position.X += MainScroll;
                    }

                    enemypew.Update(enemypew.Position, enemypew.Rotation, enemypew.Origin, enemypew.Scale, enemypew.Depth, enemypew.Flipper);
                    enemypew.UpdateAnimation(gameTime, Soldier2BallTexture, 1, 100);
                }
            }

            foreach (GameObject mgbullet in BadMGBullets)
            {
                if (mgbullet.Alive)
                {
                    // Origin (12,5) centres the round's sprite, and the 20x8 box below is centred
                    // on Position to match.
                    mgbullet.Origin = new Vector2(12, 5);

                    mgbullet.CollisionRect = new Rectangle((int)mgbullet.Position.X - 10, (int)mgbullet.Position.Y - 4, 20, 8);

                    if (mgbullet.CollisionRect.Intersects(Callanix.CollisionRect))
                    {
                        // A hit also sprays blood 50 px below Callanix.Position.
                        Callanix.EnemyState = 6;
                        SprayBlood(new Vector2(Callanix.Position.X, Callanix.Position.Y + 50), SpriteEffects.None, Color.White);
                        mgbullet.Alive = false;
                    }

                    // Rounds stop at Y 635, just under the screen-bound check's 730 limit, so they
                    // vanish about where the ground is.
                    if (mgbullet.Position.Y > 635)
                    {
                        mgbullet.Alive = false;
                    }

                    if (mgbullet.Position.X < -5 || mgbullet.Position.X > 1285 || mgbullet.Position.Y < -10 || mgbullet.Position.Y > 730)//1280 x 720
                    {
                        mgbullet.Alive = false;
                    }

                    // Here the scroll is added before the velocity. Both are plain additions, so
                    // the final position is the same as in the other loops.
                    if (GameStatus != 4 && Truck.Ammo < 3)
                    {
                        mgbullet.Position.X += MainScroll;
                    }

                    mgbullet.Position += mgbullet.Velocity;
                    mgbullet.Update(mgbullet.Position, mgbullet.Rotation, mgbullet.Origin, mgbullet.Scale, mgbullet.Depth, mgbullet.Flipper);
                    mgbullet.UpdateAnimation(gameTime, mgbullet.SpriteSheet, 1, 100);
                }
            }
        }

        /// <summary>
        /// Draw is called on every object in each list without checking Alive in this method, using
        /// the shared spriteBatch, which is never begun or ended here.
        /// </summary>
        public void DrawEnemyProjectiles()
        {
            // The lists are drawn in this fixed order, vomit first and machine-gun rounds last.
            // Whether that decides what appears on top depends on the spriteBatch sort mode and
            // each object's Depth.
            foreach (GameObject vomit in Vomits)
            {
                vomit.Draw(spriteBatch);
            }

            foreach (GameObject batfireball in BatFireBalls)
            {
                batfireball.Draw(spriteBatch);
            }

            foreach (GameObject skullbomb in SkullBombs)
            {
                skullbomb.Draw(spriteBatch);
            }

            foreach (GameObject missile in Missiles)
            {
                missile.Draw(spriteBatch);
            }

            foreach (GameObject pew in Pews)
            {
                pew.Draw(spriteBatch);
            }

            foreach (GameObject skullball in SkullBalls)
            {
                skullball.Draw(spriteBatch);
            }

            foreach (GameObject enemypew in SoldierPews)
            {
                enemypew.Draw(spriteBatch);
            }

            foreach (GameObject badmgbullet in BadMGBullets)
            {
                badmgbullet.Draw(spriteBatch);
            }
        }
    }
}
