/*
 * Per-frame update logic for level 3: bat enemies that swoop, spit fireballs and fall when killed;
 * a multi-part car boss; a lightning overlay; and the parallax scroll of the level's scenery.
 * BatBodyAI and Boss2AI test the player's projectile lists (Bullets, MGBullets, BoomSticks,
 * SBullets and Particles) against each target's CollisionRect, subtract Health and drive a
 * per-object EnemyState machine. Every AttackTimer1 and similar timer counts down in milliseconds
 * from ElapsedGameTime. The boss is split across Butch, BossCarBody, BossCarBubble,
 * BossCarInterior and BossCarWheels, and one object's EnemyState often gates another's behaviour.
 * DoLightning draws through spriteBatch, so it has to be called while that batch is open.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Callanix
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Advances every living bat by one frame. The cycle is flying (state 1), spitting (2), a
        /// short pause (3), then back to flying. States below 12 also take hits, bounce off the
        /// screen bounds and face the player. Dying runs through states 12 and 13, a one-frame
        /// setup followed by a falling arc. States are tested with separate ifs rather than
        /// else-ifs, so a bat can pass through several of them in one frame.
        /// </summary>
        public void BatBodyAI(GameTime gameTime)
        {
            foreach (GameObject BatBody in this.BatBodies)
            {
                if (BatBody.Alive)
                {
                    // Flying state: the spritesheet, frame count and animation speed are reapplied
                    // every frame, which restores the normal look after the spit sprite from state
                    // 2.
                    if (BatBody.EnemyState == 1)
                    {
                        BatBody.AttackTimer1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        BatBody.SpriteSheet = this.BatBodyTexture;
                        BatBody.TotalFrames = 5;
                        BatBody.AnimationSpeed = 80;
                        // When the countdown expires the bat switches to state 2, and the state-2
                        // block just below runs in this same frame. The timer is set to 1000 here
                        // so that state 3 gets a one-second pause.
                        if (BatBody.AttackTimer1 <= 0.0)
                        {
                            BatBody.EnemyState = 2;
                            BatBody.AttackTimer1 = 1000f;
                        }
                    }

                    // A single-frame spit. The current velocity is parked in OldVelocity so that
                    // state 3 can resume the same motion, and the bat hangs still while it fires.
                    if (BatBody.EnemyState == 2)
                    {
                        BatBody.SpriteSheet = this.BatHeadSpitTexture;
                        BatBody.OldVelocity = BatBody.Velocity;
                        BatBody.Velocity = Vector2.Zero;
                        this.GenerateBatFireBall(BatBody.Position, SpriteEffects.None);
                        BatBody.EnemyState = 3;
                        // This break leaves the foreach over all bats. The spitting bat skips its
                        // collision, bounds and movement steps this frame, and every bat after it
                        // in the list goes unprocessed until the next frame.
                        break;
                    }

                    // Pause after spitting. Once the 1000 ms set in state 1 runs out, the bat
                    // waits a random 6000–8000 ms before its next spit and flies off with the
                    // velocity saved in state 2.
                    if (BatBody.EnemyState == 3)
                    {
                        BatBody.AttackTimer1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        if (BatBody.AttackTimer1 <= 0.0)
                        {
                            BatBody.AttackTimer1 = RandomBetween(6000, 8000);
                            BatBody.EnemyState = 1;
                            BatBody.Velocity = BatBody.OldVelocity;
                        }
                    }

                    // Damage intake applies only while the bat is alive and not yet in its death
                    // states. Damage per hit: 4 for a bullet, 3 for a machine-gun bullet, 3 for an
                    // S bullet, 2 for a 70/71 particle and 5 for a state-50 particle.
                    if (BatBody.EnemyState < 12)
                    {
                        foreach (GameObject bullet in this.Bullets)
                        {
                            if (bullet.Alive)
                            {
                                // Bullet rectangles are rebuilt from the current position before
                                // each test, so the hit box follows the bullet's top-left corner
                                // rather than any stored rect.
                                bullet.CollisionRect = new Rectangle((int)bullet.Position.X, (int)bullet.Position.Y, 11, 7);
                                if (bullet.CollisionRect.Intersects(BatBody.CollisionRect))
                                {
                                    bullet.Alive = false;
                                    this.SprayBlood(bullet.Position, SpriteEffects.None, new Color(150, 150, 150));
                                    BatBody.Health -= 4;
                                    BatBody.ColorTint = Color.Red;
                                }
                            }
                        }
                        foreach (GameObject mgBullet in this.MGBullets)
                        {
                            if (mgBullet.Alive)
                            {
                                mgBullet.CollisionRect = new Rectangle((int)mgBullet.Position.X, (int)mgBullet.Position.Y, 25, 10);
                                if (mgBullet.CollisionRect.Intersects(BatBody.CollisionRect))
                                {
                                    mgBullet.Alive = false;
                                    this.SprayBlood(mgBullet.Position, SpriteEffects.None, new Color(150, 150, 150));
                                    BatBody.Health -= 3;
                                    BatBody.ColorTint = Color.Red;
                                }
                            }
                        }
                        // A boom stick does no damage here. Touching the bat only sets the stick's
                        // EnemyState to 6 and leaves the rest to the stick's own update.
                        foreach (GameObject boomStick in this.BoomSticks)
                        {
                            if (boomStick.Alive && boomStick.CollisionRect.Intersects(BatBody.CollisionRect))
                            {
                                boomStick.EnemyState = 6;
                            }
                        }
                        foreach (GameObject sBullet in this.SBullets)
                        {
                            if (sBullet.Alive)
                            {
                                sBullet.CollisionRect = new Rectangle((int)sBullet.Position.X, (int)sBullet.Position.Y, 12, 12);
                                if (sBullet.CollisionRect.Intersects(BatBody.CollisionRect))
                                {
                                    sBullet.Alive = false;
                                    this.SprayBlood(sBullet.Position, SpriteEffects.None, new Color(150, 150, 150));
                                    BatBody.ColorTint = Color.Red;
                                    BatBody.Health -= 3;
                                }
                            }
                        }
                        // Particles act as area damage. HasHit limits each damaging particle to
                        // one hit on one target, while the 75/76 projectiles are tested every
                        // frame until they hit something.
                        foreach (GameObject particle in this.Particles)
                        {
                            if (particle.Alive)
                            {
                                if (!particle.HasHit)
                                {
                                    // Particles in states 70 and 71 use a 60×62 box roughly
                                    // centred on their position, about 30 px out on each side.
                                    if (particle.EnemyState == 70 || particle.EnemyState == 71)
                                    {
                                        particle.CollisionRect = new Rectangle((int)particle.Position.X - 30, (int)particle.Position.Y - 31, 60, 62);
                                        if (particle.CollisionRect.Intersects(BatBody.CollisionRect))
                                        {
                                            BatBody.Health -= 2;
                                            particle.HasHit = true;
                                            BatBody.ColorTint = Color.Red;
                                            // Fire is started only if the bat is not already
                                            // burning, so repeated hits do not restart the 200 ms
                                            // generation timer or the 7000 ms lifetime.
                                            if (!BatBody.OnFire)
                                            {
                                                BatBody.OnFire = true;
                                                BatBody.FireGenerationTimer = 200f;
                                                BatBody.FireLifeTimer = 7000f;
                                            }
                                        }
                                    }
                                    // State-50 particles use a 124×126 box, about twice the 70/71
                                    // size. This is the only hit that also kills the bat outright
                                    // and spawns debris on the spot.
                                    if (particle.EnemyState == 50)
                                    {
                                        particle.CollisionRect = new Rectangle((int)particle.Position.X - 62, (int)particle.Position.Y - 63, 124, 126);
                                        if (particle.CollisionRect.Intersects(BatBody.CollisionRect))
                                        {
                                            BatBody.Health -= 5;
                                            particle.HasHit = true;
                                            BatBody.ColorTint = Color.Red;
                                            // A bat killed here still reaches the Health < 1 check
                                            // below in this same pass, so it enters state 12 and
                                            // is counted off TotalEnemiesAlive there. Because
                                            // Alive is already false, the loop skips it from the
                                            // next frame on and the death fall never plays.
                                            if (BatBody.Health < 1)
                                            {
                                                BatBody.Alive = false;
                                                this.GenerateDebrisParticleEffect(BatBody.Position, 266);
                                            }
                                        }
                                    }
                                }
                                // States 75 and 76 are thrown projectiles with a 30×16 box
                                // measured from their Origin. They are not filtered by HasHit
                                // because they are removed on contact.
                                if (particle.EnemyState == 75 || particle.EnemyState == 76)
                                {
                                    particle.CollisionRect = new Rectangle((int)particle.Position.X - (int)particle.Origin.X, (int)particle.Position.Y - (int)particle.Origin.Y, 30, 16);
                                    if (particle.CollisionRect.Intersects(BatBody.CollisionRect))
                                    {
                                        particle.Alive = false;
                                        // The impact spawns a particle effect with the number 50,
                                        // the same number the state-50 checks test for, and then
                                        // plays the explosion sound.
                                        this.GenerateParticleEffect(particle.Position, 50);
                                        this.BoomStickExplodeSE.Play();
                                    }
                                }
                            }
                        }
                        // The count of living enemies drops exactly once, because the state moves
                        // to 12 and this block only runs below 12.
                        if (BatBody.Health < 1)
                        {
                            BatBody.EnemyState = 12;
                            this.TotalEnemiesAlive--;
                        }
                    }

                    // Death setup runs for a single frame. It swaps in the death sprite, plays the
                    // fire sound with pitch −1, which is one octave down, and launches the bat up
                    // and to the left.
                    if (BatBody.EnemyState == 12)
                    {
                        BatBody.SpriteSheet = this.BatDieTexture;
                        BatBody.TotalFrames = 1;
                        BatBody.AttackTimer1 = 5000f;
                        this.BatFireSE.Play(1f, -1f, 0.0f);
                        BatBody.EnemyState = 13;
                        BatBody.Velocity = new Vector2(-2f, -10f);
                    }

                    // Falling arc. Starting from (−2, −10), gravity of 0.75 per frame cancels the
                    // upward speed after about 14 frames. The bat then drops while drifting 2 px
                    // per frame to the left, and it is removed once it is 50 px past the left
                    // edge.
                    if (BatBody.EnemyState == 13)
                    {
                        BatBody.Velocity.Y += 0.75f;
                        if (BatBody.Position.X < -50.0)
                            BatBody.Alive = false;
                    }

                    // Bounds keep a bat inside 25–350 on Y and 25–1255 on X.
                    if (BatBody.EnemyState < 12)
                    {
                        // Velocity is flipped only when the bat is moving further outward, so a
                        // bat already heading back in is not flipped again and cannot jitter at
                        // the edge.
                        if (BatBody.Position.Y < 25.0 && BatBody.Velocity.Y < 0.0)
                            BatBody.Velocity.Y = -BatBody.Velocity.Y;
                        if (BatBody.Position.Y > 350.0 && BatBody.Velocity.Y > 0.0)
                            BatBody.Velocity.Y = -BatBody.Velocity.Y;
                        if (BatBody.Position.X < 25.0 && BatBody.Velocity.X < 0.0)
                            BatBody.Velocity.X = -BatBody.Velocity.X;
                        if (BatBody.Position.X > 1255.0 && BatBody.Velocity.X > 0.0)
                            BatBody.Velocity.X = -BatBody.Velocity.X;
                        // The two tests leave a dead zone 50 px either side of the player, where
                        // the bat keeps its last facing. For example, a bat 30 px to the right of
                        // the player does not turn.
                        if (BatBody.Position.X > this.Callanix.Position.X + 50.0)
                            BatBody.Flipper = SpriteEffects.FlipHorizontally;
                        if (BatBody.Position.X < this.Callanix.Position.X - 50.0)
                            BatBody.Flipper = SpriteEffects.None;
                    }

                    // Movement applies to every living bat in every state; states 2 and 3 hold
                    // still because their velocity is zero.
                    BatBody.Position += BatBody.Velocity;
                }
            }
        }

        /// <summary>
        /// Boss fight update. Butch drives in from the left (state 1) and then roams (state 2). The
        /// car body takes damage and fires missiles until it breaks (body state 3 → 4). After that
        /// the bubble takes damage until it shatters, and body state 6 runs the exit sequence.
        /// Several branches return early, which skips everything after them, including wheel
        /// rotation and smoke-trail placement, for that frame.
        /// </summary>
        public void Boss2AI(GameTime gameTime)
        {
            if (this.Butch.Alive)
            {
                // The interior's state 2 is a one-shot trigger set during the drive-in. It plays
                // the voice line once, moves to 3 so that it cannot fire again, and primes the
                // bubble's first pew volley 4000 ms out.
                if (this.BossCarInterior.EnemyState == 2)
                {
                    this.ComeForSoulSE.Play();
                    this.BossCarInterior.EnemyState = 3;
                    this.BossCarBubble.AttackTimer1 = 4000f;
                    return;
                }
                else
                {
                    // Drive-in: Butch moves right at 1 px per frame until X reaches 400. Passing X
                    // 100 arms the interior trigger above.
                    if (this.Butch.EnemyState == 1)
                    {
                        if (this.Butch.Position.X < 400.0)
                        {
                            this.Butch.Velocity = new Vector2(1f, 0.0f);
                            if (this.Butch.Position.X > 100.0 && this.BossCarInterior.EnemyState != 3)
                                this.BossCarInterior.EnemyState = 2;
                        }
                        else
                        {
                            // A roll picks one of five tip textures in bands of 100: 1–100 gives
                            // Tip1, 101–200 Tip2, 201–300 Tip3, 301–400 Tip4, and anything above
                            // 400 gives Tip5. For example, a roll of 250 selects Tip3.
                            int roll = this.RandomBetween(1, 500);
                            if (roll < 101)
                            {
                                this.CurrentTip = this.Tip1Texture;
                            }
                            if (roll > 100 && roll < 201)
                            {
                                this.CurrentTip = this.Tip2Texture;
                            }
                            if (roll > 200 && roll < 301)
                            {
                                this.CurrentTip = this.Tip3Texture;
                            }
                            if (roll > 300 && roll < 401)
                            {
                                this.CurrentTip = this.Tip4Texture;
                            }
                            if (roll > 400)
                            {
                                this.CurrentTip = this.Tip5Texture;
                            }

                            // On arrival Butch stops and enters state 2 with a 3000 ms timer. The
                            // car body opens to damage (state 3) and its first missile is due in
                            // 2000 ms.
                            this.Butch.Velocity = Vector2.Zero;
                            this.JimComeBossSE.Play();
                            this.Butch.EnemyState = 2;
                            this.Butch.AttackTimer1 = 3000f;
                            this.BossCarBody.EnemyState = 3;
                            this.BossCarBody.AttackTimer1 = 2000f;
                            return;
                        }
                    }

                    // Roaming: every 3000 ms Butch gets a new random rightward speed of 1–10, and
                    // the edge check reverses it outside the range 100–1200.
                    if (this.Butch.EnemyState == 2)
                    {
                        this.Butch.AttackTimer1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        if (this.Butch.AttackTimer1 < 0.0)
                        {
                            this.Butch.Velocity.X = this.RandomBetween(1, 10);
                            this.Butch.AttackTimer1 = 3000f;
                        }

                        if (this.Butch.Position.X > 1200.0 || this.Butch.Position.X < 100.0)
                            this.Butch.Velocity.X = -this.Butch.Velocity.X;
                        // Missiles keep coming every 2000 ms while body health is above 1. The
                        // return after each launch ends the whole boss update for that frame.
                        if (this.BossCarBody.Health > 1)
                        {
                            this.BossCarBody.AttackTimer1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                            if (this.BossCarBody.AttackTimer1 < 0.0)
                            {
                                this.GenerateMissile(this.BossCarBody.Position + new Vector2(570f, 270f));
                                this.BossCarBody.AttackTimer1 = 2000f;
                                return;
                            }
                        }
                    }

                    // The car body takes 1 damage per bullet, machine-gun bullet, S bullet or
                    // 70/71 particle, and 5 per state-50 particle. Bullet hits tint it orange and
                    // particle hits tint it red.
                    if (this.BossCarBody.EnemyState == 3)
                    {
                        foreach (GameObject bullet in this.Bullets)
                        {
                            if (bullet.Alive)
                            {
                                bullet.CollisionRect = new Rectangle((int)bullet.Position.X, (int)bullet.Position.Y, 11, 7);
                                if (bullet.CollisionRect.Intersects(this.BossCarBody.CollisionRect))
                                {
                                    --this.BossCarBody.Health;
                                    this.BossCarBody.ColorTint = Color.Orange;
                                    bullet.Alive = false;
                                }
                            }
                        }

                        foreach (GameObject mgBullet in this.MGBullets)
                        {
                            if (mgBullet.Alive)
                            {
                                mgBullet.CollisionRect = new Rectangle((int)mgBullet.Position.X, (int)mgBullet.Position.Y, 25, 10);
                                if (mgBullet.CollisionRect.Intersects(this.BossCarBody.CollisionRect))
                                {
                                    mgBullet.Alive = false;
                                    this.BossCarBody.Health -= 1;
                                    this.BossCarBody.ColorTint = Color.Orange;
                                }
                            }
                        }

                        // As with the bats, boom sticks touching the car only have their
                        // EnemyState set to 6.
                        foreach (GameObject boomStick in this.BoomSticks)
                        {
                            if (boomStick.Alive && boomStick.CollisionRect.Intersects(this.BossCarBody.CollisionRect))
                                boomStick.EnemyState = 6;
                        }

                        foreach (GameObject sBullet in this.SBullets)
                        {
                            if (sBullet.Alive)
                            {
                                sBullet.CollisionRect = new Rectangle((int)sBullet.Position.X, (int)sBullet.Position.Y, 12, 12);
                                if (sBullet.CollisionRect.Intersects(this.BossCarBody.CollisionRect))
                                {
                                    sBullet.Alive = false;
                                    this.BossCarBody.Health -= 1;
                                    this.BossCarBody.ColorTint = Color.Orange;
                                }
                            }
                        }

                        foreach (GameObject particle in this.Particles)
                        {
                            if (particle.Alive)
                            {
                                if (!particle.HasHit)
                                {
                                    if (particle.EnemyState == 70 || particle.EnemyState == 71)
                                    {
                                        particle.CollisionRect = new Rectangle((int)particle.Position.X - 30, (int)particle.Position.Y - 31, 60, 62);
                                        if (particle.CollisionRect.Intersects(this.BossCarBody.CollisionRect))
                                        {
                                            --this.BossCarBody.Health;
                                            particle.HasHit = true;
                                            this.BossCarBody.ColorTint = Color.Red;
                                        }
                                    }
                                    if (particle.EnemyState == 50)
                                    {
                                        particle.CollisionRect = new Rectangle((int)particle.Position.X - 62, (int)particle.Position.Y - 63, 124, 126);
                                        if (particle.CollisionRect.Intersects(this.BossCarBody.CollisionRect))
                                        {
                                            this.BossCarBody.Health -= 5;
                                            particle.HasHit = true;
                                            this.BossCarBody.ColorTint = Color.Red;
                                        }
                                    }
                                }

                                if (particle.EnemyState == 75 || particle.EnemyState == 76)
                                {
                                    particle.CollisionRect = new Rectangle((int)particle.Position.X - (int)particle.Origin.X, (int)particle.Position.Y - (int)particle.Origin.Y, 30, 16);
                                    if (particle.CollisionRect.Intersects(this.BossCarBody.CollisionRect))
                                    {
                                        particle.Alive = false;
                                        this.GenerateParticleEffect(particle.Position, 50);
                                        this.BoomStickExplodeSE.Play();
                                    }
                                }
                            }
                        }

                        // Breaking the body starts the explosion and smoke at fixed offsets on the
                        // car, changes the sprite and moves to state 4, where the bubble becomes
                        // the target. Missiles still in flight get Health 0.
                        if (this.BossCarBody.Health < 1)
                        {
                            this.CreateBigExplosion2(this.BossCarBody.Position + new Vector2(430f, 274f));
                            this.CreateSmoke(this.BossCarBody.Position + new Vector2(440f, 250f));
                            this.BossCarBody.SpriteSheet = this.BossCarBrokeTexture;
                            this.BossCarBody.EnemyState = 4;
                            this.SendAPowerUp(gameTime);
                            // Only missiles that are alive are zeroed; dead entries are left as
                            // they are.
                            foreach (GameObject missile in this.Missiles)
                            {
                                if (missile.Alive)
                                    missile.Health = 0;
                            }
                        }
                    }

                    // The bubble fires while the body is below state 6, and only after Butch has
                    // left state 1.
                    if (this.BossCarBody.EnemyState < 6)
                    {
                        this.BossCarBubble.AttackTimer1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        // Volleys of three. For example, the timer expires, pew 1 fires and the
                        // timer is set to 125; 125 ms later pew 2 fires; 125 ms after that pew 3
                        // fires, the counter resets and the timer waits 4000 ms. The return on the
                        // third pew skips the rest of that frame.
                        if (this.BossCarBubble.AttackTimer1 < 0.0 && this.Butch.EnemyState > 1)
                        {
                            this.GeneratePew(new Vector2(this.BossCarBody.Position.X + 307f, this.BossCarBody.Position.Y + 175f), 0, 0);
                            ++this.PewCounter;
                            if (this.PewCounter >= 3)
                            {
                                this.BossCarBubble.AttackTimer1 = 4000f;
                                this.PewCounter = 0;
                                return;
                            }
                            else if (this.PewCounter < 3)
                            {
                                this.BossCarBubble.AttackTimer1 = 125f;
                            }
                        }
                        // Any live pew touching the player moves the player to EnemyState 6, but
                        // only from a state below 6, so a player already at 6 or above is not
                        // reset.
                        foreach (GameObject pew in this.Pews)
                        {
                            if (pew.Alive && pew.CollisionRect.Intersects(this.Callanix.CollisionRect) && this.Callanix.EnemyState < 6)
                                this.Callanix.EnemyState = 6;
                        }
                    }

                    // Bubble phase: the same projectile checks as the body phase, but aimed at the
                    // bubble. Each bullet, machine-gun bullet, S bullet or 70/71 particle removes
                    // 1 and a state-50 particle removes 5.
                    if (this.BossCarBody.EnemyState == 4)
                    {
                        foreach (GameObject bullet in this.Bullets)
                        {
                            if (bullet.Alive)
                            {
                                bullet.CollisionRect = new Rectangle((int)bullet.Position.X, (int)bullet.Position.Y, 11, 7);
                                if (bullet.CollisionRect.Intersects(this.BossCarBubble.CollisionRect))
                                {
                                    --this.BossCarBubble.Health;
                                    this.BossCarBubble.ColorTint = Color.Orange;
                                    bullet.Alive = false;
                                }
                            }
                        }

                        foreach (GameObject mgBullet in this.MGBullets)
                        {
                            if (mgBullet.Alive)
                            {
                                mgBullet.CollisionRect = new Rectangle((int)mgBullet.Position.X, (int)mgBullet.Position.Y, 25, 10);
                                if (mgBullet.CollisionRect.Intersects(this.BossCarBubble.CollisionRect))
                                {
                                    mgBullet.Alive = false;
                                    --this.BossCarBubble.Health;
                                    this.BossCarBubble.ColorTint = Color.Orange;
                                    // A machine-gun or S-bullet hit on the bubble returns at once.
                                    // That frame skips the remaining checks, the damage-sprite
                                    // update, the shatter test, wheel rotation and smoke-trail
                                    // placement.
                                    return;
                                }
                            }
                        }

                        foreach (GameObject boomStick in this.BoomSticks)
                        {
                            if (boomStick.Alive && boomStick.CollisionRect.Intersects(this.BossCarBubble.CollisionRect))
                                boomStick.EnemyState = 6;
                        }

                        foreach (GameObject sBullet in this.SBullets)
                        {
                            if (sBullet.Alive)
                            {
                                sBullet.CollisionRect = new Rectangle((int)sBullet.Position.X, (int)sBullet.Position.Y, 12, 12);
                                if (sBullet.CollisionRect.Intersects(this.BossCarBubble.CollisionRect))
                                {
                                    sBullet.Alive = false;
                                    --this.BossCarBubble.Health;
                                    this.BossCarBubble.ColorTint = Color.Orange;
                                    return;
                                }
                            }
                        }

                        foreach (GameObject particle in this.Particles)
                        {
                            if (particle.Alive)
                            {
                                if (!particle.HasHit)
                                {
                                    if (particle.EnemyState == 70 || particle.EnemyState == 71)
                                    {
                                        particle.CollisionRect = new Rectangle((int)particle.Position.X - 30, (int)particle.Position.Y - 31, 60, 62);
                                        if (particle.CollisionRect.Intersects(this.BossCarBubble.CollisionRect))
                                        {
                                            --this.BossCarBubble.Health;
                                            particle.HasHit = true;
                                            this.BossCarBubble.ColorTint = Color.Red;
                                        }
                                    }
                                    if (particle.EnemyState == 50)
                                    {
                                        particle.CollisionRect = new Rectangle((int)particle.Position.X - 62, (int)particle.Position.Y - 63, 124, 126);
                                        if (particle.CollisionRect.Intersects(this.BossCarBubble.CollisionRect))
                                        {
                                            this.BossCarBubble.Health -= 5;
                                            particle.HasHit = true;
                                            this.BossCarBubble.ColorTint = Color.Red;
                                        }
                                    }
                                }

                                if (particle.EnemyState == 75 || particle.EnemyState == 76)
                                {
                                    particle.CollisionRect = new Rectangle((int)particle.Position.X - (int)particle.Origin.X, (int)particle.Position.Y - (int)particle.Origin.Y, 30, 16);
                                    if (particle.CollisionRect.Intersects(this.BossCarBubble.CollisionRect))
                                    {
                                        particle.Alive = false;
                                        this.GenerateParticleEffect(particle.Position, 50);
                                        this.BoomStickExplodeSE.Play();
                                    }
                                }
                            }
                        }

                        // Damage sprites by remaining health: 121–189 shows D1, 61–120 D2 and 1–60
                        // D3. At 190 or more the current sprite is left unchanged. For example,
                        // health 150 shows D1.
                        if (this.BossCarBubble.Health < 190 && this.BossCarBubble.Health > 120)
                            this.BossCarBubble.SpriteSheet = this.BossCarBubbleD1;
                        if (this.BossCarBubble.Health < 121 && this.BossCarBubble.Health > 60)
                            this.BossCarBubble.SpriteSheet = this.BossCarBubbleD2;
                        if (this.BossCarBubble.Health < 61 && this.BossCarBubble.Health > 0)
                            this.BossCarBubble.SpriteSheet = this.BossCarBubbleD3;
                    }

                    // Exit sequence: Butch accelerates left by 0.1 per frame until his speed
                    // reaches −4, and explosions burst near him every 150 ms.
                    if (this.BossCarBody.EnemyState == 6)
                    {
                        if (this.Butch.Velocity.X > -4.0)
                            this.Butch.Velocity.X -= 0.1f;
                        this.BossCarBody.AttackTimer1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        this.Butch.AttackTimer1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        if (this.BossCarBody.AttackTimer1 < 0.0)
                        {
                            // Explosion points land 5–70 px to the left of Butch and 3–50 px below
                            // his position.
                            this.CreateBigExplosion2(new Vector2(this.Butch.Position.X - this.RandomBetween(5, 70), this.Butch.Position.Y + this.RandomBetween(3, 50)));
                            this.BossCarBody.AttackTimer1 = 150f;
                        }
                        // Once Butch is 500 px off the left edge, every boss part is marked dead,
                        // BossSplodeEvent is set to 1 and the music switches to the non-repeating
                        // fanfare. Because Butch.Alive is now false, the whole state machine above
                        // is skipped from the next frame on.
                        if (this.Butch.Position.X < -500.0)
                        {
                            this.Butch.Alive = false;
                            this.BossCarBody.Alive = false;
                            this.BossCarBubble.Alive = false;
                            this.BossCarInterior.Alive = false;
                            this.BossCarWheels[0].Alive = false;
                            this.BossSplodeEvent = 1;
                            this.JimToughSE.Play();
                            this.CarSplodeSE.Play();
                            MediaPlayer.Stop();
                            MediaPlayer.Play(this.FanfareSong);
                            MediaPlayer.IsRepeating = false;
                            this.AreaTextXPosition = -1280;
                            this.AreaTextYPosition = 1440;
                            this.Butch.AttackTimer1 = 5000f;
                            this.WhiteFadeAlpha = 0;
                        }
                    }

                    // Shattering the bubble starts the exit: body state 6, Butch state 3, first
                    // explosion 50 ms later. It is checked only below state 6, so it triggers
                    // once.
                    if (this.BossCarBubble.Health < 1 && this.BossCarBody.EnemyState < 6)
                    {
                        this.BossCarBubble.SpriteSheet = this.BossCarBubbleD4;
                        this.BossCarBody.EnemyState = 6;
                        this.Butch.EnemyState = 3;
                        this.BossCarBody.AttackTimer1 = 50f;
                        this.Butch.AttackTimer1 = 8000f;
                        return;
                    }
                    else
                    {
                        // Wheels turn 7° per frame on every frame that reaches this point,
                        // including throughout the exit sequence.
                        foreach (GameObject bossCarWheel in this.BossCarWheels)
                            bossCarWheel.Rotation += MathHelper.ToRadians(7f);
                    }
                }
            }
            // Smoke trails are pinned to the same car offset that CreateSmoke used. This runs even
            // when Butch is dead, so any remaining trail stays at the car's last position.
            foreach (GameObject smokeTrail1 in this.SmokeTrail1s)
            {
                if (smokeTrail1.Alive)
                    smokeTrail1.Position = this.BossCarBody.Position + new Vector2(440f, 250f);
            }
        }

        /// <summary>
        /// Lightning comes in pairs: a flash, a second flash 500–1000 ms later, then a 7500–10000
        /// ms wait. AttackRate1 on Callanix is used as the timer.
        /// </summary>
        public void DoLightning(GameTime gameTime)
        {
            // Callanix.AttackRate1 is borrowed as the lightning countdown, in milliseconds.
            // Anything else that writes that field also shifts the lightning timing.
            this.Callanix.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
            if (this.Callanix.AttackRate1 < 0.0)
            {
                this.LightningSE.Play();
                this.LightningAlpha = byte.MaxValue;
                // LightningDouble records whether the flash just played was the first of a pair.
                // False means the first flash, so the short gap is scheduled next; true means the
                // second flash, so the long wait follows.
                if (this.LightningDouble)
                {
                    this.Callanix.AttackRate1 = this.RandomBetween(7500, 10000);
                    this.LightningDouble = false;
                    // A frame that triggers a flash returns before drawing, so the full-brightness
                    // overlay first appears on the following frame.
                    return;
                }
                else if (!this.LightningDouble)
                {
                    this.Callanix.AttackRate1 = this.RandomBetween(500, 1000);
                    this.LightningDouble = true;
                    return;
                }
            }
            // Drawing through spriteBatch here means this method must be called between the
            // batch's Begin and End. The overlay is tinted white with LightningAlpha as its alpha.
            this.spriteBatch.Draw(this.LightningTexture, Vector2.Zero, new Color(byte.MaxValue, byte.MaxValue, byte.MaxValue, this.LightningAlpha));
            // The fade drops 15 per frame and stops once alpha is 20 or less. From 255 it reaches
            // 30 after 15 frames and 15 one frame later, then stays at 15 and keeps being drawn
            // until the next flash.
            if ((int)this.LightningAlpha <= 20)
                return;
            this.LightningAlpha -= 15;
        }

        public void ScrollTheLevel3()
        {
            // Scrolling applies only while GameStatus is 5.
            if (this.GameStatus != 5)
                return;
            // Player X is clamped to 41–1239, which keeps them 40 px inside each side of the
            // 1280-wide range used by the scroll checks.
            if (this.Callanix.Position.X <= 40.0)
                this.Callanix.Position.X = 41f;
            if (this.Callanix.Position.X >= 1240.0)
                this.Callanix.Position.X = 1239f;
            // Scrolling starts once the player passes the screen middle and runs until ground
            // segment J reaches x 1. The player is pushed back by the scroll
            // step, so they appear to stay put while the world moves.
            if (!this.ScrollLock && this.Callanix.Position.X >= 641.0 && this.Level3.GroundJPos.X > 1.0)
            {
                // Ground and player both shift by −2.5 per frame. This method never sets
                // MainScroll back to zero, so the layers below keep using whatever value it last
                // held.
                this.MainScroll = -2.5f;
                if (this.Callanix.Position.X > 640.0)
                    this.Callanix.Position.X += this.MainScroll;
            }
            // Parallax speeds are assigned only while MainScroll is non-zero and are not zeroed
            // here. With MainScroll at −2.5, the fence moves at −3.2, close scenery at −2, fore
            // grass at −1.5 and the distant layer at −1.
            if (this.MainScroll != 0.0)
            {
                this.ForeScroll = this.MainScroll + -0.7f;
                this.DistantScroll = -1f;
                this.MidFarScroll = -1.5f;
                this.MidCloseScroll = -2f;
            }
            // Ground segments A–J move together at the main speed. Segment J's X is the stop
            // condition checked above.
            this.Level3.GroundAPos.X += this.MainScroll;
            this.Level3.GroundBPos.X += this.MainScroll;
            this.Level3.GroundCPos.X += this.MainScroll;
            this.Level3.GroundDPos.X += this.MainScroll;
            this.Level3.GroundEPos.X += this.MainScroll;
            this.Level3.GroundFPos.X += this.MainScroll;
            this.Level3.GroundGPos.X += this.MainScroll;
            this.Level3.GroundHPos.X += this.MainScroll;
            this.Level3.GroundIPos.X += this.MainScroll;
            this.Level3.GroundJPos.X += this.MainScroll;
            // Close scenery uses MidCloseScroll, so it lags slightly behind the ground.
            this.Level3.CloseAPos.X += this.MidCloseScroll;
            this.Level3.CloseBPos.X += this.MidCloseScroll;
            this.Level3.CloseCPos.X += this.MidCloseScroll;
            this.Level3.CloseDPos.X += this.MidCloseScroll;
            this.Level3.CloseEPos.X += this.MidCloseScroll;
            this.Level3.CloseFPos.X += this.MidCloseScroll;
            this.Level3.CloseGPos.X += this.MidCloseScroll;
            this.Level3.CloseHPos.X += this.MidCloseScroll;
            this.Level3.CloseIPos.X += this.MidCloseScroll;
            this.Level3.CloseJPos.X += this.MidCloseScroll;
            // Fore grass is moved by MidFarScroll, so it travels slower than the ground.
            this.Level3.ForeGrassAPos.X += this.MidFarScroll;
            this.Level3.ForeGrassBPos.X += this.MidFarScroll;
            this.Level3.ForeGrassCPos.X += this.MidFarScroll;
            this.Level3.ForeGrassDPos.X += this.MidFarScroll;
            this.Level3.ForeGrassEPos.X += this.MidFarScroll;
            this.Level3.ForeGrassFPos.X += this.MidFarScroll;
            this.Level3.ForeGrassGPos.X += this.MidFarScroll;
            this.Level3.ForeGrassHPos.X += this.MidFarScroll;
            this.Level3.ForeGrassIPos.X += this.MidFarScroll;
            this.Level3.ForeGrassJPos.X += this.MidFarScroll;
            // Fence pieces use ForeScroll, which is 0.7 faster than the ground.
            this.Level3.ForeFenceAPos.X += this.ForeScroll;
            this.Level3.ForeFenceBPos.X += this.ForeScroll;
            this.Level3.ForeFenceCPos.X += this.ForeScroll;
            this.Level3.ForeFenceDPos.X += this.ForeScroll;
            // Mist always drifts 0.1 px per frame to the left on top of the main scroll, so it
            // keeps moving even while MainScroll is zero.
            this.Level3.ForeMistAPos.X += -0.1f + this.MainScroll;
            this.Level3.ForeMistBPos.X += -0.1f + this.MainScroll;
            this.Level3.ForeMistCPos.X += -0.1f + this.MainScroll;
            // The distant layer moves slowest, at DistantScroll.
            this.Level3.DistantAPos.X += this.DistantScroll;
            this.Level3.DistantBPos.X += this.DistantScroll;
            this.Level3.DistantCPos.X += this.DistantScroll;
            this.Level3.DistantDPos.X += this.DistantScroll;
        }
    }
}
