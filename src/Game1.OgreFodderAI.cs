/*
 * Drives two enemy kinds, one call per frame each. Each enemy is a small state machine held as an
 * integer in EnemyState on the shared GameObject type, and AttackRate1 and AttackTimer1 are reused
 * as millisecond countdowns fed by ElapsedGameTime. OgreAI moves each living ogre between the
 * screen edges: walk in, wait, wind up, charge across, turn. FodderAI has each fodder move toward
 * Callanix, swing when close, and die through a held animation frame. The state checks are
 * separate ifs rather than else-ifs, so a transition made early in a pass is acted on by later
 * blocks in the same pass. Both loops then test live projectiles and particles against the enemy's
 * box, write hits into shared state such as Callanix.EnemyState, projectile Alive flags and
 * particle HasHit, and end by scrolling, applying Velocity and calling Update and UpdateAnimation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Timers;

namespace Callanix
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Game
    {
        /// <summary>
        /// Flipper decides which side an ogre works from. SpriteEffects.None ogres walk in from
        /// beyond X 1100 and charge left, while FlipHorizontally ogres walk in from below X 100 and
        /// charge right.
        /// </summary>
        public void OgreAI(GameTime gameTime)
        {

            foreach (GameObject ogre in this.Ogres)
            {
                if (ogre.Alive)
                {
                    // State 1 walks the ogre inward at 3 per frame until it is inside the 100 to
                    // 1100 band, then switches it to idle and state 2. An ogre already inside the
                    // band switches on its first pass and keeps whatever AttackRate1 it already
                    // holds.
                    if (ogre.EnemyState == 1)
                    {
                        if (ogre.Flipper == SpriteEffects.None)
                        {
                            // While walking in, the state-2 wait is reset to 2000 ms on every
                            // frame, so in effect it starts from the frame the ogre crosses X
                            // 1100.
                            if (ogre.Position.X > 1100f)
                            {
                                ogre.AttackRate1 = 2000f;
                                ogre.SpriteSheet = this.OgreRunTexture;
                                ogre.TotalFrames = 5;
                                ogre.AnimationSpeed = 200;
                                ogre.Velocity.X = -3f;
                                this.CameraShake = true;
                            }
                            else
                            {
                                // The state-2 block below runs in this same pass, so the wait
                                // begins counting down on the same frame the ogre stops.
                                ogre.TotalFrames = 4;
                                ogre.Velocity.X = 0f;
                                ogre.SpriteSheet = this.OgreIdleTexture;
                                ogre.AnimationSpeed = 300;
                                ogre.EnemyState = 2;
                            }
                        }
                        // Mirror image of the branch above for an ogre facing right, which runs
                        // right while X is under 100.
                        if (ogre.Flipper == SpriteEffects.FlipHorizontally)
                        {
                            if (ogre.Position.X < 100f)
                            {
                                ogre.AttackRate1 = 2000f;
                                ogre.SpriteSheet = this.OgreRunTexture;
                                ogre.TotalFrames = 5;
                                ogre.AnimationSpeed = 200;
                                ogre.Velocity.X = 3f;
                                this.CameraShake = true;
                            }
                            else
                            {
                                ogre.TotalFrames = 4;
                                ogre.Velocity.X = 0f;
                                ogre.SpriteSheet = this.OgreIdleTexture;
                                ogre.AnimationSpeed = 300;
                                ogre.EnemyState = 2;
                            }
                        }
                    }
                    // State 2 idles until AttackRate1 runs out. It then starts the wind-up: state
                    // 3, a fresh 1000 ms period, and Ammo reset to 0 so it can count those
                    // periods.
                    if (ogre.EnemyState == 2)
                    {
                        ogre.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        if (ogre.AttackRate1 < 0f)
                        {
                            ogre.TotalFrames = 5;
                            ogre.CurrentFrame = 0;
                            ogre.SpriteSheet = this.OgreRunTexture;
                            ogre.EnemyState = 3;
                            ogre.Ammo = 0;
                            ogre.AttackRate1 = 1000f;
                        }
                    }
                    // In state 3 the ogre stays where it is on the run sheet while Ammo counts
                    // whole seconds. The animation speeds up from 200 to 150 to 100 ms per frame
                    // as the count reaches 1, 2 and 3.
                    if (ogre.EnemyState == 3)
                    {
                        // OgreRunSound is one object shared by all ogres, so it is started only
                        // when it is not already playing, rather than restarted by every ogre on
                        // every frame.
                        if (this.OgreRunSound.State != SoundState.Playing)
                        {
                            this.OgreRunSound.Play();
                        }
                        // Nothing in these two methods clears CameraShake; they only ever set it.
                        if (!this.CameraShake)
                        {
                            this.CameraShake = true;
                        }
                        // State 2 hands over with AttackRate1 at 1000, and this block runs in the
                        // same pass, so the first second begins on that frame. Ammo reaches 3
                        // after about 3000 ms.
                        ogre.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        if (ogre.AttackRate1 < 0f)
                        {
                            ogre.Ammo++;
                            ogre.AttackRate1 = 1000f;
                            if (ogre.Ammo == 1)
                            {
                                ogre.AnimationSpeed = 200;
                            }
                            if (ogre.Ammo == 2)
                            {
                                ogre.AnimationSpeed = 150;
                            }
                            // On the third second the charge starts toward the far side at 4 per
                            // frame, faster than the 3 used when walking in, and the ogre moves to
                            // state 4.
                            if (ogre.Ammo == 3)
                            {
                                ogre.AnimationSpeed = 100;
                                if (ogre.Flipper == SpriteEffects.None)
                                {
                                    ogre.Velocity.X = -4f;
                                }
                                else
                                {
                                    ogre.Velocity.X = 4f;
                                }
                                this.OgreMoanSE.Play();
                                ogre.EnemyState = 4;
                            }
                        }
                    }
                    // State 4 keeps charging until the ogre passes the opposite threshold, then
                    // stops, goes idle, flips Flipper and drops back to state 1. For example, a
                    // None ogre charging left from about 1100 flips to FlipHorizontally once X
                    // falls below 100. Because the state-1 block sits above this one, on the next
                    // pass it sees X under 100 and walks the ogre back right at 3 per frame until
                    // X reaches 100. There it waits in state 2 again.
                    if (ogre.EnemyState == 4)
                    {
                        if (ogre.Flipper == SpriteEffects.None)
                        {
                            if (ogre.Position.X < 100f)
                            {
                                ogre.Velocity.X = 0f;
                                ogre.CurrentFrame = 0;
                                ogre.TotalFrames = 4;
                                ogre.SpriteSheet = this.OgreIdleTexture;
                                ogre.AnimationSpeed = 300;
                                ogre.EnemyState = 1;
                                ogre.Flipper = SpriteEffects.FlipHorizontally;
                            }
                            else
                            {
                                // While still charging, the ogre keeps the shared run sound and
                                // the camera shake going.
                                if (this.OgreRunSound.State != SoundState.Playing)
                                {
                                    this.OgreRunSound.Play();
                                }
                                if (!this.CameraShake)
                                {
                                    this.CameraShake = true;
                                }
                            }
                        }
                        if (ogre.Flipper == SpriteEffects.FlipHorizontally)
                        {
                            // Mirror of the branch above: a right-charging ogre stops past X 1100
                            // and turns back to facing None.
                            if (ogre.Position.X > 1100f)
                            {
                                ogre.Velocity.X = 0f;
                                ogre.CurrentFrame = 0;
                                ogre.TotalFrames = 4;
                                ogre.SpriteSheet = this.OgreIdleTexture;
                                ogre.AnimationSpeed = 300;
                                ogre.EnemyState = 1;
                                ogre.Flipper = SpriteEffects.None;
                            }
                            else
                            {
                                if (this.OgreRunSound.State != SoundState.Playing)
                                {
                                    this.OgreRunSound.Play();
                                }
                                if (!this.CameraShake)
                                {
                                    this.CameraShake = true;
                                }
                            }
                        }
                    }
                    // Everything in this block is skipped once the ogre is in death state 6 or
                    // higher. A dying ogre therefore neither touches Callanix nor absorbs
                    // projectiles.
                    if (ogre.EnemyState < 6)
                    {
                        if (ogre.Flipper == SpriteEffects.None)
                        {
                            // Origin x is 94 when facing None and 56 when flipped, with the same y
                            // of 116, so turning moves the pivot within the frame rather than
                            // changing Position.
                            ogre.Origin = new Vector2(94f, 116f);
                        }
                        else
                        {
                            ogre.Origin = new Vector2(56f, 116f);
                        }
                        // The hit box is 68 by 156, centred on Position; for example, Position
                        // (600, 400) gives a box from (566, 322) to (634, 478). It uses this
                        // pass's Position from before Velocity is added below.
                        ogre.CollisionRect = new Rectangle((int)ogre.Position.X - 34, (int)ogre.Position.Y - 78, 68, 156);
                        // Touching Callanix only writes 6 into Callanix.EnemyState.
                        if (ogre.CollisionRect.Intersects(this.Callanix.CollisionRect))
                        {
                            this.Callanix.EnemyState = 6;
                        }
                        // Bullet boxes use the bullet's Position as their top-left corner, unlike
                        // the centred enemy box. Each hit removes the bullet, tints the ogre red
                        // and takes 1 health, the same amount for bullets, MG bullets and
                        // SBullets.
                        foreach (GameObject bullet in this.Bullets)
                        {
                            if (bullet.Alive)
                            {
                                bullet.CollisionRect = new Rectangle((int)bullet.Position.X, (int)bullet.Position.Y, 11, 7);
                                if (bullet.CollisionRect.Intersects(ogre.CollisionRect))
                                {
                                    bullet.Alive = false;
                                    ogre.ColorTint = Color.Red;
                                    this.SprayBlood(bullet.Position, SpriteEffects.None, new Color(150, 150, 150));
                                    ogre.Health--;
                                }
                            }
                        }
                        foreach (GameObject mgBullet in this.MGBullets)
                        {
                            if (mgBullet.Alive)
                            {
                                mgBullet.CollisionRect = new Rectangle((int)mgBullet.Position.X, (int)mgBullet.Position.Y, 25, 10);
                                if (mgBullet.CollisionRect.Intersects(ogre.CollisionRect))
                                {
                                    mgBullet.Alive = false;
                                    this.SprayBlood(mgBullet.Position, SpriteEffects.None, new Color(150, 150, 150));
                                    ogre.Health--;
                                    ogre.ColorTint = Color.Red;
                                }
                            }
                        }
                        // Boom sticks are not removed here. Overlap only sets their EnemyState to
                        // 6, and the test uses whatever CollisionRect they already carry, since it
                        // is not rebuilt here.
                        foreach (GameObject boomStick in this.BoomSticks)
                        {
                            if (boomStick.Alive && boomStick.CollisionRect.Intersects(ogre.CollisionRect))
                            {
                                boomStick.EnemyState = 6;
                            }
                        }
                        foreach (GameObject sBullet in this.SBullets)
                        {
                            if (sBullet.Alive)
                            {
                                sBullet.CollisionRect = new Rectangle((int)sBullet.Position.X, (int)sBullet.Position.Y, 12, 12);
                                if (sBullet.CollisionRect.Intersects(ogre.CollisionRect))
                                {
                                    sBullet.Alive = false;
                                    this.SprayBlood(sBullet.Position, SpriteEffects.None, new Color(150, 150, 150));
                                    ogre.Health--;
                                    ogre.ColorTint = Color.Red;
                                }
                            }
                        }
                        // Particles are told apart by EnemyState. 70 or 71 take 1 health and set
                        // OnFire, 50 takes 5, and 75 or 76 call GenerateParticleEffect with 50 on
                        // contact.
                        foreach (GameObject particle in this.Particles)
                        {
                            if (particle.Alive)
                            {
                                // HasHit limits a 70, 71 or 50 particle to one hit. The flag lives
                                // on the particle, so once it has hit one ogre it is spent for
                                // every later ogre in the list too.
                                if (!particle.HasHit)
                                {
                                    if (particle.EnemyState == 70 || particle.EnemyState == 71)
                                    {
                                        particle.CollisionRect = new Rectangle((int)particle.Position.X - 30, (int)particle.Position.Y - 31, 60, 62);
                                        if (particle.CollisionRect.Intersects(ogre.CollisionRect))
                                        {
                                            ogre.Health--;
                                            particle.HasHit = true;
                                            ogre.ColorTint = Color.Red;
                                            // The ogre is set alight only if it is not burning
                                            // already, so repeated hits do not restart the 7000 ms
                                            // FireLifeTimer.
                                            if (!ogre.OnFire)
                                            {
                                                ogre.OnFire = true;
                                                ogre.FireGenerationTimer = 200f;
                                                ogre.FireLifeTimer = 7000f;
                                            }
                                        }
                                    }
                                    if (particle.EnemyState == 50)
                                    {
                                        // The state-50 box is 124 by 126 around the particle,
                                        // about twice each side of the 60 by 62 box used for 70
                                        // and 71.
                                        particle.CollisionRect = new Rectangle((int)particle.Position.X - 62, (int)particle.Position.Y - 63, 124, 126);
                                        if (particle.CollisionRect.Intersects(ogre.CollisionRect))
                                        {
                                            particle.HasHit = true;
                                            ogre.Health -= 5;
                                            ogre.ColorTint = Color.Red;
                                            // A state-50 hit that leaves Health below 1 clears
                                            // Alive at once and spawns three debris effects. Alive
                                            // is only tested at the top of the loop, so the rest
                                            // of this pass, including the health check below,
                                            // still runs for this ogre.
                                            if (ogre.Health < 1)
                                            {
                                                this.OgreDieSE.Play();
                                                ogre.Alive = false;
                                                this.GenerateDebrisParticleEffect(ogre.Position, 266);
                                                this.GenerateDebrisParticleEffect(ogre.Position, 266);
                                                this.GenerateDebrisParticleEffect(ogre.Position, 266);
                                            }
                                        }
                                    }
                                }
                                // These particles are not gated by HasHit. On contact they vanish,
                                // call GenerateParticleEffect at their own position with 50, and
                                // play the explode sound.
                                if (particle.EnemyState == 75 || particle.EnemyState == 76)
                                {
                                    // The 30 by 16 box starts at the particle's Position minus its
                                    // Origin.
                                    particle.CollisionRect = new Rectangle((int)particle.Position.X - (int)particle.Origin.X, (int)particle.Position.Y - (int)particle.Origin.Y, 30, 16);
                                    if (particle.CollisionRect.Intersects(ogre.CollisionRect))
                                    {
                                        particle.Alive = false;
                                        this.GenerateParticleEffect(particle.Position, 50);
                                        this.BoomStickExplodeSE.Play();
                                    }
                                }
                            }
                        }
                    }
                    // Health below 1 from any source moves a living ogre into state 6. The
                    // EnemyState < 6 test stops this setup from repeating on later frames.
                    if (ogre.Health < 1 && ogre.EnemyState < 6)
                    {
                        ogre.EnemyState = 6;
                        ogre.Position.Y += 8f;
                        ogre.Velocity = Vector2.Zero;
                        // AttackRate1 is reused here as a 15000 ms countdown before removal.
                        ogre.AttackRate1 = 15000f;
                        ogre.CurrentFrame = 0;
                        ogre.TotalFrames = 6;
                        // SoundEffect.Play(volume, pitch, pan): 70% volume, normal pitch, centred
                        // pan.
                        this.OgreDieSE.Play(0.7f, 0f, 0f);
                        ogre.SpriteSheet = this.OgreDieTexture;
                        ogre.AnimationSpeed = 150;
                    }
                    // The countdown only runs once the animation reaches its second-to-last frame.
                    // With 6 frames, CurrentFrame is held at 4 and the ogre is removed 15000 ms
                    // after that.
                    if (ogre.EnemyState == 6 && ogre.CurrentFrame >= ogre.TotalFrames - 2)
                    {
                        ogre.CurrentFrame = ogre.TotalFrames - 2;
                        ogre.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        if (ogre.AttackRate1 < 0f)
                        {
                            ogre.Alive = false;
                        }
                    }
                    // Ogres follow MainScroll except while GameStatus is 4 or Truck.Ammo is 3 or
                    // more. That is the same condition under which FodderAI removes fodder near
                    // the truck.
                    if (this.GameStatus != 4 && this.Truck.Ammo < 3)
                    {
                        ogre.Position.X += this.MainScroll;
                    }
                    // Velocity is added after the scroll. Update is then given the new Position,
                    // Origin and Flipper, and UpdateAnimation is given the sheet, frame count and
                    // speed chosen above.
                    ogre.Position += ogre.Velocity;
                    ogre.Update(ogre.Position, ogre.Rotation, ogre.Origin, ogre.Scale, ogre.Depth, ogre.Flipper);
                    ogre.UpdateAnimation(gameTime, ogre.SpriteSheet, ogre.TotalFrames, ogre.AnimationSpeed);
                }
            }
        }
        /// <summary>
        /// Fodder states: 1 idles or keeps moving and now and then picks a direction toward
        /// Callanix; 2 has no block of its own and keeps its ±2 velocity; 6 is a melee swing; 10 is
        /// dying. The collision block runs for every state below 10.
        /// </summary>
        public void FodderAI(GameTime gameTime)
        {
            foreach (GameObject fodder in this.Fodders)
            {
                if (fodder.Alive)
                {
                    if (fodder.EnemyState == 1)
                    {
                        // The sheet follows the current velocity. A fodder that leaves a swing
                        // with velocity 0 shows the idle sheet until it next picks a direction.
                        if (fodder.Velocity.X == 0f)
                        {
                            fodder.SpriteSheet = this.FodderIdleTexture;
                            fodder.TotalFrames = 4;
                        }
                        if (fodder.Velocity.X != 0f)
                        {
                            fodder.SpriteSheet = this.FodderRunTexture;
                            fodder.TotalFrames = 5;
                        }

                        fodder.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        // When AttackRate1 runs out, the fodder heads for Callanix if it is more
                        // than 30 pixels away horizontally. For example, fodder at X 500 and
                        // Callanix at 400 gives 500 > 430, so it faces None and moves at -2.
                        // Within 30 pixels neither branch fires, and it stays in state 1 with its
                        // velocity unchanged.
                        if (fodder.AttackRate1 < 0f)
                        {
                            if (fodder.Position.X > this.Callanix.Position.X + 30f)
                            {
                                fodder.CurrentFrame = 0;
                                fodder.Flipper = SpriteEffects.None;
                                fodder.SpriteSheet = this.FodderRunTexture;
                                fodder.TotalFrames = 5;
                                fodder.Velocity.X = -2f;
                                fodder.EnemyState = 2;
                            }
                            if (fodder.Position.X < this.Callanix.Position.X - 30f)
                            {
                                fodder.CurrentFrame = 0;
                                fodder.Flipper = SpriteEffects.FlipHorizontally;
                                fodder.TotalFrames = 5;
                                fodder.SpriteSheet = this.FodderRunTexture;
                                fodder.Velocity.X = 2f;
                                fodder.EnemyState = 2;
                            }
                            // The next decision waits for a new delay from RandomBetween(2000,
                            // 5000), whether or not the fodder moved this time.
                            fodder.AttackRate1 = this.RandomBetween(2000, 5000);
                        }
                    }
                    if (fodder.EnemyState == 6)
                    {
                        // While Callanix is within 51 pixels horizontally, the swinging fodder
                        // stops, turns to face it, and checks a 34 by 78 strike box on that side
                        // from frame 2 onward.
                        if (fodder.Position.X < this.Callanix.Position.X + 51f && fodder.Position.X > this.Callanix.Position.X - 51f)
                        {
                            fodder.Velocity.X = 0f;
                            if (this.Callanix.Position.X < fodder.Position.X)
                            {
                                fodder.Flipper = SpriteEffects.None;
                                // With Origin.X at 50, the left box spans X - 80 to X - 46, and
                                // the right box below spans X + 40 to X + 74. Both take their top
                                // from the body box, which is rebuilt further down the pass.
                                Rectangle leftSwingRect = new Rectangle((int)fodder.Position.X - (int)fodder.Origin.X - 30, fodder.CollisionRect.Top, 34, 78);
                                if (fodder.CurrentFrame > 1 && leftSwingRect.Intersects(this.Callanix.CollisionRect))
                                {
                                    this.Callanix.EnemyState = 6;
                                }
                            }
                            else
                            {
                                fodder.Flipper = SpriteEffects.FlipHorizontally;
                                Rectangle rightSwingRect = new Rectangle((int)fodder.Position.X + 40, fodder.CollisionRect.Top, 34, 78);
                                if (fodder.CurrentFrame > 1 && rightSwingRect.Intersects(this.Callanix.CollisionRect))
                                {
                                    this.Callanix.EnemyState = 6;
                                }
                            }
                        }
                        // The swing ends when CurrentFrame reaches TotalFrames - 1, frame 4 of the
                        // 5, and the fodder returns to state 1 at frame 0.
                        if (fodder.CurrentFrame >= fodder.TotalFrames - 1)
                        {
                            fodder.EnemyState = 1;
                            fodder.CurrentFrame = 0;
                        }
                    }
                    if (fodder.EnemyState < 10)
                    {
                        // AttackTimer1 counts down in every state below 10, swing included, so the
                        // 500 ms cooldown set when a swing starts runs alongside that swing.
                        fodder.AttackTimer1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        // A new swing needs all of these: Callanix within 51 pixels horizontally,
                        // the cooldown expired, Callanix's EnemyState below 6, and the fodder not
                        // already swinging. This check comes after the state-6 block, so a swing
                        // started here is first handled on the next pass.
                        if (fodder.Position.X < this.Callanix.Position.X + 51f && fodder.Position.X > this.Callanix.Position.X - 51f && fodder.AttackTimer1 < 0f && this.Callanix.EnemyState < 6 && fodder.EnemyState != 6)
                        {
                            fodder.CurrentFrame = 0;
                            fodder.TotalFrames = 5;
                            fodder.SpriteSheet = this.FodderSwingTexture;
                            fodder.EnemyState = 6;
                            fodder.AttackTimer1 = 500f;
                        }
                        // Origin and the 20 by 78 body box centred on Position are rebuilt every
                        // pass; for example, Position (300, 200) gives a box from (290, 161) to
                        // (310, 239).
                        fodder.Origin = new Vector2(50f, 59f);
                        fodder.CollisionRect = new Rectangle((int)fodder.Position.X - 10, (int)fodder.Position.Y - 39, 20, 78);
                        // Fodder damage per hit: 4 from a bullet, 3 from an MG bullet or SBullet,
                        // 2 from a 70 or 71 particle and 5 from a state-50 particle. Unlike in
                        // OgreAI, none of these tint the enemy red.
                        foreach (GameObject bullet in this.Bullets)
                        {
                            if (bullet.Alive)
                            {
                                bullet.CollisionRect = new Rectangle((int)bullet.Position.X, (int)bullet.Position.Y, 11, 7);
                                if (bullet.CollisionRect.Intersects(fodder.CollisionRect))
                                {
                                    bullet.Alive = false;
                                    this.SprayBlood(bullet.Position, SpriteEffects.None, new Color(150, 150, 150));
                                    fodder.Health -= 4;
                                }
                            }
                        }
                        foreach (GameObject mgBullet in this.MGBullets)
                        {
                            if (mgBullet.Alive)
                            {
                                mgBullet.CollisionRect = new Rectangle((int)mgBullet.Position.X, (int)mgBullet.Position.Y, 25, 10);
                                if (mgBullet.CollisionRect.Intersects(fodder.CollisionRect))
                                {
                                    mgBullet.Alive = false;
                                    this.SprayBlood(mgBullet.Position, SpriteEffects.None, new Color(150, 150, 150));
                                    fodder.Health -= 3;
                                }
                            }
                        }
                        foreach (GameObject boomStick in this.BoomSticks)
                        {
                            if (boomStick.Alive && boomStick.CollisionRect.Intersects(fodder.CollisionRect))
                            {
                                boomStick.EnemyState = 6;
                            }
                        }
                        foreach (GameObject sBullet in this.SBullets)
                        {
                            if (sBullet.Alive)
                            {
                                sBullet.CollisionRect = new Rectangle((int)sBullet.Position.X, (int)sBullet.Position.Y, 12, 12);
                                if (sBullet.CollisionRect.Intersects(fodder.CollisionRect))
                                {
                                    sBullet.Alive = false;
                                    this.SprayBlood(sBullet.Position, SpriteEffects.None, new Color(150, 150, 150));
                                    fodder.Health -= 3;
                                }
                            }
                        }
                        foreach (GameObject particle in this.Particles)
                        {
                            if (particle.Alive)
                            {
                                // This loop reads HasHit but never sets it. A 70, 71 or 50
                                // particle therefore keeps damaging a fodder on every pass in
                                // which they overlap.
                                if (!particle.HasHit)
                                {
                                    if (particle.EnemyState == 70 || particle.EnemyState == 71)
                                    {
                                        particle.CollisionRect = new Rectangle((int)particle.Position.X - 30, (int)particle.Position.Y - 31, 60, 62);
                                        if (particle.CollisionRect.Intersects(fodder.CollisionRect))
                                        {
                                            fodder.Health -= 2;
                                            if (!fodder.OnFire)
                                            {
                                                fodder.OnFire = true;
                                                fodder.FireGenerationTimer = 200f;
                                                fodder.FireLifeTimer = 7000f;
                                            }
                                        }
                                    }
                                    if (particle.EnemyState == 50)
                                    {
                                        particle.CollisionRect = new Rectangle((int)particle.Position.X - 62, (int)particle.Position.Y - 63, 124, 126);
                                        if (particle.CollisionRect.Intersects(fodder.CollisionRect))
                                        {
                                            fodder.Health -= 5;
                                            // A state-50 hit that drops Health below 1 removes the
                                            // fodder outright with debris, and the health check
                                            // further down still runs in this pass.
                                            if (fodder.Health < 1)
                                            {
                                                // FodderDieSound is one shared object. Stopping it
                                                // while it plays and then calling Play starts the
                                                // sound again from the beginning for each new death.
                                                if (this.FodderDieSound.State == SoundState.Playing)
                                                {
                                                    this.FodderDieSound.Stop();
                                                }
                                                this.FodderDieSound.Play();
                                                fodder.Alive = false;
                                                this.GenerateDebrisParticleEffect(fodder.Position, 266);
                                            }
                                        }
                                    }
                                }
                                if (particle.EnemyState == 75 || particle.EnemyState == 76)
                                {
                                    particle.CollisionRect = new Rectangle((int)particle.Position.X - (int)particle.Origin.X, (int)particle.Position.Y - (int)particle.Origin.Y, 30, 16);
                                    if (particle.CollisionRect.Intersects(fodder.CollisionRect))
                                    {
                                        particle.Alive = false;
                                        this.GenerateParticleEffect(particle.Position, 50);
                                        this.BoomStickExplodeSE.Play();
                                    }
                                }
                            }
                        }
                        // While GameStatus is 4 or Truck.Ammo is above 2, any fodder left of
                        // Truck.Position.X + 330 is removed with the death sound and debris.
                        if (this.GameStatus == 4 || this.Truck.Ammo > 2)
                        {
                            if (fodder.Position.X < this.Truck.Position.X + 330f)
                            {
                                if (this.FodderDieSound.State == SoundState.Playing)
                                {
                                    this.FodderDieSound.Stop();
                                }
                                this.FodderDieSound.Play();
                                fodder.Alive = false;
                                this.GenerateDebrisParticleEffect(fodder.Position, 266);
                            }
                        }
                        // Running out of health enters state 10, with the 7-frame death sheet and
                        // a 10000 ms countdown in AttackTimer1. The state-10 block below runs in
                        // this same pass.
                        if (fodder.Health < 1)
                        {
                            if (this.FodderDieSound.State == SoundState.Playing)
                            {
                                this.FodderDieSound.Stop();
                            }
                            this.FodderDieSound.Play();
                            fodder.EnemyState = 10;
                            fodder.SpriteSheet = this.FodderDieTexture;
                            fodder.TotalFrames = 7;
                            fodder.CurrentFrame = 0;
                            fodder.AttackTimer1 = 10000f;
                        }
                        // A fodder whose X drops below -1200 is removed without sound or effect.
                        if (fodder.Position.X < -1200f)
                        {
                            fodder.Alive = false;
                        }
                    }
                    // The dying fodder stands still and is held at frame 5 (TotalFrames - 2) once
                    // it gets there. It is removed when the 10000 ms countdown ends; that
                    // countdown starts on entry, not when the held frame is reached.
                    if (fodder.EnemyState == 10)
                    {
                        fodder.Velocity.X = 0f;
                        fodder.AttackTimer1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        if (fodder.CurrentFrame >= fodder.TotalFrames - 2)
                        {
                            fodder.CurrentFrame = fodder.TotalFrames - 2;
                        }
                        if (fodder.AttackTimer1 < 0f)
                        {
                            fodder.Alive = false;
                        }
                    }
                    // Unlike ogres, fodder always follow MainScroll, even under the truck
                    // condition above.
                    fodder.Position.X += this.MainScroll;
                    fodder.Position += fodder.Velocity;
                    fodder.Update(fodder.Position, fodder.Rotation, fodder.Origin, fodder.Scale, fodder.Depth, fodder.Flipper);
                    fodder.UpdateAnimation(gameTime, fodder.SpriteSheet, fodder.TotalFrames, fodder.AnimationSpeed);
                }
            }
        }
    }
}
