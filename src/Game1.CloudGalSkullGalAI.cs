/*
 * Runs the per-frame behaviour of two enemy kinds and a routine that switches every enemy off.
 * CloudGalAI drives each live CloudGal through a state machine held in EnemyState: bobbing while
 * aiming, leaping, crawling and vomiting, splitting, then a lingering lower half. When the split
 * finishes it spawns a SkullGal through GenerateSkullGal. SkullGalAI drives the SkullGals list
 * through falling, bouncing, charging and repeated firing. Both methods use AttackRate1 and
 * AttackTimer1 as millisecond countdowns fed by ElapsedGameTime, test the same player projectiles
 * and particles, and end each frame with scroll, Velocity, Update and UpdateAnimation.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Callanix
{
    /// <summary>
    /// This is the main type for your game.
    /// </summary>
    /// 
    public partial class Game1 : Game
    {
        /// <summary>
        /// Countdowns subtract ElapsedGameTime in milliseconds. Movement steps (velocity ramps,
        /// rotation, slides, leaps) are added once per call, so their real speed follows the call
        /// rate.
        /// </summary>
        public void CloudGalAI(GameTime gameTime)
        {
            foreach (GameObject c in CloudGals)
            {
                // Entries with Alive false are skipped completely, so they neither move, animate
                // nor collide.
                if (c.Alive)
                {
                    //enemyState1 = up/down thrusters
                    if (c.EnemyState == 1)
                    {
                        // States 1 and 2 bob the gal vertically: Velocity.Y changes by .01 per
                        // frame between about -.5 and .5, so one sweep takes roughly 100 frames.
                        // When state 1 switches to 2 here, the state 2 block below runs in the
                        // same call.
                        if (c.Velocity.Y < .5f)
                        {
                            c.Velocity.Y = c.Velocity.Y + .01f;
                        }
                        else
                        {
                            c.EnemyState = 2;
                        }
                    }
                    // Mirror of state 1: Velocity.Y is pushed upward until it reaches -.5, then
                    // control passes back to state 1.
                    if (c.EnemyState == 2)
                    {
                        if (c.Velocity.Y > -.5f)
                        {
                            c.Velocity.Y = c.Velocity.Y - .01f;
                        }
                        else 
                        {
                            c.EnemyState = 1;
                        }
                    }

                    // Both bobbing states also run the attack cycle. AttackRate1 times the aiming
                    // phase, and once it is negative AttackTimer1 times the leap.
                    if (c.EnemyState < 3)
                    {
                        c.AttackRate1 = c.AttackRate1 - (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        // Once AttackRate1 is negative, the else branch that re-aims no longer
                        // runs. The leap therefore follows the direction computed on the last
                        // aiming frame.
                        if (c.AttackRate1 < 0)
                        {
                            c.AttackTimer1 = c.AttackTimer1 - (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                            // These values are reassigned on every leaping frame.
                            c.TotalFrames = 2;
                            c.CurrentFrame = 1;
                            c.Timer = 0;
                            // The leap moves 3 px per frame, because OldVelocity is a unit vector
                            // scaled by 3. This is added on top of the bobbing Velocity applied at
                            // the end of the method.
                            c.Position = c.Position + c.OldVelocity;

                            //if velocity.x<0 then rotate left
                            //if velocity.x>0 then rotate right
                            if (c.OldVelocity.X < 0)
                            {
                                if (c.Rotation > -.1f)
                                {
                                    c.Rotation = c.Rotation - .01f;
                                }
                            }
                            else
                            {
                                if (c.Rotation < .1f)
                                {
                                    c.Rotation = c.Rotation + .01f;
                                }
                            }
                            // When the leap ends the gal enters state 3. Velocity is zeroed so the
                            // bobbing stops. AttackTimer1 = 100 becomes the interval between vomit
                            // bursts, and AttackRate1 = 2000 becomes the length of the vomit
                            // phase.
                            if (c.AttackTimer1 < 0)
                            {
                                c.EnemyState = 3;
                                c.TotalFrames = 6;
                                c.AnimationSpeed = 300;
                                c.Velocity = Vector2.Zero;
                                c.AttackTimer1 = 100;
                                c.AttackRate1 = 2000;
                            }
                        }
                        else
                        {
                            //jumping towards callanix
                            if (c.Flipper == SpriteEffects.None)
                            {
                                // The aim point is 50 px right of Callanix and 280–320 px above
                                // him when Flipper is None. When flipped it is 50 px left and
                                // 280–300 px above. It is re-rolled on every aiming frame.
                                // Example: gal at (600,300), Callanix at (200,600), roll 300 gives
                                // (250-600, 300-300) = (-350,0).
                                c.OldVelocity = new Vector2(this.Callanix.Position.X + 50 - c.Position.X, this.Callanix.Position.Y - RandomBetween(280, 320) - c.Position.Y);
                            }
                            else
                            {
                                c.OldVelocity = new Vector2(this.Callanix.Position.X - 50 - c.Position.X, this.Callanix.Position.Y - RandomBetween(280, 300) - c.Position.Y);
                            }
                            // Normalising then scaling by 3 makes the leap speed independent of
                            // distance. The (-350,0) example becomes (-1,0), then (-3,0).
                            c.OldVelocity.Normalize();
                            c.OldVelocity.X = c.OldVelocity.X * 3;
                            c.OldVelocity.Y = c.OldVelocity.Y * 3;
                        }
                    }

                    // During the vomit state both counters run together: AttackRate1 ends the
                    // phase and AttackTimer1 paces the particle bursts.
                    if (c.EnemyState == 3)
                    {
                        c.AttackRate1 = c.AttackRate1 - (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        c.AttackTimer1 = c.AttackTimer1 - (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        //as soon as the animation plays, switch to vomit animation
                        //play CloudBarfSE
                        if (c.CurrentFrame >= c.TotalFrames - 2 && c.SpriteSheet == CloudGalCrawlTexture)
                        {
                            c.SpriteSheet = CloudGalBarfTexture;
                            c.AnimationSpeed = 150;
                            c.CurrentFrame = 0;
                            CloudBarfSE.Play();
                        }
                        // While the barf sheet runs, effect 14 is emitted every 100 ms. Its
                        // position is measured from the sprite's top-left (Position - Origin),
                        // with x offset 25 when facing None and 125 when flipped.
                        if (c.CurrentFrame >= 1 && c.SpriteSheet == CloudGalBarfTexture)
                        {
                            if (c.AttackTimer1 < 0)
                            {
                                if (c.Flipper == SpriteEffects.None)
                                {
                                    GenerateParticleEffect(c.Position - c.Origin + new Vector2(25, 53), 14);
                                }
                                else
                                {
                                    GenerateParticleEffect(c.Position - c.Origin + new Vector2(125, 53), 14);
                                }
                                c.AttackTimer1 = 100;
                            }
                            // The gal slides 3 px per frame in its facing direction: None moves
                            // left, flipped moves right.
                            if (c.Flipper == SpriteEffects.None)
                            {
                                c.Position.X = c.Position.X - 3;
                            }
                            else
                            {
                                c.Position.X = c.Position.X + 3;
                            }
                            // After 2000 ms of vomiting, the gal returns to bobbing state 2 and
                            // turns toward Callanix, flipping when he is to its right. The next
                            // aim then lasts 3000 ms and the next leap 1000 ms, with the crawl
                            // sheet restored.
                            if (c.AttackRate1 < 0)
                            {
                                c.EnemyState = 2;
                                if (c.Position.X < this.Callanix.Position.X)
                                {
                                    c.Flipper = SpriteEffects.FlipHorizontally;
                                }
                                else
                                {
                                    c.Flipper = SpriteEffects.None;
                                }
                                c.AttackRate1 = 3000;
                                c.AnimationSpeed = 300;
                                c.AttackTimer1 = 1000;
                                c.SpriteSheet = CloudGalCrawlTexture;
                                c.TotalFrames = 1;
                            }
                        }
                        // A freshly switched barf sheet starts at frame 0. Setting it to 1 lets
                        // the burst and slide block above pass its CurrentFrame >= 1 test on the
                        // next call.
                        if (c.SpriteSheet == CloudGalBarfTexture && c.CurrentFrame == 0)
                        {
                            c.CurrentFrame = 1;
                        }
                    }

                    // Hits are taken in every state below 8, that is while bobbing, leaping and
                    // vomiting. Once the gal is dying, damage checks stop.
                    if (c.EnemyState < 8)
                    { 
                        c.Origin = new Vector2(82, 47);
                        if (c.Flipper == SpriteEffects.FlipHorizontally)
                        {
                            c.Origin.X = 68;
                        }
                        // The hit box is 92×38 and centred on Position. Example: Position
                        // (400,300) gives left 354, top 281.
                        c.CollisionRect = new Rectangle((int)c.Position.X - 46, (int)c.Position.Y - 19, 92, 38);
                        foreach (GameObject b in Bullets)
                        {
                            if (b.Alive)
                            {
                                // Bullet boxes use Position as their top-left corner rather than
                                // their centre. A bullet is set dead on its first hit, so later
                                // gals in the loop cannot be hit by it.
                                b.CollisionRect = new Rectangle((int)b.Position.X, (int)b.Position.Y, 11, 7);
                                if (b.CollisionRect.Intersects(c.CollisionRect))
                                {
                                    b.Alive = false;
                                    c.Health--;
                                    c.ColorTint = Color.Red;
                                    SprayBlood(c.Position, c.Flipper, Color.White);
                                }
                            }
                        }
                        foreach (GameObject m in MGBullets)
                        {
                            if (m.Alive)
                            {
                                // Machine-gun rounds use a 25×10 box and are consumed the same
                                // way, one damage each.
                                m.CollisionRect = new Rectangle((int)m.Position.X, (int)m.Position.Y, 25, 10);
                                if (m.CollisionRect.Intersects(c.CollisionRect))
                                {
                                    c.Health--;
                                    m.Alive = false;
                                    c.ColorTint = Color.Red;
                                    SprayBlood(c.Position, c.Flipper, Color.White);
                                }
                            }
                        }
                        // BoomSticks do no damage here. Touching a gal only sets their EnemyState
                        // to 6, using the CollisionRect they already carry.
                        foreach (GameObject d in BoomSticks)
                        {
                            if (d.Alive)
                            {
                                if (d.CollisionRect.Intersects(c.CollisionRect))
                                {
                                    d.EnemyState = 6;
                                }
                            }
                        }
                        foreach (GameObject s in SBullets)
                        {
                            if (s.Alive)
                            {
                                // SBullets use a 12×12 box anchored at their Position and deal one
                                // damage.
                                s.CollisionRect = new Rectangle((int)s.Position.X, (int)s.Position.Y, 12, 12);
                                if (s.CollisionRect.Intersects(c.CollisionRect))
                                {
                                    c.Health--;
                                    s.Alive = false;
                                    c.ColorTint = Color.Red;
                                    SprayBlood(c.Position, c.Flipper, Color.White);
                                }
                            }
                        }
                        // Particles act as area attacks. HasHit is stored on the particle, so a
                        // fire or blast particle that hits one target is skipped by every later
                        // HasHit test.
                        foreach (GameObject p in Particles)
                        {
                            if (p.Alive)
                            {
                                if (p.HasHit == false)
                                {
                                    if (p.EnemyState == 70 || p.EnemyState == 71)
                                    {
                                        // Fire particles (states 70 and 71) use a 60×62 box
                                        // centred on Position.
                                        p.CollisionRect = new Rectangle((int)p.Position.X - 30, (int)p.Position.Y - 31, 60, 62);
                                        if (p.CollisionRect.Intersects(c.CollisionRect))
                                        {
                                            c.Health--;
                                            p.HasHit = true;
                                            c.ColorTint = Color.Red;
                                            // Burning starts only if the gal is not already on
                                            // fire, so repeated fire hits do not restart the 7000
                                            // ms burn.
                                            if (c.OnFire == false)
                                            {
                                                c.OnFire = true;
                                                c.FireGenerationTimer = 200;
                                                c.FireLifeTimer = 7000;
                                            }
                                        }
                                    }
                                    if (p.EnemyState == 50)
                                    {
                                        // Blast particles (state 50) use a 124×126 box centred on
                                        // Position and deal 5 damage. If that drops Health below
                                        // 1, debris effect 266 is added at the gal.
                                        p.CollisionRect = new Rectangle((int)p.Position.X - 62, (int)p.Position.Y - 63, 124, 126);
                                        if (p.CollisionRect.Intersects(c.CollisionRect))
                                        {
                                            p.HasHit = true;
                                            c.Health -= 5;
                                            c.ColorTint = Color.Red;
                                            if (c.Health < 1)
                                            {
                                                GenerateDebrisParticleEffect(c.Position, 266);
                                            }
                                        }
                                    }
                                }
                                // States 75 and 76 ignore HasHit. On contact the particle dies and
                                // is replaced by effect 50 with the explosion sound. It causes no
                                // direct damage here.
                                if (p.EnemyState == 75 || p.EnemyState == 76)
                                {
                                    p.CollisionRect = new Rectangle((int)p.Position.X - (int)p.Origin.X, (int)p.Position.Y - (int)p.Origin.Y, 30, 16);
                                    if (p.CollisionRect.Intersects(c.CollisionRect))
                                    {
                                        p.Alive = false;
                                        GenerateParticleEffect(p.Position, 50);
                                        BoomStickExplodeSE.Play();
                                    }
                                }
                            }
                        }
                        //enemystate 8 is "dying"
                        if (c.Health < 1)
                        {
                            // This runs after all the hit tests of the frame and sets state 8,
                            // which leaves the state < 8 block, so the dying setup happens once.
                            // ParticleTimer3 only counts down in state 9, so its 8000 ms starts
                            // after the split is over.
                            c.EnemyState = 8;
                            c.SpriteSheet = CloudGalSplittingTexture;
                            c.CurrentFrame = 0;
                            c.TotalFrames = 7;
                            c.Velocity = Vector2.Zero;
                            c.AnimationSpeed = 400;
                            c.ParticleTimer3 = 8000;
                        }
                    }
                    if (c.EnemyState == 8)
                    {
                        // Ammo serves as a play-once flag for the pain sound at frame 3. This
                        // depends on Ammo being 0 when dying begins.
                        if (c.CurrentFrame == 3 && c.Ammo == 0)
                        {
                            CloudPainSE.Play();
                            c.Ammo++;
                        }
                        // At frame 5 of 7 the split ends. The gal becomes the static lower-half
                        // sheet in state 9, and a SkullGal is spawned at (30,90) or (120,90) from
                        // the sprite's top-left, depending on facing.
                        if (c.CurrentFrame >= c.TotalFrames - 2)
                        {
                            c.SpriteSheet = CloudGalLowerHalfTexture;
                            c.CurrentFrame = 0;
                            c.TotalFrames = 1;
                            c.EnemyState = 9;
                            //Generate a skullgal on death
                            c.AttackTimer1 = 15000;
                            if (c.Flipper == SpriteEffects.None)
                            {
                                GenerateSkullGal(new Vector2(c.Position.X - c.Origin.X + 30, c.Position.Y - c.Origin.Y + 90), c.Flipper);
                            }
                            else
                            {
                                GenerateSkullGal(new Vector2(c.Position.X - c.Origin.X + 120, c.Position.Y - c.Origin.Y + 90), c.Flipper);
                            }
                        }
                    }
                    if (c.EnemyState == 9)
                    {
                        // The lower half stays in the world for the 8000 ms set at death, then the
                        // gal is freed.
                        c.ParticleTimer3 = c.ParticleTimer3 - (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        if (c.ParticleTimer3 < 0)
                        {
                            c.Alive = false;
                        }
                    }
                    // The gal scrolls with the level except when GameStatus is 4 or Truck.Ammo is
                    // 3 or more. SkullGals below scroll unconditionally.
                    if (GameStatus != 4)
                    {
                        if (Truck.Ammo < 3)
                        {
                            c.Position.X = c.Position.X + MainScroll;
                        }
                    }
                    // Velocity is applied in every state, after the scroll. Update and
                    // UpdateAnimation receive the fields assigned above, so a sheet, frame count
                    // or speed change made this call takes effect now.
                    c.Position = c.Position + c.Velocity;
                    c.Update(c.Position, c.Rotation, c.Origin, c.Scale, c.Depth, c.Flipper);
                    c.UpdateAnimation(gameTime, c.SpriteSheet, c.TotalFrames, c.AnimationSpeed);
                }
            }
        }

        /// <summary>
        /// Follows the same per-frame pattern as CloudGalAI. The states are 1 falling, 2 bouncing,
        /// 3 charging, 5 firing, 4 reloading and 8 dead.
        /// </summary>
        public void SkullGalAI(GameTime gameTime)
        {
            foreach (GameObject s in SkullGals)
            {
                if (s.Alive)
                {
                    // Besides a kill by a blast particle, this is the only place this method
                    // clears Alive. A gal in state 8 keeps scrolling and drawing until it passes x
                    // = -70.
                    if (s.Position.X < -70)
                    {
                        s.Alive = false;
                    }
                    if (s.EnemyState == 1)
                    {
                        // While falling, gravity adds .25 per frame until Y reaches 620. The gal
                        // then bounces once with a random leftward 1–2 and upward 3–5. Example:
                        // Velocity (-1.5, -4) rises for 16 frames before turning downward.
                        if (s.Position.Y >= 620)
                        {
                            s.Velocity = new Vector2(-RandomBetween(1, 2), -RandomBetween(3, 5));
                            s.TotalFrames = 1;
                            s.CurrentFrame = 1;
                            s.EnemyState = 2;
                        }
                        else
                        {
                            s.Velocity.Y = s.Velocity.Y + .25f;
                        }
                    }
                    if (s.EnemyState == 2)
                    {
                        // Gravity stops once Velocity.Y is above 2, which caps descent at 2.25 per
                        // frame.
                        if (s.Velocity.Y <= 2)
                        {
                            s.Velocity.Y = s.Velocity.Y + .25f;
                        }
                        // Landing requires downward motion, so the upward start of the bounce from
                        // Y ≥ 620 does not land at once. On landing the gal is snapped to 611 and
                        // waits 5000 ms in state 3.
                        if (s.Velocity.Y > 0 && s.Position.Y >= 611)
                        {
                            s.Velocity = Vector2.Zero;
                            s.Position.Y = 611;
                            s.EnemyState = 3;
                            s.AnimationSpeed = 4000;
                            s.CurrentFrame = 1;
                            s.Timer = 0;
                            s.AttackRate1 = 5000;
                        }
                    }

                    //charge mortar
                    if (s.EnemyState == 3)
                    {
                        // Charging shows 4 frames at 4000 ms each. After 5000 ms the fire sheet
                        // runs at 100 ms per frame, and state 5 waits 150 ms before shooting.
                        s.AttackRate1 = s.AttackRate1 - (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        s.TotalFrames = 4;
                        if (s.AttackRate1 < 0)
                        {
                            s.SpriteSheet = SkullGalFireTexture;
                            s.AnimationSpeed = 100;
                            s.EnemyState = 5;
                            s.AttackRate1 = 1700;
                            s.AttackTimer1 = 150;
                            s.CurrentFrame = 0;
                            s.Timer = 0;
                        }
                    }
                    //reset and attack
                    if (s.EnemyState == 4)
                    {
                        // This is the reload pause between volleys. AttackTimer1 is not
                        // decremented here and stays at 150 from the end of the last volley, so
                        // each new volley also waits 150 ms.
                        s.AttackRate1 = s.AttackRate1 - (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        if (s.AttackRate1 < 0)
                        {
                            s.EnemyState = 5;
                            s.CurrentFrame = 0;
                            s.Timer = 0;
                            s.TotalFrames = 4;
                        }
                    }

                    //firing
                    if (s.EnemyState == 5)
                    {
                        s.AttackTimer1 = s.AttackTimer1 - (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        if (s.AttackTimer1 < 0)
                        {
                            // Facing follows Callanix with a 20 px dead zone. When he is within 20
                            // px either side, the previous facing is kept.
                            if (Callanix.Position.X + 20 < s.Position.X)
                            {
                                s.Flipper = SpriteEffects.None;
                            }
                            if (Callanix.Position.X - 20 > s.Position.X)
                            {
                                s.Flipper = SpriteEffects.FlipHorizontally;
                            }
                            // Ammo latches so each volley calls GenerateSoldierPew once. The
                            // muzzle sits at (30,72) or (70,72) from the sprite's top-left.
                            if (s.Ammo == 0)
                            {
                                if (s.Flipper == SpriteEffects.None)
                                {
                                    GenerateSoldierPew(s.Position - s.Origin + new Vector2(30, 72), s.Flipper, 0);
                                }
                                else
                                {
                                    GenerateSoldierPew(s.Position - s.Origin + new Vector2(70, 72), s.Flipper, 0);
                                }
                                s.Ammo++;
                            }
                            // At frame 2 of 4 the volley ends and reloading starts. Clearing Ammo
                            // re-arms the latch for the next volley.
                            if (s.CurrentFrame >= s.TotalFrames - 2)
                            {
                                s.AttackTimer1 = 150;
                                s.AttackRate1 = 2000;
                                s.EnemyState = 4;
                                s.CurrentFrame = 0;
                                s.TotalFrames = 1;
                                s.Ammo = 0;
                            }
                        }
                    }
                    //get killed
                    if (s.EnemyState < 8 && s.EnemyState > 3)
                    {
                        s.CollisionRect = new Rectangle((int)s.Position.X - 17, (int)s.Position.Y - 19, 34, 38);
                        foreach (GameObject b in Bullets)
                        {
                            if (b.Alive)
                            {
                                b.CollisionRect = new Rectangle((int)b.Position.X, (int)b.Position.Y, 11, 7);
                                if (b.CollisionRect.Intersects(s.CollisionRect))
                                {
                                    b.Alive = false;
                                    s.Health--;
                                    s.ColorTint = Color.Red;
                                    SprayBlood(s.Position, s.Flipper, Color.White);
                                }
                            }
                        }
                        foreach (GameObject m in MGBullets)
                        {
                            if (m.Alive)
                            {
                                m.CollisionRect = new Rectangle((int)m.Position.X, (int)m.Position.Y, 25, 10);
                                if (m.CollisionRect.Intersects(s.CollisionRect))
                                {
                                    s.Health--;
                                    m.Alive = false;
                                    s.ColorTint = Color.Red;
                                    SprayBlood(s.Position, s.Flipper, Color.White);
                                }
                            }
                        }
                        // As with CloudGals, BoomSticks only have their state set to 6 here.
                        foreach (GameObject d in BoomSticks)
                        {
                            if (d.Alive)
                            {
                                if (d.CollisionRect.Intersects(s.CollisionRect))
                                {
                                    d.EnemyState = 6;
                                }
                            }
                        }
                        foreach (GameObject b in SBullets)
                        {
                            if (b.Alive)
                            {
                                b.CollisionRect = new Rectangle((int)b.Position.X, (int)b.Position.Y, 12, 12);
                                if (b.CollisionRect.Intersects(s.CollisionRect))
                                {
                                    s.Health--;
                                    b.Alive = false;
                                    s.ColorTint = Color.Red;
                                    SprayBlood(s.Position, s.Flipper, Color.White);
                                }
                            }
                        }
                        // Particle hits follow the same rules as CloudGalAI, including the shared
                        // HasHit flag and the fire-once check.
                        foreach (GameObject p in Particles)
                        {
                            if (p.Alive)
                            {
                                if (p.HasHit == false)
                                {
                                    if (p.EnemyState == 70 || p.EnemyState == 71)
                                    {
                                        p.CollisionRect = new Rectangle((int)p.Position.X - 30, (int)p.Position.Y - 31, 60, 62);
                                        if (p.CollisionRect.Intersects(s.CollisionRect))
                                        {
                                            s.Health--;
                                            p.HasHit = true;
                                            s.ColorTint = Color.Red;
                                            if (s.OnFire == false)
                                            {
                                                s.OnFire = true;
                                                s.FireGenerationTimer = 200;
                                                s.FireLifeTimer = 7000;
                                            }
                                        }
                                    }
                                    if (p.EnemyState == 50)
                                    {
                                        p.CollisionRect = new Rectangle((int)p.Position.X - 62, (int)p.Position.Y - 63, 124, 126);
                                        if (p.CollisionRect.Intersects(s.CollisionRect))
                                        {
                                            p.HasHit = true;
                                            s.Health -= 5;
                                            s.ColorTint = Color.Red;
                                            if (s.Health < 1)
                                            {
                                                // Unlike the other damage sources, a blast kill
                                                // clears Alive at once and skips the dying
                                                // animation.
                                                s.Alive = false;
                                                GenerateDebrisParticleEffect(s.Position, 266);
                                            }
                                        }
                                    }
                                }
                                if (p.EnemyState == 75 || p.EnemyState == 76)
                                {
                                    p.CollisionRect = new Rectangle((int)p.Position.X - (int)p.Origin.X, (int)p.Position.Y - (int)p.Origin.Y, 30, 16);
                                    if (p.CollisionRect.Intersects(s.CollisionRect))
                                    {
                                        p.Alive = false;
                                        GenerateParticleEffect(p.Position, 50);
                                        BoomStickExplodeSE.Play();
                                    }
                                }
                            }
                        }
                        //enemystate 8 is "dying"
                        if (s.Health < 1)
                        {
                            // Dying uses the 4-frame die sheet. Because the state leaves the 4–7
                            // range, no further hits are counted.
                            s.EnemyState = 8;
                            s.AttackRate1 = 15000;
                            s.SpriteSheet = SkullGalDieTexture;
                            s.TotalFrames = 4;
                            s.CurrentFrame = 0;
                        }
                    }
                    if (s.EnemyState == 8)
                    {
                        // The frame is clamped at TotalFrames - 2 (frame 2), so the body holds its
                        // final pose while it scrolls away.
                        if (s.CurrentFrame >= s.TotalFrames - 2)
                        {
                            s.CurrentFrame = s.TotalFrames - 2;
                        }
                    }
                    // Scroll is added before Velocity; a gal resting in states 3 to 8 has zero
                    // Velocity and moves only with the level.
                    s.Position.X = s.Position.X + MainScroll;
                    s.Position = s.Position + s.Velocity;
                    s.Update(s.Position, s.Rotation, s.Origin, s.Scale, s.Depth, s.Flipper);
                    s.UpdateAnimation(gameTime, s.SpriteSheet, s.TotalFrames, s.AnimationSpeed);
                }
            }
        }

        /// <summary>
        /// Sets Alive to false on every enemy list and single enemy object named below. Positions,
        /// health and states are left as they were. The single objects are dereferenced directly,
        /// so each must be non-null when this runs.
        /// </summary>
        public void KillAllEnemies()
        {
            foreach (GameObject z in Zombies)
            {
                if(z.Alive)
                {
                    z.Alive = false;
                }
            }
            // Whether or not a loop tests Alive first, every element ends with Alive false.
            foreach (GameObject c in CloudGals)
            {
                if (c.Alive)
                {
                    c.Alive = false;
                }
            }
            foreach (GameObject s in TongueSkeles)
            {
                s.Alive = false;
            }
            // These boss parts are cleared unconditionally; later single objects test Alive first,
            // with the same result.
            FleshBall.Alive = false;
            FleshTongue.Alive = false;
            Head.Alive = false;
            Hand.Alive = false;
            foreach (GameObject m in Monsters)
            {
                m.Alive = false;
            }
            foreach (GameObject o in Ogres)
            {
                o.Alive = false;
            }
            foreach (GameObject n in NewBlobs)
            {
                n.Alive = false;
            }
            foreach (GameObject w in Worms)
            {
                w.Alive = false;
            }
            foreach (GameObject w in NewWraiths)
            {
                w.Alive = false;
            }
            foreach (GameObject b in Bastards)
            {
                b.Alive = false;
            }
            foreach (GameObject m in Mortars)
            {
                m.Alive = false;
            }
            foreach (GameObject s in Skeles)
            {
                s.Alive = false;
            }
            foreach (GameObject s in SkullGals)
            {
                if (s.Alive)
                {
                    s.Alive = false;
                }
            }
            foreach (GameObject b in BrainChunks)
            {
                if (b.Alive)
                {
                    b.Alive = false;
                }
            }
            if (Brain.Alive)
            {
                Brain.Alive = false;
            }
            foreach (GameObject b in Bikers)
            {
                if (b.Alive)
                {
                    b.Alive = false;
                }
            }
            foreach (GameObject s in SoldierTanks)
            {
                if (s.Alive)
                {
                    s.Alive = false;
                }
            }
            foreach (GameObject t in Towers)
            {
                if (t.Alive)
                {
                    t.Alive = false;
                }
            }
            foreach (GameObject tt in TowerThrowers)
            {
                if (tt.Alive)
                {
                    tt.Alive = false;
                }
            }
            foreach (GameObject t in TowerSoldiers)
            {
                if (t.Alive)
                {
                    t.Alive = false;
                }
            }

            foreach (GameObject c in BatBodies)
            {
                if (c.Alive)
                {
                    c.Alive = false;
                }
            }
            foreach (GameObject c in BossCarWheels)
            {
                if (c.Alive)
                {
                    c.Alive = false;
                }
            }

            if (Butch.Alive)
            {
                Butch.Alive = false;
            }
            if (BossCarBody.Alive)
            {
                BossCarBody.Alive = false;
            }
            if (BossCarBubble.Alive)
            {
                BossCarBubble.Alive = false;
            }
            if (BossCarInterior.Alive)
            {
                BossCarInterior.Alive = false;
            }
            if (SkullBoss.Alive)
            {
                SkullBoss.Alive = false;
            }

            foreach (GameObject s in Soldier2s)
            {
                if (s.Alive)
                {
                    s.Alive = false;
                }
            }
            foreach (GameObject f in Fodders)
            {
                if (f.Alive)
                {
                    f.Alive = false;
                }
            }
            foreach (GameObject s in Shields)
            {
                if (s.Alive)
                {
                    s.Alive = false;
                }
            }
            foreach (GameObject s in Ogres)
            {
                if (s.Alive)
                {
                    s.Alive = false;
                }
            }
            foreach (GameObject s in TubSoldiers)
            {
                if (s.Alive)
                {
                    s.Alive = false;
                }
            }
            // Plane is the last object cleared.
            if (Plane.Alive)
            {
                Plane.Alive = false;
            }
        }
    }
}
