/*
 * Runs the per-frame behaviour of three enemy kinds: landing blobs that chase the player and
 * squirt worms, a plane that drops tub soldiers, and the tub soldiers themselves. Each method
 * walks its sprites and drives an integer EnemyState through phases, checked one after another, so
 * a sprite that changes state can run the next phase in the same frame. Every live sprite is
 * tested against the shared Bullets, MGBullets, SBullets, BoomSticks and Particles lists, which
 * are changed in place along the way. Sprites are then moved by MainScroll and Velocity and handed
 * to Update and UpdateAnimation. The plane counts live soldiers to decide whether to spawn more.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#endregion

namespace Callanix
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Runs one update step for every blob in NewBlobs, using gameTime's elapsed milliseconds
        /// for all countdowns; sprites with Alive false are skipped entirely.
        /// </summary>
        public void NewBlobAI(GameTime gameTime)
        {
            // The state blocks below are separate ifs in order 1, 2, 3, slide, collision, 8, so a
            // state set in one block is seen by the later blocks in the same frame.
            foreach (GameObject EnemySprite in NewBlobs)
            {
                // State 1 is the fall from above: Velocity.Y grows by 0.1 each frame until Y
                // reaches 600, then the blob is pinned to 600 and becomes idle in state 2.
                if (EnemySprite.Alive == true)
                {
                    //Inital Start
                    if (EnemySprite.EnemyState == 1)
                    {
                        // The blob animation runs at 300 per frame from here on; the squirt
                        // trigger in state 3 is measured against this value.
                        EnemySprite.AnimationSpeed = 300;
                        // Falling is pure acceleration: after 10 frames Velocity.Y is 1.0 and the
                        // blob moves that far per frame.
                        if (EnemySprite.Position.Y < 600)
                            EnemySprite.Velocity.Y += 0.1f;
                        else
                        {
                            // First attack delay in milliseconds, counted down in state 2.
                            EnemySprite.AttackRate1 = RandomBetween(2000, 4000);
                            EnemySprite.AttackTimer1 = 500;
                            EnemySprite.Ammo = 0; //can't attack with this ammo

                            NewBlobLandSE.Play();

                            // Snapping Y to 600 removes any overshoot from the last frame of
                            // falling, so the ground line stays the same for every blob.
                            EnemySprite.Position.Y = 600;
                            EnemySprite.SpriteSheet = NewBlobIdleTexture;
                            // TotalFrames is set only here, so the squirt and die sheets also play
                            // with 4 frames.
                            EnemySprite.TotalFrames = 4;
                            EnemySprite.EnemyState = 2;
                            EnemySprite.Velocity.Y = 0;
                            // Ground-impact effect 20 px below the blob's position.
                            GenerateParticleEffect(new Vector2(EnemySprite.Position.X, EnemySprite.Position.Y + 20), 8708);
                        }
                    }

                    //Attack
                    if (EnemySprite.EnemyState == 2)
                    {
                        // Chase with a 100 px dead zone around the player's X. With the player at
                        // 400, a blob at 460 moves left because 450 < 460, and a blob at 440 falls
                        // in 350..450 and stops.
                        if (Callanix.Position.X + 50 < EnemySprite.Position.X)
                        {
                            // Speed is rolled again every frame from RandomBetween(0, 3) scaled by
                            // 0.1, so the blob creeps at an uneven pace.
                            EnemySprite.Velocity.X = -(RandomBetween(0, 3) * 0.1f);
                            // FlipHorizontally is used for moving left and None for moving right;
                            // the origin and trail positions below depend on this.
                            EnemySprite.Flipper = SpriteEffects.FlipHorizontally;
                        }

                        if (Callanix.Position.X - 50 > EnemySprite.Position.X)
                        {
                            EnemySprite.Flipper = SpriteEffects.None;
                            EnemySprite.Velocity.X = RandomBetween(0, 3) * 0.1f;
                        }

                        // Stopping inside the dead zone sets Velocity.X to exactly 0. The trail
                        // emitter tests for that exact value.
                        if (Callanix.Position.X + 50 >= EnemySprite.Position.X && Callanix.Position.X - 50 <= EnemySprite.Position.X)
                        {
                            EnemySprite.Velocity.X = 0;
                        }

                        // AttackRate1 counts down while the blob moves. Once it drops below zero
                        // the blob stops and switches to the squirt sheet.
                        EnemySprite.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        if (EnemySprite.AttackRate1 < 0)
                        {
                            // Restarting at frame 0 is needed because state 3 waits for frame 2 of
                            // the squirt sheet.
                            EnemySprite.CurrentFrame = 0;
                            EnemySprite.SpriteSheet = NewBlobSquirtTexture;

                            NewBlobSquirtSE.Play();

                            // Zeroing velocity here keeps the blob still while it squirts; state 3
                            // never touches velocity.
                            EnemySprite.Velocity = Vector2.Zero;
                            EnemySprite.EnemyState = 3;
                        }
                    }

                    //Squirt Worms
                    if (EnemySprite.EnemyState == 3)
                    {
                        // Worms come out once the animation is on frame 2 or later and Timer has
                        // reached 280 (AnimationSpeed 300 minus 20). The block then leaves state 3
                        // at once, so this spawns only once per squirt.
                        if (EnemySprite.CurrentFrame >= 2 && EnemySprite.Timer >= EnemySprite.AnimationSpeed - 20)
                        {
                            // Four worms start 30 px above the blob at X offsets -5, -10, +4 and
                            // 0.
                            GenerateWorm(new Vector2(EnemySprite.Position.X - 5, EnemySprite.Position.Y - 30));
                            GenerateWorm(new Vector2(EnemySprite.Position.X - 10, EnemySprite.Position.Y - 30));
                            GenerateWorm(new Vector2(EnemySprite.Position.X + 4, EnemySprite.Position.Y - 30));
                            GenerateWorm(new Vector2(EnemySprite.Position.X, EnemySprite.Position.Y - 30));

                            EnemySprite.SpriteSheet = NewBlobIdleTexture;
                            EnemySprite.EnemyState = 2;
                            // Later attacks wait 2500–4500 ms, a longer range than the first
                            // attack's 2000–4000.
                            EnemySprite.AttackRate1 = RandomBetween(2500, 4500);
                        }
                    }

                    //Slide
                    if (EnemySprite.EnemyState > 1 && EnemySprite.EnemyState < 8)
                    {
                        // States 2 to 7 keep the shared ooze loop going. It is one sound instance
                        // for all blobs, so it is only restarted once it has stopped.
                        if (NewBlobOozeSound.State != SoundState.Playing)
                        {
                            NewBlobOozeSound.Play();
                        }

                        // Every 500 ms a trail effect is dropped 30 px below the blob and 50 px
                        // behind its direction of travel; a stopped blob drops it directly below.
                        EnemySprite.ParticleTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        if (EnemySprite.ParticleTimer < 0)
                        {
                            if (EnemySprite.Velocity.X > 0)
                                GenerateParticleEffect(new Vector2(EnemySprite.Position.X - 50, EnemySprite.Position.Y + 30), 8708);

                            if (EnemySprite.Velocity.X < 0)
                                GenerateParticleEffect(new Vector2(EnemySprite.Position.X + 50, EnemySprite.Position.Y + 30), 8708);

                            if (EnemySprite.Velocity.X == 0)
                                GenerateParticleEffect(new Vector2(EnemySprite.Position.X, EnemySprite.Position.Y + 30), 8708);

                            EnemySprite.ParticleTimer = 500;
                        }
                    }

                    //Collision, Health, Death
                    if (EnemySprite.EnemyState < 8)
                    {
                        // Origin.X is 148 when facing right and 152 when flipped, so the drawn
                        // sprite stays aligned when it mirrors.
                        if (EnemySprite.Flipper == SpriteEffects.None)
                        {
                            EnemySprite.Origin.X = 148;
                        }
                        else
                        {
                            EnemySprite.Origin.X = 152;
                        }

                        EnemySprite.Origin.Y = 161;
                        // The hit box is 220 by 70, centred on the blob's X and reaching 35 px
                        // above and below its position. It is rebuilt each frame from the moved
                        // position.
                        EnemySprite.CollisionRect = new Rectangle((int)EnemySprite.Position.X - 110, (int)EnemySprite.Position.Y - 35, 220, 70);

                        // Each bullet list rebuilds the bullet's box with the bullet position as
                        // its top-left corner, at a fixed size per type: 11x7 here, 25x10 for MG
                        // and 12x12 for SMG. A hit costs 1 health and kills the bullet, so a
                        // bullet can only hit once.
                        foreach (GameObject BulletSprite in Bullets)
                        {
                            if (BulletSprite.Alive == true)
                            {
                                BulletSprite.CollisionRect = new Rectangle((int)BulletSprite.Position.X, (int)BulletSprite.Position.Y, 11, 7);
                                if (BulletSprite.CollisionRect.Intersects(EnemySprite.CollisionRect) == true)
                                {
                                    BulletSprite.Alive = false;
                                    SprayBlood(BulletSprite.Position, SpriteEffects.None, Color.YellowGreen);

                                    EnemySprite.Health -= 1;
                                }
                            }
                        }
                        foreach (GameObject MGBulletSprite in MGBullets)
                        {
                            if (MGBulletSprite.Alive == true)
                            {
                                MGBulletSprite.CollisionRect = new Rectangle((int)MGBulletSprite.Position.X, (int)MGBulletSprite.Position.Y, 25, 10);
                                if (MGBulletSprite.CollisionRect.Intersects(EnemySprite.CollisionRect) == true)
                                {
                                    MGBulletSprite.Alive = false;
                                    SprayBlood(MGBulletSprite.Position, SpriteEffects.None, Color.YellowGreen);

                                    EnemySprite.Health -= 1;
                                }
                            }
                        }
                        // BoomSticks use a box set elsewhere and do no damage here. Touching an
                        // enemy only sets their EnemyState to 6.
                        foreach (GameObject BoomSprite in BoomSticks)
                        {
                            if (BoomSprite.Alive == true)
                            {
                                if (BoomSprite.CollisionRect.Intersects(EnemySprite.CollisionRect) == true)
                                {
                                    BoomSprite.EnemyState = 6;
                                }
                            }
                        }
                        foreach (GameObject SMGBulletSprite in SBullets)
                        {
                            if (SMGBulletSprite.Alive == true)
                            {
                                SMGBulletSprite.CollisionRect = new Rectangle((int)SMGBulletSprite.Position.X, (int)SMGBulletSprite.Position.Y, 12, 12);
                                if (SMGBulletSprite.CollisionRect.Intersects(EnemySprite.CollisionRect) == true)
                                {
                                    SMGBulletSprite.Alive = false;
                                    SprayBlood(SMGBulletSprite.Position, SpriteEffects.None, Color.YellowGreen);

                                    EnemySprite.Health -= 1;
                                }
                            }
                        }
                        // Particles are matched by EnemyState. HasHit stops types 70/71 and 50
                        // from hurting anyone after their first contact, and since HasHit lives on
                        // the particle, the first enemy it touches is the only one it hurts.
                        foreach (GameObject ParticleSprite in Particles)
                        {
                            if (ParticleSprite.Alive == true)
                            {
                                if (ParticleSprite.HasHit == false)
                                {
                                    // Types 70/71 use a 60x62 box centred on the particle. A hit
                                    // costs 1 health and sets the enemy on fire.
                                    if (ParticleSprite.EnemyState == 70 || ParticleSprite.EnemyState == 71)
                                    {
                                        ParticleSprite.CollisionRect = new Rectangle((int)ParticleSprite.Position.X - 30, (int)ParticleSprite.Position.Y - 31, 60, 62);
                                        if (ParticleSprite.CollisionRect.Intersects(EnemySprite.CollisionRect) == true)
                                        {
                                            EnemySprite.Health -= 1;
                                            ParticleSprite.HasHit = true;

                                            // Fire timers start only when the enemy is not already
                                            // burning, so a second hit does not extend a fire that
                                            // is running.
                                            if (EnemySprite.OnFire == false)
                                            {
                                                EnemySprite.OnFire = true;
                                                EnemySprite.FireGenerationTimer = 200;
                                                EnemySprite.FireLifeTimer = 7000;
                                            }
                                        }
                                    }
                                    // Type 50 uses a 124x126 box centred on the particle and costs
                                    // 5 health.
                                    if (ParticleSprite.EnemyState == 50)
                                    {
                                        ParticleSprite.CollisionRect = new Rectangle((int)ParticleSprite.Position.X - 62, (int)ParticleSprite.Position.Y - 63, 124, 126);
                                        if (ParticleSprite.CollisionRect.Intersects(EnemySprite.CollisionRect) == true)
                                        {
                                            ParticleSprite.HasHit = true;
                                            EnemySprite.Health -= 5;
                                        }
                                    }
                                }
                                // Types 75/76 are not gated by HasHit and do no damage themselves.
                                // On contact the particle dies and GenerateParticleEffect is
                                // called with 50, the same number the type-50 check above tests
                                // for.
                                if (ParticleSprite.EnemyState == 75 || ParticleSprite.EnemyState == 76)
                                {
                                    ParticleSprite.CollisionRect = new Rectangle((int)ParticleSprite.Position.X - (int)ParticleSprite.Origin.X, (int)ParticleSprite.Position.Y - (int)ParticleSprite.Origin.Y, 30, 16);
                                    if (ParticleSprite.CollisionRect.Intersects(EnemySprite.CollisionRect) == true)
                                    {
                                        ParticleSprite.Alive = false;
                                        GenerateParticleEffect(ParticleSprite.Position, 50);
                                        BoomStickExplodeSE.Play();
                                    }
                                }
                            }
                        }
                        // Zero or negative health starts the death. Because state 8 fails every
                        // earlier check, hits, chasing and the ooze trail stop from here.
                        if (EnemySprite.Health < 1)
                        {
                            EnemySprite.CurrentFrame = 0;
                            EnemySprite.Velocity = Vector2.Zero;
                            EnemySprite.SpriteSheet = NewBlobDieTexture;
                            EnemySprite.EnemyState = 8;
                            // AttackRate1 is reused as the corpse lifetime: the body stays for
                            // 15000 ms before Alive is cleared.
                            EnemySprite.AttackRate1 = 15000;

                            NewBlobDieSE.Play();
                        }
                    }

                    //Death
                    if (EnemySprite.EnemyState == 8)
                    {
                        // This block also runs in the frame of death, so the 15000 ms countdown
                        // starts at once.
                        EnemySprite.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

                        if (EnemySprite.AttackRate1 < 0)
                            EnemySprite.Alive = false;

                        // Holds the die animation at TotalFrames - 2 (frame 2 with the 4 frames
                        // set on landing) before UpdateAnimation runs. The body rests on that
                        // frame instead of playing on.
                        if (EnemySprite.CurrentFrame >= EnemySprite.TotalFrames - 2)
                            EnemySprite.CurrentFrame = EnemySprite.TotalFrames - 2;
                    }

                    // The world scroll is added before the blob's own velocity, so standing blobs
                    // still move with the scene.
                    EnemySprite.Position.X += MainScroll;
                    EnemySprite.Position += EnemySprite.Velocity;

                    EnemySprite.Update(EnemySprite.Position, EnemySprite.Rotation, EnemySprite.Origin, EnemySprite.Scale, EnemySprite.Depth, EnemySprite.Flipper);
                    EnemySprite.UpdateAnimation(gameTime, EnemySprite.SpriteSheet, EnemySprite.TotalFrames, EnemySprite.AnimationSpeed);
                }
            }
        }

        /// <summary>
        /// Runs one update step for the single Plane object. It flies in, drops tub soldiers in
        /// bursts, shows more smoke as it loses health, then goes through a timed crash sequence in
        /// states 10 to 12.
        /// </summary>
        public void PlaneAI(GameTime gameTime)
        {
            if (Plane.Alive == true)
            {
                //Intro
                if (Plane.EnemyState == 1)
                {
                    // Intro: Y rises by 0.5 per frame until it reaches -3, and X by 1 until it
                    // reaches -1. Only the X condition ends the intro, so the switch to state 2
                    // does not wait for Y.
                    if (Plane.Position.Y < -3)
                    {
                        Plane.Position.Y += 0.5f;
                    }

                    if (Plane.Position.X < -1)
                        Plane.Position.X += 1;
                    else
                    {
                        Plane.EnemyState = 2;
                        // First drop comes 500 ms after arriving, with 4 soldiers in the first
                        // burst.
                        Plane.AttackRate1 = 500;
                        Plane.Ammo = 4;
                    }
                }

                //Attack
                if (Plane.EnemyState == 2)
                {
                    Plane.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

                    // Counts soldiers that are alive and not in their blow-up states (10 and up).
                    // Dying soldiers do not count toward the cap of 7.
                    int NumberOfTubSoldiers = 0;
                    foreach (GameObject SoldierSprite in TubSoldiers)
                    {
                        if (SoldierSprite.Alive == true && SoldierSprite.EnemyState < 10)
                        {
                            NumberOfTubSoldiers++;
                        }
                    }

                    // AttackRate1 keeps falling below zero while the cap is reached, so a soldier
                    // drops as soon as the count goes under 7.
                    if (NumberOfTubSoldiers < 7 && Plane.AttackRate1 < 0)
                    {
                        Plane.AttackRate1 = 500;
                        Plane.Ammo--;
                        // Soldiers spawn 572 px right of the plane's position and 120 px below it.
                        GenerateTubSoldier(new Vector2(Plane.Position.X + 572, Plane.Position.Y + 140 - 20));

                        // A burst is 4 drops 500 ms apart, at 500, 1000, 1500 and 2000 ms. Then
                        // the plane waits 15000 ms and refills to 4.
                        if (Plane.Ammo == 0)
                        {
                            Plane.AttackRate1 = 15000;
                            Plane.Ammo = 4;
                        }
                    }
                }

                //Hits
                if (Plane.EnemyState < 10)
                {
                    // The plane's box is 686 by 180 with its top-left at the plane position plus
                    // 50 in Y. It takes hits while in states below 10, with the same weapon rules
                    // as the blobs, and each hit tints it red.
                    Plane.CollisionRect = new Rectangle((int)Plane.Position.X, (int)Plane.Position.Y + 50, 686, 180);
                    foreach (GameObject BulletSprite in Bullets)
                    {
                        if (BulletSprite.Alive == true)
                        {
                            BulletSprite.CollisionRect = new Rectangle((int)BulletSprite.Position.X, (int)BulletSprite.Position.Y, 11, 7);
                            if (BulletSprite.CollisionRect.Intersects(Plane.CollisionRect) == true)
                            {
                                BulletSprite.Alive = false;
                                Plane.Health--;
                                Plane.ColorTint = Color.Red;
                            }
                        }
                    }
                    foreach (GameObject MGBulletSprite in MGBullets)
                    {
                        if (MGBulletSprite.Alive == true)
                        {
                            MGBulletSprite.CollisionRect = new Rectangle((int)MGBulletSprite.Position.X, (int)MGBulletSprite.Position.Y, 25, 10);
                            if (MGBulletSprite.CollisionRect.Intersects(Plane.CollisionRect) == true)
                            {
                                Plane.Health--;
                                MGBulletSprite.Alive = false;
                                Plane.ColorTint = Color.Red;
                            }
                        }
                    }
                    foreach (GameObject BoomSprite in BoomSticks)
                    {
                        if (BoomSprite.Alive == true)
                        {
                            if (BoomSprite.CollisionRect.Intersects(Plane.CollisionRect) == true)
                            {
                                BoomSprite.EnemyState = 6;
                            }
                        }
                    }
                    foreach (GameObject SMGBulletSprite in SBullets)
                    {
                        if (SMGBulletSprite.Alive == true)
                        {
                            SMGBulletSprite.CollisionRect = new Rectangle((int)SMGBulletSprite.Position.X, (int)SMGBulletSprite.Position.Y, 12, 12);
                            if (SMGBulletSprite.CollisionRect.Intersects(Plane.CollisionRect) == true)
                            {
                                Plane.Health--;
                                SMGBulletSprite.Alive = false;
                                Plane.ColorTint = Color.Red;
                            }
                        }
                    }
                    foreach (GameObject ParticleSprite in Particles)
                    {
                        if (ParticleSprite.Alive == true)
                        {
                            if (ParticleSprite.HasHit == false)
                            {
                                if (ParticleSprite.EnemyState == 70 || ParticleSprite.EnemyState == 71)
                                {
                                    ParticleSprite.CollisionRect = new Rectangle((int)ParticleSprite.Position.X - 30, (int)ParticleSprite.Position.Y - 31, 60, 62);
                                    if (ParticleSprite.CollisionRect.Intersects(Plane.CollisionRect) == true)
                                    {
                                        Plane.Health -= 1;
                                        ParticleSprite.HasHit = true;
                                        Plane.ColorTint = Color.Red;
                                        if (Plane.OnFire == false)
                                        {
                                            Plane.OnFire = true;
                                            Plane.FireGenerationTimer = 200;
                                            Plane.FireLifeTimer = 7000;
                                        }
                                    }
                                }
                                if (ParticleSprite.EnemyState == 50)
                                {
                                    ParticleSprite.CollisionRect = new Rectangle((int)ParticleSprite.Position.X - 62, (int)ParticleSprite.Position.Y - 63, 124, 126);
                                    if (ParticleSprite.CollisionRect.Intersects(Plane.CollisionRect) == true)
                                    {
                                        ParticleSprite.HasHit = true;
                                        Plane.Health -= 5;
                                        Plane.ColorTint = Color.Red;
                                    }
                                }
                            }
                            if (ParticleSprite.EnemyState == 75 || ParticleSprite.EnemyState == 76)
                            {
                                ParticleSprite.CollisionRect = new Rectangle((int)ParticleSprite.Position.X - (int)ParticleSprite.Origin.X, (int)ParticleSprite.Position.Y - (int)ParticleSprite.Origin.Y, 30, 16);
                                if (ParticleSprite.CollisionRect.Intersects(Plane.CollisionRect) == true)
                                {
                                    ParticleSprite.Alive = false;
                                    GenerateParticleEffect(ParticleSprite.Position, 50);
                                    BoomStickExplodeSE.Play();
                                }
                            }
                        }
                    }
                    // Effect 438 is emitted at (+124, +132) every 80 ms. The Damage section below
                    // resets this same timer while health is above 30.
                    Plane.ParticleTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                    if (Plane.ParticleTimer < 0)
                    {
                        GenerateParticleEffect(new Vector2(Plane.Position.X + 124, Plane.Position.Y + 132), 438);
                        Plane.ParticleTimer = 80;
                    }
                }

                //Damage
                if (Plane.Health > 30)
                {
                    // While Health is above 30, ParticleTimer is set back to 100 every frame. The
                    // 80 ms emitter above therefore only fires once Health is 30 or less, or when
                    // a single frame lasts over 100 ms.
                    Plane.ParticleTimer = 100;
                }

                // The Health > 0 guard keeps this from replacing the dead sheet that state 10
                // switches to later.
                if (Plane.Health > 0 && Plane.Health < 31)
                {
                    Plane.SpriteSheet = PlaneHurtTexture;
                }
                // These checks look only at Health, not state, so the smoke keeps coming through
                // the crash. Under 31 it adds effect 442 every 120 ms; under 10 it adds two
                // effects 446.
                if (Plane.Health < 31)
                {
                    Plane.ParticleTimer2 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                    if (Plane.ParticleTimer2 < 0)
                    {
                        Plane.ParticleTimer2 = 120;
                        GenerateParticleEffect(new Vector2(Plane.Position.X + 384, Plane.Position.Y + 200), 442);
                    }
                }
                if (Plane.Health < 10)
                {
                    Plane.ParticleTimer3 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                    if (Plane.ParticleTimer3 < 0)
                    {
                        Plane.ParticleTimer3 = 120;
                        GenerateParticleEffect(new Vector2(Plane.Position.X + 490, Plane.Position.Y + 132), 446);
                        GenerateParticleEffect(new Vector2(Plane.Position.X + 130, Plane.Position.Y + 108), 446);
                    }
                }
                // The EnemyState < 10 check makes the death burst fire once. The first frame with
                // Health at 0 or less moves the plane to state 10.
                if (Plane.EnemyState < 10 && Plane.Health < 1)
                {
                    Plane.EnemyState = 10;
                    // AttackRate1 is reused as a 1000 ms delay before the plane starts to fall.
                    Plane.AttackRate1 = 1000;
                    GenerateParticleEffect(new Vector2(Plane.Position.X + 160, Plane.Position.Y + 150), 172);
                    GenerateParticleEffect(new Vector2(Plane.Position.X + 340, Plane.Position.Y + 140), 172);
                    GenerateParticleEffect(new Vector2(Plane.Position.X + 450, Plane.Position.Y + 200), 172);
                    GenerateParticleEffect(new Vector2(Plane.Position.X + 610, Plane.Position.Y + 120), 172);

                    CameraShake = true;

                    PlaneExplodeSE.Play();
                    PlaneIdleSound.Stop();
                    PlaneFailSound.Play();
                }
                // After the delay the plane switches to the dead sheet, gets a second burst of
                // explosions and falls at a constant 4 px per frame in state 11.
                if (Plane.EnemyState == 10)
                {
                    Plane.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                    if (Plane.AttackRate1 < 0)
                    {
                        CameraShake = true;
                        Plane.SpriteSheet = PlaneDeadTexture;
                        Plane.Velocity.Y = 4;
                        Plane.EnemyState = 11;
                        GenerateParticleEffect(new Vector2(Plane.Position.X + 100, Plane.Position.Y + 120), 172);
                        GenerateParticleEffect(new Vector2(Plane.Position.X + 300, Plane.Position.Y + 150), 172);
                        GenerateParticleEffect(new Vector2(Plane.Position.X + 350, Plane.Position.Y + 170), 172);
                        GenerateParticleEffect(new Vector2(Plane.Position.X + 660, Plane.Position.Y + 100), 172);
                    }
                }
                if (Plane.EnemyState == 11)
                {
                    // When Y reaches 395 the plane is thrown upward at -27 with another burst and
                    // shake, then moves to state 12.
                    if (Plane.Position.Y >= 395)
                    {
                        GenerateParticleEffect(new Vector2(Plane.Position.X + 120, Plane.Position.Y + 110), 172);
                        GenerateParticleEffect(new Vector2(Plane.Position.X + 280, Plane.Position.Y + 120), 172);
                        GenerateParticleEffect(new Vector2(Plane.Position.X + 300, Plane.Position.Y + 150), 172);
                        GenerateParticleEffect(new Vector2(Plane.Position.X + 620, Plane.Position.Y + 90), 172);

                        Plane.Velocity.Y = -27;
                        Plane.Rotation += 0.03f;

                        CameraShake = true;

                        PlaneExplodeSE.Play();
                        Plane.EnemyState = 12;
                    }
                }
                if (Plane.EnemyState == 12)
                {
                    // State 12 is the only state that moves the plane with the scroll, at half of
                    // MainScroll. Velocity.Y gains only 0.01 per frame, so the -27 launch keeps
                    // rising for 2700 frames while the plane spins 0.05 per frame.
                    Plane.Position.X += MainScroll * 0.5f;
                    Plane.Rotation += 0.05f;
                    Plane.Velocity.Y += 0.01f;
                }
            }

            // This movement, the kill check and both update calls sit outside the Alive check, so
            // they run on every call.
            Plane.Position += Plane.Velocity;

            //Kill
            if (Plane.Position.X < -1000)
            {
                // The plane is removed only by position: its X must pass -1000.
                Plane.Alive = false;
            }

            Plane.Update(Plane.Position, Plane.Rotation, Plane.Origin, Plane.Scale, Plane.Depth, Plane.Flipper);
            Plane.UpdateAnimation(gameTime, Plane.SpriteSheet, Plane.TotalFrames, Plane.AnimationSpeed);
        }

        /// <summary>
        /// Runs one update step for every soldier in TubSoldiers. They move through start (1), a
        /// sinking walk (2), fire (3), a drifting pause (4) and blow-up (10, 11), with hits checked
        /// in every state below 10.
        /// </summary>
        public void TubSoldierAI(GameTime gameTime)
        {
            foreach (GameObject SoldierSprite in TubSoldiers)
            {
                if (SoldierSprite.Alive == true)
                {
                    //Start
                    if (SoldierSprite.EnemyState == 1)
                    {
                        // Entry roll: a horizontal speed from RandomBetween(2, 5) and a first fire
                        // delay of 2000–4000 ms.
                        SoldierSprite.Velocity.X = RandomBetween(2, 5);
                        SoldierSprite.AttackRate1 = RandomBetween(2000, 4000);
                        SoldierSprite.EnemyState = 2;
                    }

                    //Walk Around
                    if (SoldierSprite.EnemyState == 2)
                    {
                        SoldierSprite.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        // Velocity.Y gains 0.01 per frame during the walk, so the soldier keeps
                        // sinking faster until it fires.
                        SoldierSprite.Velocity.Y += 0.01f;

                        if (SoldierSprite.AttackRate1 < 0)
                        {
                            // Entering fire slows the soldier to a slight drift of (0.2, -0.1).
                            // That Y speed carries into state 4, where the bounds below reverse
                            // it.
                            SoldierSprite.Velocity.X = 0.2f;
                            SoldierSprite.Velocity.Y = -0.1f;

                            SoldierSprite.CurrentFrame = 0;
                            SoldierSprite.SpriteSheet = TubSoldierFireTexture;
                            SoldierSprite.TotalFrames = 5;
                            SoldierSprite.AttackTimer1 = 50;
                            SoldierSprite.EnemyState = 3;
                        }
                    }

                    //Turn Away
                    if (SoldierSprite.EnemyState == 4)
                    {
                        SoldierSprite.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        if (SoldierSprite.AttackRate1 < 0)
                        {
                            if (SoldierSprite.Flipper == SpriteEffects.None)
                            {
                                SoldierSprite.Velocity.X = 0.2f;
                            }
                            else
                            {
                                SoldierSprite.Velocity.X = -0.2f;
                            }

                            SoldierSprite.Velocity.Y = -0.1f;

                            SoldierSprite.CurrentFrame = 0;
                            SoldierSprite.SpriteSheet = TubSoldierFireTexture;
                            SoldierSprite.TotalFrames = 5;
                            SoldierSprite.AttackTimer1 = 50;
                            SoldierSprite.EnemyState = 3;
                        }
                    }

                    //Fire
                    if (SoldierSprite.EnemyState == 3)
                    {
                        SoldierSprite.AnimationSpeed = 200;

                        SoldierSprite.AttackTimer1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        // Shots begin only after frame 1 and then repeat every 50 ms for the rest
                        // of the 5-frame animation. The soldier turns to the player before each
                        // shot.
                        if (SoldierSprite.CurrentFrame > 1 && SoldierSprite.AttackTimer1 < 0)
                        {
                            if (SoldierSprite.Position.X < Callanix.Position.X)
                            {
                                SoldierSprite.Flipper = SpriteEffects.FlipHorizontally;
                            }
                            else
                            {
                                SoldierSprite.Flipper = SpriteEffects.None;
                            }

                            if (SoldierSprite.Flipper == SpriteEffects.None)
                            {
                                // The bullet appears 31 px in front of the soldier on the side it
                                // faces and 11 px below its position.
                                GenerateBadMGBulletTank(new Vector2(SoldierSprite.Position.X - 31, SoldierSprite.Position.Y + 11));
                            }
                            else
                            {
                                GenerateBadMGBulletTank(new Vector2(SoldierSprite.Position.X + 31, SoldierSprite.Position.Y + 11));
                            }

                            SoldierSprite.AttackTimer1 = 50;
                        }

                        // Reaching the last frame (4 of 5) ends the volley. The soldier goes to
                        // the 4-frame idle sheet at animation speed 100 and heads left or right at
                        // a speed from RandomBetween(4, 6).
                        if (SoldierSprite.CurrentFrame == SoldierSprite.TotalFrames - 1)
                        {
                            SoldierSprite.CurrentFrame = 0;
                            SoldierSprite.SpriteSheet = TubSoldierIdleTexture;
                            SoldierSprite.TotalFrames = 4;
                            int D = RandomBetween(0, 1000);

                            // D comes from RandomBetween(0, 1000), and the values up to 500 pick
                            // the positive direction.
                            if (D < 501)
                            {
                                SoldierSprite.Velocity.X = RandomBetween(4, 6);
                            }
                            else
                            {
                                SoldierSprite.Velocity.X = -RandomBetween(4, 6);
                            }
                            SoldierSprite.AttackRate1 = RandomBetween(7000, 12000);
                            SoldierSprite.EnemyState = 4;
                            SoldierSprite.AnimationSpeed = 100;
                        }
                    }

                    //Face The Right Way
                    if (SoldierSprite.Position.X < Callanix.Position.X - 30 && SoldierSprite.Flipper == SpriteEffects.None && SoldierSprite.EnemyState != 3 && SoldierSprite.EnemyState != 1)
                    {
                        SoldierSprite.Flipper = SpriteEffects.FlipHorizontally;
                    }
                    if (SoldierSprite.Position.X > Callanix.Position.X + 30 && SoldierSprite.Flipper == SpriteEffects.FlipHorizontally && SoldierSprite.EnemyState != 3 && SoldierSprite.EnemyState != 1)
                    {
                        SoldierSprite.Flipper = SpriteEffects.None;
                    }

                    //Collsion, Health, and Death
                    if (SoldierSprite.EnemyState < 10)
                    {
                        // Only in the pause state, the soldier bounces inside X 50..1230 and Y
                        // 233..465. Each reversal needs it to be outside and still heading out, so
                        // it cannot flip back and forth at the edge.
                        if (SoldierSprite.EnemyState == 4)
                        {
                            if (SoldierSprite.Position.X < 50 && SoldierSprite.Velocity.X < 0)
                            {
                                SoldierSprite.Velocity.X = -SoldierSprite.Velocity.X;
                            }

                            if (SoldierSprite.Position.X > 1230 && SoldierSprite.Velocity.X > 0)
                            {
                                SoldierSprite.Velocity.X = -SoldierSprite.Velocity.X;
                            }

                            if (SoldierSprite.Position.Y < 233 && SoldierSprite.Velocity.Y < 0)
                            {
                                SoldierSprite.Velocity.Y = -SoldierSprite.Velocity.Y;
                            }

                            if (SoldierSprite.Position.Y > 465 && SoldierSprite.Velocity.Y > 0)
                            {
                                SoldierSprite.Velocity.Y = -SoldierSprite.Velocity.Y;
                            }
                        }

                        // Origin (54, 66) faces left; flipped, Origin.X becomes 66 to keep the
                        // mirrored sprite aligned.
                        SoldierSprite.Origin = new Vector2(54, 66);
                        if (SoldierSprite.Flipper == SpriteEffects.FlipHorizontally)
                        {
                            SoldierSprite.Origin.X = 66;
                        }

                        // The hit box is 40 by 84, starting 10 px left of and 39 px above the
                        // position. Weapons and particles follow the same rules as for blobs and
                        // the plane, with a red tint on each hit.
                        SoldierSprite.CollisionRect = new Rectangle((int)SoldierSprite.Position.X - 10, (int)SoldierSprite.Position.Y - 39, 40, 84); ;
                        foreach (GameObject BulletSprite in Bullets)
                        {
                            if (BulletSprite.Alive == true)
                            {
                                BulletSprite.CollisionRect = new Rectangle((int)BulletSprite.Position.X, (int)BulletSprite.Position.Y, 11, 7);
                                if (BulletSprite.CollisionRect.Intersects(SoldierSprite.CollisionRect) == true)
                                {
                                    BulletSprite.Alive = false;
                                    SoldierSprite.Health -= 1;
                                    SoldierSprite.ColorTint = Color.Red;
                                }
                            }
                        }
                        foreach (GameObject MGBulletSprite in MGBullets)
                        {
                            if (MGBulletSprite.Alive == true)
                            {
                                MGBulletSprite.CollisionRect = new Rectangle((int)MGBulletSprite.Position.X, (int)MGBulletSprite.Position.Y, 25, 10);
                                if (MGBulletSprite.CollisionRect.Intersects(SoldierSprite.CollisionRect) == true)
                                {
                                    SoldierSprite.Health -= 1;
                                    MGBulletSprite.Alive = false;
                                    SoldierSprite.ColorTint = Color.Red;
                                }
                            }
                        }
                        foreach (GameObject BoomSprite in BoomSticks)
                        {
                            if (BoomSprite.Alive == true)
                            {
                                if (BoomSprite.CollisionRect.Intersects(SoldierSprite.CollisionRect) == true)
                                {
                                    BoomSprite.EnemyState = 6;
                                }
                            }
                        }
                        foreach (GameObject SMGBulletSprite in SBullets)
                        {
                            if (SMGBulletSprite.Alive == true)
                            {
                                SMGBulletSprite.CollisionRect = new Rectangle((int)SMGBulletSprite.Position.X, (int)SMGBulletSprite.Position.Y, 12, 12);
                                if (SMGBulletSprite.CollisionRect.Intersects(SoldierSprite.CollisionRect) == true)
                                {
                                    SoldierSprite.Health -= 1;
                                    SMGBulletSprite.Alive = false;
                                    SoldierSprite.ColorTint = Color.Red;
                                }
                            }
                        }
                        foreach (GameObject ParticleSprite in Particles)
                        {
                            if (ParticleSprite.Alive == true)
                            {
                                if (ParticleSprite.HasHit == false)
                                {
                                    if (ParticleSprite.EnemyState == 70 || ParticleSprite.EnemyState == 71)
                                    {
                                        ParticleSprite.CollisionRect = new Rectangle((int)ParticleSprite.Position.X - 30, (int)ParticleSprite.Position.Y - 31, 60, 62);
                                        if (ParticleSprite.CollisionRect.Intersects(SoldierSprite.CollisionRect) == true)
                                        {
                                            SoldierSprite.Health -= 1;
                                            ParticleSprite.HasHit = true;
                                            SoldierSprite.ColorTint = Color.Red;
                                            if (SoldierSprite.OnFire == false)
                                            {
                                                SoldierSprite.OnFire = true;
                                                SoldierSprite.FireGenerationTimer = 200;
                                                SoldierSprite.FireLifeTimer = 7000;
                                            }
                                        }
                                    }
                                    if (ParticleSprite.EnemyState == 50)
                                    {
                                        ParticleSprite.CollisionRect = new Rectangle((int)ParticleSprite.Position.X - 62, (int)ParticleSprite.Position.Y - 63, 124, 126);
                                        if (ParticleSprite.CollisionRect.Intersects(SoldierSprite.CollisionRect) == true)
                                        {
                                            ParticleSprite.HasHit = true;
                                            SoldierSprite.Health -= 5;
                                            SoldierSprite.ColorTint = Color.Red;
                                        }
                                    }
                                }
                                if (ParticleSprite.EnemyState == 75 || ParticleSprite.EnemyState == 76)
                                {
                                    ParticleSprite.CollisionRect = new Rectangle((int)ParticleSprite.Position.X - (int)ParticleSprite.Origin.X, (int)ParticleSprite.Position.Y - (int)ParticleSprite.Origin.Y, 30, 16);
                                    if (ParticleSprite.CollisionRect.Intersects(SoldierSprite.CollisionRect) == true)
                                    {
                                        ParticleSprite.Alive = false;
                                        GenerateParticleEffect(ParticleSprite.Position, 50);
                                        BoomStickExplodeSE.Play();
                                    }
                                }
                            }
                        }
                        // Health at 0 or less starts the blow-up on a 5-frame die sheet from frame
                        // 0. Smoke still runs in this same frame because it follows in the same
                        // block.
                        if (SoldierSprite.Health < 1)
                        {
                            SoldierSprite.EnemyState = 10;
                            SoldierSprite.SpriteSheet = TubSoldierDieTexture;
                            SoldierSprite.CurrentFrame = 0;
                            SoldierSprite.TotalFrames = 5;
                        }

                        //Smoke Effect
                        SoldierSprite.ParticleTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        if (SoldierSprite.ParticleTimer < 0)
                        {
                            SoldierSprite.ParticleTimer = 70;
                            if (SoldierSprite.Flipper == SpriteEffects.None)
                            {
                                GenerateParticleEffect(new Vector2(SoldierSprite.Position.X - SoldierSprite.Origin.X + 40, SoldierSprite.Position.Y - SoldierSprite.Origin.Y + 146), 447);
                                GenerateParticleEffect(new Vector2(SoldierSprite.Position.X - SoldierSprite.Origin.X + 73, SoldierSprite.Position.Y - SoldierSprite.Origin.Y + 148), 447);
                                GenerateParticleEffect(new Vector2(SoldierSprite.Position.X - SoldierSprite.Origin.X + 104, SoldierSprite.Position.Y - SoldierSprite.Origin.Y + 134), 447);
                            }
                            if (SoldierSprite.Flipper == SpriteEffects.FlipHorizontally)
                            {
                                GenerateParticleEffect(new Vector2(SoldierSprite.Position.X - SoldierSprite.Origin.X + 18, SoldierSprite.Position.Y - SoldierSprite.Origin.Y + 134), 447);
                                GenerateParticleEffect(new Vector2(SoldierSprite.Position.X - SoldierSprite.Origin.X + 48, SoldierSprite.Position.Y - SoldierSprite.Origin.Y + 148), 447);
                                GenerateParticleEffect(new Vector2(SoldierSprite.Position.X - SoldierSprite.Origin.X + 82, SoldierSprite.Position.Y - SoldierSprite.Origin.Y + 146), 447);
                            }
                        }
                    }

                    //Blow up
                    if (SoldierSprite.EnemyState == 10)
                    {
                        // State 10 waits for die frame 2 to make the explosion, then state 11
                        // waits for frame 3 or later before debris effect 266 and removal. Because
                        // frame 2 is not 3 or more, the two steps cannot happen in the same frame.
                        if (SoldierSprite.CurrentFrame == 2)
                        {
                            GenerateParticleEffect(SoldierSprite.Position, 172);
                            BoomStickExplodeSE.Play();
                            SoldierSprite.EnemyState = 11;
                        }
                    }
                    if (SoldierSprite.EnemyState == 11)
                    {
                        if (SoldierSprite.CurrentFrame >= 3)
                        {
                            SoldierSprite.Alive = false;
                            GenerateDebrisParticleEffect(SoldierSprite.Position, 266);
                        }
                    }

                    // Soldiers move with the scroll unless GameStatus is 4 or Truck.Ammo is 3 or
                    // more. In those cases only their own velocity moves them.
                    if (GameStatus != 4 && Truck.Ammo < 3)
                    {
                        SoldierSprite.Position.X += MainScroll;
                    }

                    SoldierSprite.Position += SoldierSprite.Velocity;

                    SoldierSprite.Update(SoldierSprite.Position, SoldierSprite.Rotation, SoldierSprite.Origin, SoldierSprite.Scale, SoldierSprite.Depth, SoldierSprite.Flipper);
                    SoldierSprite.UpdateAnimation(gameTime, SoldierSprite.SpriteSheet, SoldierSprite.TotalFrames, SoldierSprite.AnimationSpeed);
                }
            }
        }
    }
}
