/*
 * Runs the per-frame AI for the motorbike enemies and for the brain boss: movement states, attack
 * timing, hits from the player's projectiles, death and cleanup. Each object's EnemyState field
 * acts as a state number, and timers such as AttackRate1 and ParticleTimer count down by the
 * frame's elapsed milliseconds. Both methods read and write shared game fields: the Callanix
 * position and state, the projectile and particle lists, MainScroll, ScrollLock, CameraShake and
 * several sounds. In each method, state changes and velocity updates come first, and the objects
 * are then moved, handed to Update and animated, so a change takes effect in the same frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;

namespace Callanix
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Game
    {
        /// <summary>
        /// Moves each live biker through numbered states: 1 rides off to the left, 2 repositions
        /// behind Callanix, 3 waits to attack, 4 and 5 play the firing animation, and 8 plays the
        /// death animation and then explodes. The checks are separate ifs rather than else-ifs, so
        /// a biker that enters a new state runs that state's block in the same frame. For example,
        /// moving from 2 to 3 also takes the first countdown step of 3.
        /// </summary>
        public void BikerAI(GameTime gameTime)
        {
            foreach (GameObject B in Bikers)
            {
                if (B.Alive == true)
                {
                    if (B.EnemyState == 1)
                    {
                        // Velocity builds up here rather than being set, so after 20 frames in
                        // this state the biker is moving left at 1 pixel per frame and still
                        // speeding up.
                        if (B.Position.X > -600)
                            B.Velocity.X += -0.05f;
                        else
                        {
                            // Clears any red hit tint and the entry scale before the biker starts
                            // its normal cycle.
                            B.ColorTint = Color.White;
                            B.EnemyState = 2;
                            B.Scale = new Vector2(1, 1);
                        }
                    }

                    if (B.EnemyState == 2)
                    {
                        // A biker more than 400 pixels left of Callanix gets a random rightward
                        // speed each frame. Once it is within that band it nearly stops, or backs
                        // off at 3 pixels per frame if it has come within 75 pixels.
                        if (B.Position.X < Callanix.Position.X - 400)
                            B.Velocity.X = RandomBetween(1, 3);
                        else
                        {
                            B.Velocity.X = -0.1f;
                            if (B.Position.X > Callanix.Position.X - 75)
                                B.Velocity.X = -3;
                            // Sets the wait, in milliseconds, before the next attempt to fire,
                            // drawn from 1000 to 4000. State 3 counts this down.
                            B.AttackRate1 = RandomBetween(1000, 4000);
                            B.EnemyState = 3;
                        }
                    }

                    if (B.EnemyState == 3)
                    {
                        B.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        // A biker pushed near the left edge returns to state 2, which drives it
                        // back toward Callanix.
                        if (B.Position.X < 10)
                            B.EnemyState = 2;
                        if (B.AttackRate1 < 0)
                        {
                            // The biker fires only when it is on screen and at least 20 pixels
                            // left of Callanix. Otherwise it backs off and repositions, and it
                            // gets a new wait when it next reaches state 3.
                            if (B.Position.X > 9 && B.Position.X < Callanix.Position.X - 20)
                            {
                                B.EnemyState = 4;
                                // Restarting the frame counter on the firing sheet makes the frame
                                // checks in states 4 and 5 count from the start of the animation.
                                B.CurrentFrame = 0;
                                B.SpriteSheet = BikerFireTexture;
                            }
                            else
                            {
                                B.Velocity.X = -3;
                                B.EnemyState = 2;
                            }
                        }
                    }

                    // Spawns a single bullet once the firing animation reaches frame 2. The move
                    // to state 5 keeps later frames from spawning more.
                    if (B.EnemyState == 4 && B.CurrentFrame >= 2)
                    {
                        GenerateBadMGBulletTank(new Vector2(B.Position.X - B.Origin.X + 170, B.Position.Y - B.Origin.Y + 68));
                        B.EnemyState = 5;
                    }

                    // When the firing animation reaches its last frame, the idle sheet is restored
                    // and the biker backs off before repositioning.
                    if (B.EnemyState == 5 && B.CurrentFrame >= B.TotalFrames - 1)
                    {
                        B.SpriteSheet = BikerIdleTexture;
                        B.Velocity.X = -3;
                        B.EnemyState = 2;                        
                    }

                    if (B.EnemyState > 1)
                    {
                        // Emits a trail effect every 30 milliseconds, behind and below the biker's
                        // position, in every state after the entry ride.
                        B.ParticleTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

                        if (B.ParticleTimer < 0)
                        {
                            B.ParticleTimer = 30;
                            GenerateParticleEffect(new Vector2(B.Position.X - 74, B.Position.Y + 25), 431);
                        }
                    }

                    // Only states 2 to 7 can be hit. A dying biker in state 8 ignores all
                    // projectiles.
                    if (B.EnemyState > 1 && B.EnemyState < 8)
                    {
                        // The hit box is 48 by 104 and centred on Position. For example, a biker
                        // at (300, 500) gets the rectangle (276, 448, 48, 104).
                        B.CollisionRect = new Rectangle((int)B.Position.X - 24, (int)B.Position.Y - 52, 48, 104);
                        foreach (GameObject PB in Bullets)
                        {
                            if (PB.Alive == true)
                            {
                                // The bullet box starts at the bullet's Position as its top-left
                                // corner, unlike the centred biker box. Each overlapping bullet is
                                // consumed and removes one health.
                                PB.CollisionRect = new Rectangle((int)PB.Position.X, (int)PB.Position.Y, 11, 7);
                                if (PB.CollisionRect.Intersects(B.CollisionRect))
                                {
                                    PB.Alive = false;
                                    B.Health--;
                                    B.ColorTint = Color.Red;
                                    SprayBlood(new Vector2(B.CollisionRect.Center.X, B.CollisionRect.Center.Y), B.Flipper, Color.White);
                                }
                            }
                        }

                        foreach (GameObject PB in MGBullets)
                        {
                            if (PB.Alive == true)
                            {
                                PB.CollisionRect = new Rectangle((int)PB.Position.X, (int)PB.Position.Y, 25, 10);
                                if (PB.CollisionRect.Intersects(B.CollisionRect))
                                {
                                    B.Health--;
                                    PB.Alive = false;
                                    B.ColorTint = Color.Red;
                                    SprayBlood(new Vector2(B.CollisionRect.Center.X, B.CollisionRect.Center.Y), B.Flipper, Color.White);
                                }
                            }
                        }

                        // Boom sticks are not rebuilt here, so the CollisionRect they already hold
                        // is used. An overlap changes only the stick's EnemyState to 6 and does no
                        // damage to the biker in this method.
                        foreach (GameObject PB in BoomSticks)
                        {
                            if (PB.Alive == true)
                            {
                                if (PB.CollisionRect.Intersects(B.CollisionRect))
                                {
                                    PB.EnemyState = 6;
                                }

                            }
                        }

                        foreach (GameObject PB in SBullets)
                        {
                            if (PB.Alive == true)
                            {
                                PB.CollisionRect = new Rectangle((int)PB.Position.X, (int)PB.Position.Y, 12, 12);
                                if (PB.CollisionRect.Intersects(B.CollisionRect))
                                {
                                    B.Health--;
                                    PB.Alive = false;
                                    B.ColorTint = Color.Red;
                                    SprayBlood(new Vector2(B.CollisionRect.Center.X, B.CollisionRect.Center.Y), B.Flipper, Color.White);
                                }
                            }
                        }

                        foreach (GameObject PB in Particles)
                        {
                            if (PB.Alive == true)
                            {
                                // HasHit limits each of these particles to one hit on one target,
                                // because it is set on the first overlap and checked before any
                                // later test.
                                if (PB.HasHit == false)
                                {
                                    // Particles in state 70 or 71 use a 60 by 62 box centred on
                                    // their position, remove one health and set the target on
                                    // fire.
                                    if (PB.EnemyState == 70 || PB.EnemyState == 71)
                                    {
                                        PB.CollisionRect = new Rectangle((int)PB.Position.X - 30, (int)PB.Position.Y - 31, 60, 62);
                                        if (PB.CollisionRect.Intersects(B.CollisionRect))
                                        {
                                            B.Health--;
                                            PB.HasHit = true;
                                            B.ColorTint = Color.Red;
                                            // The burn timers start only when the biker is not
                                            // already burning, so further hits do not extend a
                                            // burn in progress.
                                            if (B.OnFire == false)
                                            {
                                                B.OnFire = true;
                                                B.FireGenerationTimer = 200;
                                                B.FireLifeTimer = 7000;
                                            }

                                        }
                                    }

                                    // State 50 particles use a larger 124 by 126 centred box and
                                    // remove five health, with no blood spray.
                                    if (PB.EnemyState == 50)
                                    {
                                        PB.CollisionRect = new Rectangle((int)PB.Position.X - 62, (int)PB.Position.Y - 63, 124, 126);
                                        if (PB.CollisionRect.Intersects(B.CollisionRect))
                                        {
                                            PB.HasHit = true;
                                            B.Health -= 5;
                                            B.ColorTint = Color.Red;
                                        }

                                    }

                                }

                                // Particles in state 75 or 76 are tested without the HasHit guard.
                                // Their box is placed from their Origin, and a hit destroys the
                                // particle and spawns a state 50 effect at its position.
                                if (PB.EnemyState == 75 || PB.EnemyState == 76)
                                {
                                    PB.CollisionRect = new Rectangle((int)PB.Position.X - (int)PB.Origin.X, (int)PB.Position.Y - (int)PB.Origin.Y, 30, 16);
                                    if (PB.CollisionRect.Intersects(B.CollisionRect))
                                    {
                                        PB.Alive = false;
                                        GenerateParticleEffect(new Vector2(PB.Position.X, PB.Position.Y), 50);
                                        BoomStickExplodeSE.Play();
                                    }
                                }

                            }
                        }

                        // Health at zero or below starts the death sequence. State 8 falls outside
                        // the hit range, so this runs only once per biker.
                        if (B.Health < 1)
                        {
                            BikerDieSE.Play();
                            B.AnimationSpeed = 150;
                            B.EnemyState = 8;
                            B.CurrentFrame = 0;

                            // Picks one of three death sheets from the roll. For example, 40 gives
                            // the first, 100 the second and 150 the third.
                            int r = RandomBetween(1, 200);
                            if (r < 66)
                                B.SpriteSheet = BikerDie1Texture;
                            if (r > 65 && r < 131)
                                B.SpriteSheet = BikerDie2Texture;
                            if (r > 130)
                                B.SpriteSheet = BikerDie3Texture;
                        }
                    }

                    // At the end of the death animation the biker explodes. The effects are placed
                    // around the CollisionRect centre, which is still the last box built in state
                    // 7 or below.
                    if (B.EnemyState == 8 && B.CurrentFrame >= B.TotalFrames - 1)
                    {
                        BarrelExplosionSE.Play();
                        CameraShake = true;
                        GenerateParticleEffect(new Vector2(B.CollisionRect.Center.X, B.CollisionRect.Center.Y), 4);
                        GenerateParticleEffect(new Vector2(B.CollisionRect.Center.X - 50, B.CollisionRect.Center.Y - 25), 4);
                        GenerateParticleEffect(new Vector2(B.CollisionRect.Center.X + 30, B.CollisionRect.Center.Y - 10), 4);
                        GenerateParticleEffect(new Vector2(B.CollisionRect.Center.X - 10, B.CollisionRect.Center.Y - 55), 4);
                        GenerateParticleEffect(new Vector2(B.CollisionRect.Center.X + 6, B.CollisionRect.Center.Y - 40), 4);
                        GenerateParticleEffect(new Vector2(B.CollisionRect.Center.X - 90, B.CollisionRect.Center.Y), 4);
                        GenerateParticleEffect(new Vector2(B.CollisionRect.Center.X + 80, B.CollisionRect.Center.Y + 10), 4);
                        GenerateParticleEffect(new Vector2(B.CollisionRect.Center.X - 50, B.CollisionRect.Center.Y + 55), 4);
                        GenerateParticleEffect(new Vector2(B.CollisionRect.Center.X + 76, B.CollisionRect.Center.Y - 40), 4);
                        GenerateBoomLighting(new Vector2(B.CollisionRect.Center.X - 35, B.CollisionRect.Center.Y + 30));

                        GenerateDebrisParticleEffect(B.Position, 266);
                        GenerateDebrisParticleEffect(B.Position, 433);
                        // Marking the biker dead stops all further updates for it in this method.
                        B.Alive = false;
                    }

                    // Velocity is applied after all the state logic, so speeds set above move the
                    // biker in this same frame.
                    B.Position += B.Velocity;
                    B.Update(B.Position, B.Rotation, B.Origin, B.Scale, B.Depth, B.Flipper);
                    B.UpdateAnimation(gameTime, B.SpriteSheet, B.TotalFrames, B.AnimationSpeed);
                }
            }

            // The flag decides whether the idle engine loop plays. It ends up true only when the
            // list holds at least one biker and none of them is alive below state 8.
            bool AllCleared = false;

            // First pass: a dead biker or one in its death states sets the flag.
            foreach (GameObject B in Bikers)
            {
                if (B.Alive)
                {
                    if (B.EnemyState > 7)
                        AllCleared = true;
                }
                else
                    AllCleared = true;
            }

            // Second pass: any biker still alive and active clears the flag again, whatever the
            // first pass found. With an empty list the flag stays false.
            foreach (GameObject B in Bikers)
            {
                if (B.Alive && B.EnemyState < 8)
                    AllCleared = false;
            }

            // The loop keeps playing at volume 0.7 while any biker is active, and stops once they
            // are all gone or dying.
            if (!AllCleared)
            {
                BikerIdleSound.Volume = 0.7f;
                BikerIdleSound.Play();
            }
            else
                BikerIdleSound.Stop();

        }

        /// <summary>
        /// Runs the brain boss and the objects it spawns. States 1 to 5 cover its entry, its
        /// back-and-forth patrol and the drop attack, and state 10 onward covers its fall and the
        /// ending. After the state logic come the brain chunks' bounce and contact checks, the
        /// brain holes that follow the brain, and the projectile hits on the brain. All of these
        /// objects are then shifted by MainScroll and moved.
        /// </summary>
        public void BrainAI(GameTime gameTime)
        {
            if (Brain.Alive)
            {
                // Reinforcements and the vertical bob run only after the entry state and while
                // health is above zero.
                if (Brain.EnemyState > 1 && Brain.Health > 0)
                {
                    Brain.ParticleTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                    if (Brain.ParticleTimer < 0)
                    {
                        // Each roll is followed by a 30 second wait. The roll sends two soldiers
                        // from opposite sides when below 33, a cloud spawn plus a zombie 500
                        // pixels left of Callanix from 33 to 65, and a tank from the left when
                        // above 65.
                        Brain.ParticleTimer = 30000;
                        int R = RandomBetween(1, 100);

                        if (R < 33)
                        {
                            GenerateSoldier2(new Vector2(1300, 587), 0);
                            GenerateSoldier2(new Vector2(-100, 587), 1);
                        }

                        if (R > 32 && R < 66)
                        {
                            GenerateCloudGal(new Vector2(700, 0));
                            GenerateZombie(new Vector2(Callanix.Position.X - 500, 534));
                        }

                        if (R > 65)
                        {
                            GenerateSoldierTank(new Vector2(-100, 490));
                        }
                    }

                    // The vertical speed is reversed only when the brain crosses the 95 to 105
                    // band while moving outward, so it bobs inside that band without jittering at
                    // the edges.
                    if (Brain.Position.Y > 105 && Brain.Velocity.Y > 0)
                        Brain.Velocity.Y = -1;

                    if (Brain.Position.Y < 95 && Brain.Velocity.Y < 0)
                        Brain.Velocity.Y = 1;
                }

                if (Brain.EnemyState == 1)
                {
                    // The brain slides left at 1 pixel per frame until it reaches X 500. Then the
                    // scroll is locked and the patrol begins from a standstill.
                    if (Brain.Position.X > 500)
                        Brain.Velocity.X = -1;
                    else
                    {
                        ScrollLock = true;
                        Brain.EnemyState = 2;
                        Brain.Velocity = Vector2.Zero;
                    }


                    // Control is handed back once the brain passes X 600, about 100 pixels before
                    // it stops.
                    if (Brain.Position.X < 600 && ControlLocked)
                    {
                        UnlockControl();
                    }
                }

                // State 2 accelerates right by 0.1 per frame up to about 2 pixels per frame, and
                // switches to state 3 at X 1094.
                if (Brain.EnemyState == 2)
                {
                    if (Brain.Position.X < 1094)
                    {
                        if (Brain.Velocity.X < 2)
                            Brain.Velocity.X += 0.1f;
                    }
                    else
                    {
                        Brain.Velocity.X = 0;
                        Brain.EnemyState = 3;
                    }
                }

                // State 3 mirrors state 2: it accelerates left to about -2 and switches back to
                // state 2 at X 0. The two states form a continuous patrol.
                if (Brain.EnemyState == 3)
                {
                    if (Brain.Position.X > 0)
                    {
                        if (Brain.Velocity.X > -2)
                            Brain.Velocity.X -= 0.1f;
                    }
                    else
                    {
                        Brain.Velocity.X = 0;
                        Brain.EnemyState = 2;
                    }
                }

                // The attack countdown runs only while patrolling. AttackTimer1 also counts down
                // here.
                if (Brain.EnemyState < 4 && Brain.EnemyState > 1)
                {
                    Brain.AttackTimer1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                    Brain.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                    if (Brain.AttackRate1 < 0)
                    {
                        // Ammo stores the patrol state, 2 or 3, so the brain can resume in the
                        // same direction after the attack.
                        Brain.Ammo = Brain.EnemyState;
                        Brain.EnemyState = 4;
                        // The attack takes about 2000 milliseconds, which state 5 counts down
                        // before the chunk drops.
                        Brain.AttackRate1 = RandomBetween(2000, 2001);
                        Brain.SpriteSheet = BrainEyeMoveTexture;
                        Brain.CurrentFrame = 0;
                        Brain.TotalFrames = 6;
                        // The brain hole spawns at the brain's position and stays attached to it
                        // until the attack ends.
                        GenerateBrainHole(Brain.Position);
                        Brain.Velocity = Vector2.Zero;
                    }
                }

                // The six-frame eye sheet is cut at frame 4, its second-to-last, before switching
                // to the two-frame dumping sheet.
                if (Brain.EnemyState == 4 && Brain.CurrentFrame >= Brain.TotalFrames - 2)
                {
                    Brain.CurrentFrame = 0;
                    Brain.SpriteSheet = BrainDumpingTexture;
                    Brain.TotalFrames = 2;
                    Brain.EnemyState = 5;
                }


                if (Brain.EnemyState == 5)
                {
                    // The countdown set when the attack began is only consumed in this state. It
                    // does not run during state 4.
                    Brain.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                    if (Brain.AttackRate1 < 0)
                    {
                        // The chunk spawns at a fixed offset from Position, which is the brain's
                        // top-left corner.
                        GenerateBrainChunk(new Vector2(Brain.Position.X + 152, Brain.Position.Y + 291));

                        // Every live brain hole is closed once the chunk drops.
                        foreach (GameObject BH in BrainHoles)
                        {
                            if (BH.Alive == true)
                            {
                                BH.Alive = false;
                            }
                        }

                        Brain.SpriteSheet = BrainEyeMoveTexture;
                        Brain.TotalFrames = 2;
                        Brain.CurrentFrame = 0;

                        // Sets the patrol time before the next attack, from 1700 to 2800
                        // milliseconds.
                        Brain.AttackRate1 = RandomBetween(1700, 2800);

                        Brain.EnemyState = Brain.Ammo;
                    }
                }

                if (Brain.EnemyState == 10)
                {

                    // The death animation is held at its second-to-last frame rather than running
                    // to the end.
                    if (Brain.CurrentFrame >= Brain.TotalFrames - 2)
                        Brain.CurrentFrame = Brain.TotalFrames - 2;

                    // The brain falls with a gravity of 0.2 per frame until it reaches Y 273. It
                    // is then clamped there, so an overshoot on the last step does not sink it
                    // below.
                    if (Brain.Position.Y < 273)
                    {
                        Brain.Velocity.Y += 0.2f;
                    }
                    else
                    {
                        Brain.Position.Y = 273;
                        Brain.Velocity = Vector2.Zero;
                        // Landing replaces the level music with a fanfare that plays once, along
                        // with a sound and a camera shake.
                        MediaPlayer.Stop();
                        JimToughSE.Play();

                        MediaPlayer.Play(FanfareSong);
                        MediaPlayer.IsRepeating = false;

                        // Starts a 5000 millisecond pause, which state 11 counts down.
                        Brain.AttackRate1 = 5000;
                        Brain.EnemyState = 11;
                        CameraShake = true;
                    }

                }

                // The animation hold continues in every state after the landing.
                if (Brain.EnemyState > 10)
                {
                    if (Brain.CurrentFrame >= Brain.TotalFrames - 2)
                        Brain.CurrentFrame = Brain.TotalFrames - 2;
                }

                if (Brain.EnemyState == 11)
                {
                    Brain.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                    if (Brain.AttackRate1 < 0)
                    {
                        // Sets AttackRate1 to 5000 and AttackTimer1 to 7000 on entering state 12.
                        // In state 12 only AttackTimer1 keeps counting down in this method.
                        Brain.AttackRate1 = 5000;
                        Brain.AttackTimer1 = 7000;
                        Brain.EnemyState = 12;
                    }
                }

                if (Brain.EnemyState == 12)
                {
                    Brain.AttackTimer1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                }
            }

            foreach (GameObject BC in BrainChunks)
            {
                if (BC.Alive)
                {
                    // The Origin is set again every frame, and the 88 by 84 hit box is centred on
                    // the chunk's position.
                    BC.Origin = new Vector2(56, 50);

                    BC.CollisionRect = new Rectangle((int)BC.Position.X - 44, (int)BC.Position.Y - 42, 88, 84);
                    if (BC.CollisionRect.Intersects(Callanix.CollisionRect))
                    {
                        // Touching a chunk sets Callanix to state 6, but only while the brain
                        // still has health above zero. Chunks that are still bouncing after the
                        // boss dies do no harm.
                        if (Brain.Health > 0)
                            Callanix.EnemyState = 6;
                    }

                    // Chunks are dropped once they leave the horizontal range from -200 to 1400.
                    if (BC.Position.X < -200 || BC.Position.X > 1400)
                        BC.Alive = false;

                    // Falls with a gravity of 0.25 per frame. At Y 615 or below the speed is reset
                    // to -16, so each bounce climbs about 64 frames and roughly 520 pixels,
                    // whatever its height before.
                    if (BC.Position.Y < 615)
                    {
                        BC.Velocity.Y += 0.25f;
                    } 
                    else
                    {
                        BC.Velocity.Y = -16;
                    }

                }
            }

            foreach (GameObject BH in BrainHoles)
            {
                if (BH.Alive == true)
                {
                    // Each hole is pinned to the brain's position from before this frame's move,
                    // and is then shifted by MainScroll and its own velocity in the final loop.
                    BH.Position = Brain.Position;

                    // Holes are removed as soon as the brain shows its death sheet.
                    if (Brain.SpriteSheet == BrainDieTexture)
                        BH.Alive = false;

                    if (BH.CurrentFrame >= BH.TotalFrames - 2)
                        BH.CurrentFrame = BH.TotalFrames - 2;
                }
            }

            if (Brain.Alive)
            {
                // Hits count only before the death fall. The hit box is 98 by 90 and offset from
                // the top-left Position, with the same rules per projectile as for the bikers.
                if (Brain.EnemyState < 10)
                {
                    Brain.CollisionRect = new Rectangle((int)Brain.Position.X + 125, (int)Brain.Position.Y + 137, 98, 90);

                    foreach (GameObject PB in Bullets)
                    {
                        if (PB.Alive == true)
                        {
                            PB.CollisionRect = new Rectangle((int)PB.Position.X, (int)PB.Position.Y, 11, 7);
                            if (PB.CollisionRect.Intersects(Brain.CollisionRect))
                            {
                                PB.Alive = false;
                                Brain.Health--;
                                Brain.ColorTint = Color.Red;
                                SprayBlood(new Vector2(Brain.CollisionRect.Center.X, Brain.CollisionRect.Center.Y), Brain.Flipper, Color.White);
                            }
                        }
                    }

                    foreach (GameObject PB in MGBullets)
                    {
                        if (PB.Alive == true)
                        {
                            PB.CollisionRect = new Rectangle((int)PB.Position.X, (int)PB.Position.Y, 25, 10);
                            if (PB.CollisionRect.Intersects(Brain.CollisionRect))
                            {
                                Brain.Health--;
                                PB.Alive = false;
                                Brain.ColorTint = Color.Red;
                                SprayBlood(new Vector2(Brain.CollisionRect.Center.X, Brain.CollisionRect.Center.Y), Brain.Flipper, Color.White);
                            }
                        }
                    }

                    // As with the bikers, boom sticks use their existing CollisionRect and are
                    // only switched to state 6.
                    foreach (GameObject PB in BoomSticks)
                    {
                        if (PB.Alive == true)
                        {
                            if (PB.CollisionRect.Intersects(Brain.CollisionRect))
                            {
                                PB.EnemyState = 6;
                            }

                        }
                    }

                    foreach (GameObject PB in SBullets)
                    {
                        if (PB.Alive == true)
                        {
                            PB.CollisionRect = new Rectangle((int)PB.Position.X, (int)PB.Position.Y, 12, 12);
                            if (PB.CollisionRect.Intersects(Brain.CollisionRect))
                            {
                                Brain.Health--;
                                PB.Alive = false;
                                Brain.ColorTint = Color.Red;
                                SprayBlood(new Vector2(Brain.CollisionRect.Center.X, Brain.CollisionRect.Center.Y), Brain.Flipper, Color.White);
                            }
                        }
                    }

                    // These particle rules match the biker ones: one hit for each particle in
                    // state 70, 71 or 50, and detonation for state 75 or 76.
                    foreach (GameObject PB in Particles)
                    {
                        if (PB.Alive == true)
                        {
                            if (PB.HasHit == false)
                            {
                                if (PB.EnemyState == 70 || PB.EnemyState == 71)
                                {
                                    PB.CollisionRect = new Rectangle((int)PB.Position.X - 30, (int)PB.Position.Y - 31, 60, 62);
                                    if (PB.CollisionRect.Intersects(Brain.CollisionRect))
                                    {
                                        Brain.Health--;
                                        PB.HasHit = true;
                                        Brain.ColorTint = Color.Red;
                                        if (Brain.OnFire == false)
                                        {
                                            Brain.OnFire = true;
                                            Brain.FireGenerationTimer = 200;
                                            Brain.FireLifeTimer = 7000;
                                        }

                                    }
                                }

                                if (PB.EnemyState == 50)
                                {
                                    PB.CollisionRect = new Rectangle((int)PB.Position.X - 62, (int)PB.Position.Y - 63, 124, 126);
                                    if (PB.CollisionRect.Intersects(Brain.CollisionRect))
                                    {
                                        PB.HasHit = true;
                                        Brain.Health -= 5;
                                        Brain.ColorTint = Color.Red;
                                    }

                                }

                            }

                            if (PB.EnemyState == 75 || PB.EnemyState == 76)
                            {
                                PB.CollisionRect = new Rectangle((int)PB.Position.X - (int)PB.Origin.X, (int)PB.Position.Y - (int)PB.Origin.Y, 30, 16);
                                if (PB.CollisionRect.Intersects(Brain.CollisionRect))
                                {
                                    PB.Alive = false;
                                    GenerateParticleEffect(new Vector2(PB.Position.X, PB.Position.Y), 50);
                                    BoomStickExplodeSE.Play();
                                }
                            }

                        }
                    }

                    // Death starts only once health falls below zero. At exactly zero the brain
                    // still takes hits but stops spawning and bobbing.
                    if (Brain.Health < 0)
                    {
                        Brain.EnemyState = 10;
                        Brain.Velocity = Vector2.Zero;
                        Brain.SpriteSheet = BrainDieTexture;
                        Brain.TotalFrames = 6;
                        Brain.CurrentFrame = 0;
                        // Callanix gets 15 seconds of god mode, and every power-up is removed,
                        // whether alive or not.
                        Callanix.GodMode = true;
                        Callanix.GodTimer = 15000;
                        foreach (GameObject PB in PowerUps)
                            PB.Alive = false;
                    }
                }

                // MainScroll is added before the velocity, so the brain moves with the scrolling
                // world as well as under its own speed.
                Brain.Position.X += MainScroll;
                Brain.Position += Brain.Velocity;
                Brain.Update(Brain.Position, Brain.Rotation, Brain.Origin, Brain.Scale, Brain.Depth, Brain.Flipper);
                Brain.UpdateAnimation(gameTime, Brain.SpriteSheet, Brain.TotalFrames, Brain.AnimationSpeed);
            }           

            // Chunks get the same scroll shift and are then moved by their own velocity, including
            // the bounce speed set above.
            foreach (GameObject BC in BrainChunks)
            {
                if (BC.Alive)
                {
                    BC.Position.X += MainScroll;
                    BC.Position += BC.Velocity;
                    BC.Update(BC.Position, BC.Rotation, BC.Origin, BC.Scale, BC.Depth, BC.Flipper);
                    BC.UpdateAnimation(gameTime, BC.SpriteSheet, BC.TotalFrames, BC.AnimationSpeed);
                }
            }

            // Holes have their scroll and velocity added on top of the brain position they copied
            // earlier in this frame.
            foreach (GameObject BH in BrainHoles)
            {
                if (BH.Alive == true)
                {
                    BH.Position.X += MainScroll;
                    BH.Position += BH.Velocity;
                    
                    BH.Update(BH.Position, BH.Rotation, BH.Origin, BH.Scale, BH.Depth, BH.Flipper);                    
                    BH.UpdateAnimation(gameTime, BH.SpriteSheet, BH.TotalFrames, BH.AnimationSpeed);
                }
            }
        }
    }
}
