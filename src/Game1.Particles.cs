/*
 * Spawns one visual particle of a chosen numeric kind near a point by reusing an object from the
 * Particles pool instead of allocating a new one. GenerateParticle walks Particles in order and
 * takes the first object whose Alive is false. It clears that object's Shadow, then fills in
 * sprite sheet, frame size, origin, tint, scale, velocity and timers from the block whose number
 * equals Type, marks it Alive and leaves the loop. The kind number is copied into EnemyState, so
 * later code can tell pooled particles apart by that field alone. Most kinds jitter the position
 * around Where and draw sizes, speeds, rotations and sign flips from RandomBetween, so repeated
 * calls with one point give a spray rather than a stack. If every pooled particle is alive, or
 * Type matches no block, the call changes no particle's Alive flag and spawns nothing.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

namespace Callanix
{
    public partial class Game1 : Game
    {
        #region Leftovers and crap
        /// <summary>
        /// Where is the spawn centre and Type selects the kind. Nothing is returned and no failure
        /// is signalled, so a caller cannot tell whether a particle was really spawned or the pool
        /// was full. Each block sets only the fields it names. Anything it leaves out, such as
        /// Rotation, HasHit, AttackTimer1, CurrentFrame or RotationFactor in many kinds, keeps
        /// whatever the pooled object held from its last use.
        /// </summary>
        public void GenerateParticle(Vector2 Where, int Type)
        {
            // Scratch values for the random sign flips and texture picks. Each block assigns the
            // ones it reads before reading them, and none of them carry anything between calls.
            // RanVal39 is used by both kind 266 and kind 276, which cannot clash because only one
            // block runs per call.
            int RanVal1;
            int RanVal2;
            int RanVal4;
            int RanVal5;
            int RanVal7;
            int RanVal8;
            int RanVal11;
            int RanVal14;

            int RanVal20;
            int RanVal21;
            int RanVal22;
            int RanVal23;
            int RanVal24;
            int RanVal30;
            int RanVal31;
            int RanVal32;
            int RanVal33;
            int RanVal34;
            int RanVal35;
            int RanVal36;
            int RanVal37;
            int RanVal38;
            int RanVal39;
            int RanVal40;
            int RanVal42;
            int RanVal43;
            int RanVal44;
            int RanVal45;

            // The scan always starts at the front of Particles, so low-index dead objects are
            // reused first. The list is only read here and never grown, so its length caps how
            // many particles can be alive at once.
            foreach (GameObject particle in Particles)
            {
                // Only dead objects are candidates. A live particle is never overwritten, however
                // many spawns are requested in one frame.
                if (particle.Alive == false)
                {
                    // Fully transparent black, so the shadow draws as nothing unless later code
                    // sets it. This runs on every dead object the loop reaches, including ones
                    // skipped because Type matched no block.
                    particle.Shadow = new Color(0, 0, 0, 0);

                    // Kind 83: one orange smoke puff exactly at Where with no motion. It is drawn
                    // at double size from a 10x10 frame whose origin (5, 5) is the frame's centre,
                    // so scaling grows it evenly around the point.
                    if (Type == 83)
                    {
                        particle.Alive = true;
                        particle.Position = new Vector2(Where.X, Where.Y);
                        particle.EnemyState = 83;
                        particle.SpriteSheet = ParticleSmokeTexture;
                        particle.SpriteWidth = 10;
                        particle.SpriteHeight = 10;
                        particle.TotalFrames = 1;
                        particle.ColorTint = Color.Orange;
                        particle.Scale = new Vector2(2, 2);
                        particle.AttackRate1 = 20;
                        particle.Velocity = Vector2.Zero;
                        particle.Origin = new Vector2(5, 5);
                        // Leaving the foreach right after configuring one object is what limits
                        // each call to a single spawn. Without the break, every later dead
                        // particle would match the same Type and be turned on as well.
                        break;
                    }

                    // Kind 7304: a two-frame animated ball on a 60x60 frame, origin (30, 30) at
                    // its centre, launched with velocity (-3, -5). HasHit is cleared so the reused
                    // object starts with no recorded hit, and AttackTimer1 starts at 1000.
                    if (Type == 7304)
                    {
                        particle.Alive = true;
                        particle.SpriteWidth = 60;
                        particle.SpriteHeight = 60;
                        particle.Position = Where;
                        particle.EnemyState = 7304;
                        particle.HasHit = false;
                        particle.SpriteSheet = SmallBastardBall;
                        particle.TotalFrames = 2;
                        particle.ColorTint = new Color(255, 255, 255, 255);
                        particle.AnimationSpeed = 40;
                        particle.AttackTimer1 = 1000;
                        particle.Scale = new Vector2((RandomBetween(10, 10)) * 0.1f, 1);
                        particle.Scale.Y = particle.Scale.X;
                        particle.Velocity = new Vector2(-3, -5);
                        particle.Origin = new Vector2(30, 30);
                        break;
                    }

                    // Kind 7308: the 100x100 version of the ball above, with origin (49, 51) near
                    // the frame centre. It moves only along positive Y at 3 and uses
                    // AnimationSpeed 100 rather than 40.
                    if (Type == 7308)
                    {
                        particle.Alive = true;
                        particle.SpriteWidth = 100;
                        particle.SpriteHeight = 100;
                        particle.Position = Where;
                        particle.EnemyState = 7308;
                        particle.HasHit = false;
                        particle.SpriteSheet = BigBastardBall;
                        particle.TotalFrames = 2;
                        particle.ColorTint = new Color(255, 255, 255, 255);
                        particle.AnimationSpeed = 100;
                        particle.AttackTimer1 = 1000;
                        particle.Scale = new Vector2((RandomBetween(10, 10)) * 0.1f, 1);
                        particle.Scale.Y = particle.Scale.X;
                        particle.Velocity = new Vector2(0, 3);
                        particle.Origin = new Vector2(49, 51);
                        break;
                    }

                    // Kind 100: an exhaust puff placed in a box around Where that spans 10 either
                    // side in X and runs from 5 before to 25 after Where in Y, so most spawns land
                    // past Where on the Y axis.
                    if (Type == 100)
                    {
                        particle.Alive = true;
                        particle.SpriteWidth = 15;
                        particle.SpriteHeight = 15;
                        particle.Position = new Vector2(RandomBetween((int)Where.X - 10, (int)Where.X + 10), RandomBetween((int)Where.Y - 5, (int)Where.Y + 25));
                        particle.EnemyState = 100;
                        particle.HasHit = false;
                        particle.SpriteSheet = BikerExhaustTexture;
                        particle.TotalFrames = 1;
                        particle.ColorTint = new Color(255, 255, 255, 255);
                        particle.AttackRate1 = 20;
                        particle.AttackTimer1 = 1500;
                        // The scale is picked in tenths and then copied from X into Y on the next
                        // line, so the sprite keeps its proportions. A draw of 9 gives 0.9 on both
                        // axes. The 1 passed for Y is always replaced.
                        particle.Scale = new Vector2((RandomBetween(7, 12)) * 0.1f, 1);
                        particle.Scale.Y = particle.Scale.X;
                        // X gets a speed of 0.0 to 0.5 and Y a speed of 3.0 to 4.0. Y is then
                        // negated every time, and X only when RanVal1 is 1 to 5. Example: draws of
                        // 3 and 35 give (0.3, 3.5), Y becomes -3.5, and a RanVal1 of 2 turns X
                        // into -0.3.
                        particle.Velocity = new Vector2((RandomBetween(0, 5)) * 0.1f,
                            (RandomBetween(30, 40)) * 0.1f);
                        particle.Velocity.Y = -particle.Velocity.Y;
                        RanVal1 = RandomBetween(1, 10);

                        if (RanVal1 < 6)
                        {
                            particle.Velocity.X = -particle.Velocity.X;
                        }

                        particle.Origin = new Vector2(7, 7);
                        break;
                    }

                    // Kind 172: a 200x200 blast frame centred on origin (100, 100), scaled 1.0 to
                    // 1.4 and jittered up to 30 in X and 20 in Y around Where. AttackRate1 is 80,
                    // higher than the 20 used by the exhaust kinds.
                    if (Type == 172)
                    {
                        particle.Alive = true;
                        particle.SpriteWidth = 200;
                        particle.SpriteHeight = 200;
                        particle.Position = new Vector2(RandomBetween((int)Where.X - 30, (int)Where.X + 30), RandomBetween((int)Where.Y - 20, (int)Where.Y + 20));
                        particle.EnemyState = 172;
                        particle.SpriteSheet = PlaneBlastTexture;
                        particle.TotalFrames = 1;
                        particle.ColorTint = new Color(255, 255, 255, 255);
                        particle.AttackRate1 = 80;
                        particle.AttackTimer1 = 1500;
                        particle.Scale = new Vector2((RandomBetween(10, 14)) * 0.1f, 1);
                        particle.Scale.Y = particle.Scale.X;
                        // Both components start between 0 and 0.5 and are then both negated, so
                        // the blast only ever drifts toward negative X and negative Y, or not at
                        // all on an axis that drew 0.
                        particle.Velocity = new Vector2((RandomBetween(0, 5)) * 0.1f,
                            (RandomBetween(0, 5)) * 0.1f);
                        particle.Velocity.Y = -particle.Velocity.Y;
                        particle.Velocity.X = -particle.Velocity.X;
                        particle.Origin = new Vector2(100, 100);
                        // Unlike the other kinds, which use 0 to 1 radian, this one can face any
                        // direction: degrees from 0 to 359 are converted, so a draw of 90 gives
                        // about 1.571 radians.
                        particle.Rotation = MathHelper.ToRadians(RandomBetween(0, 359));
                        break;
                    }

                    // Kind 431: a tight exhaust puff within 5 in X and 3 in Y of Where, on the
                    // same 15x15 sheet and timers as kind 100, but blown sideways instead of along
                    // Y.
                    if (Type == 431)
                    {
                        particle.Alive = true;
                        particle.SpriteWidth = 15;
                        particle.SpriteHeight = 15;
                        particle.Position = new Vector2(RandomBetween((int)Where.X - 5, (int)Where.X + 5), RandomBetween((int)Where.Y - 3, (int)Where.Y + 3));
                        particle.EnemyState = 431;
                        particle.HasHit = false;
                        particle.SpriteSheet = BikerExhaustTexture;
                        particle.TotalFrames = 1;
                        particle.ColorTint = new Color(255, 255, 255, 255);
                        particle.AttackRate1 = 20;
                        particle.AttackTimer1 = 1500;
                        particle.Scale = new Vector2((RandomBetween(8, 12)) * 0.1f, 1);
                        particle.Scale.Y = particle.Scale.X;
                        // X speed is 3.0 to 4.0 and Y is 0.0 to 0.2. Then the whole vector is
                        // negated on the line below, so (3.5, 0.1) becomes (-3.5, -0.1) and the
                        // puff always travels toward negative X.
                        particle.Velocity = new Vector2(
                            (RandomBetween(30, 40)) * 0.1f,
                            (RandomBetween(0, 2)) * 0.1f);
                        particle.Velocity = -particle.Velocity;
                        // Rotation is a whole number of tenths of a radian, from 0 to 1.0.
                        particle.Rotation = (RandomBetween(0, 10)) * 0.1f;
                        particle.Origin = new Vector2(7, 7);
                        break;
                    }

                    // Kind 447: the same puff as kind 431, but its velocity is along positive Y
                    // only, at 2.0 to 5.0, with no sign flip.
                    if (Type == 447)
                    {
                        particle.Alive = true;
                        particle.SpriteWidth = 15;
                        particle.SpriteHeight = 15;
                        particle.Position = new Vector2(RandomBetween((int)Where.X - 5, (int)Where.X + 5), RandomBetween((int)Where.Y - 3, (int)Where.Y + 3));
                        particle.EnemyState = 447;
                        particle.HasHit = false;
                        particle.SpriteSheet = BikerExhaustTexture;
                        particle.TotalFrames = 1;
                        particle.ColorTint = new Color(255, 255, 255, 255);
                        particle.AttackRate1 = 20;
                        particle.AttackTimer1 = 1500;
                        particle.Scale = new Vector2((RandomBetween(8, 12)) * 0.1f, 1);
                        particle.Scale.Y = particle.Scale.X;
                        particle.Velocity = new Vector2((RandomBetween(0, 0)) * 0.1f,
                            (RandomBetween(20, 50)) * 0.1f);
                        particle.Rotation = (RandomBetween(0, 10)) * 0.1f;
                        particle.Origin = new Vector2(7, 7);
                        break;
                    }

                    // Kind 438: a large, partly transparent puff (alpha 200, scale 2.0 to 3.0)
                    // placed exactly at Where.
                    if (Type == 438)
                    {
                        particle.Alive = true;
                        particle.SpriteWidth = 15;
                        particle.SpriteHeight = 15;
                        particle.Position = Where;
                        particle.EnemyState = 438;
                        particle.HasHit = false;
                        particle.SpriteSheet = BikerExhaustTexture;
                        particle.TotalFrames = 1;
                        particle.ColorTint = new Color(255, 255, 255, 200);
                        particle.AttackRate1 = 20;
                        particle.AttackTimer1 = 1500;
                        particle.Scale = new Vector2((RandomBetween(20, 30)) * 0.1f, 1);
                        particle.Scale.Y = particle.Scale.X;
                        // Velocity is zeroed before only X is set, so Y is 0 rather than whatever
                        // the reused object last carried. The puff then moves at a fixed -5 along
                        // X.
                        particle.Velocity = Vector2.Zero;
                        particle.Velocity.X = -5.0f;
                        particle.Rotation = (RandomBetween(0, 10)) * 0.1f;
                        particle.Origin = new Vector2(7, 7);
                        break;
                    }

                    // One block serves two kinds. With bools, the single | evaluates both
                    // comparisons and is true if either holds. EnemyState is set from Type rather
                    // than a literal, so the particle still records whether it was 442 or 446.
                    if (Type == 442 | Type == 446)
                    {
                        particle.Alive = true;
                        particle.SpriteWidth = 15;
                        particle.SpriteHeight = 15;
                        particle.Position = Where;
                        particle.EnemyState = Type;
                        particle.HasHit = false;
                        particle.SpriteSheet = BikerExhaustTexture;
                        particle.TotalFrames = 1;
                        // Tinted solid black and scaled 5.0 to 6.0, so the 15x15 sheet covers
                        // roughly 75 to 90 pixels.
                        particle.ColorTint = new Color(0, 0, 0, 255);
                        particle.AttackRate1 = 20;
                        particle.AttackTimer1 = 1500;
                        particle.Scale = new Vector2((RandomBetween(50, 60)) * 0.1f, 1);
                        particle.Scale.Y = particle.Scale.X;
                        // Zeroing first clears any stale X. Only a slow Y drift of -0.05 per step
                        // is then applied.
                        particle.Velocity = Vector2.Zero;
                        particle.Velocity.Y = -0.05f;
                        particle.Rotation = (RandomBetween(0, 10)) * 0.1f;
                        particle.Origin = new Vector2(7, 7);
                        break;
                    }

                    // Kind 0: a red particle whose red channel is drawn from 190 to 240, with
                    // green and blue at 0, placed within 10 in X and 5 in Y of Where.
                    if (Type == 0)
                    {
                        particle.Alive = true;
                        particle.SpriteWidth = 10;
                        particle.SpriteHeight = 10;
                        particle.Position = new Vector2(RandomBetween((int)Where.X - 10, (int)Where.X + 10), RandomBetween((int)Where.Y - 5, (int)Where.Y + 5));
                        particle.EnemyState = 0;
                        particle.SpriteSheet = ParticleTexture;
                        particle.TotalFrames = 1;
                        particle.ColorTint = new Color((int)RandomBetween(190, 240), 0, 0, 255);
                        particle.AttackRate1 = 20;
                        particle.Scale = new Vector2(1, 1);
                        // Each axis starts at a speed of 1.0 to 3.0 and gets its own sign roll
                        // below, so the particle can head into any of the four diagonal quadrants.
                        particle.Velocity = new Vector2((RandomBetween(10, 30)) * 0.1f,
                            (RandomBetween(10, 30)) * 0.1f);
                        // Both rolls split their ranges at the midpoint. X flips when RanVal4 is 1
                        // to 5 of 1 to 10, and Y flips when RanVal5 is 11 to 15 of 11 to 20.
                        RanVal4 = RandomBetween(1, 10);

                        if (RanVal4 < 6)
                        {
                            particle.Velocity.X = -particle.Velocity.X;
                        }

                        RanVal5 = RandomBetween(11, 20);

                        if (RanVal5 < 16)
                        {
                            particle.Velocity.Y = -particle.Velocity.Y;
                        }

                        particle.Origin = new Vector2(5, 5);
                        break;
                    }

                    // Kind 3: a small orange smoke puff at normal scale, jittered within 5 in X
                    // and 3 in Y. It drifts slowly, 0.1 to 0.5 per axis, with independent sign
                    // rolls like kind 0.
                    if (Type == 3)
                    {
                        particle.Alive = true;
                        particle.Position = new Vector2(RandomBetween((int)Where.X - 5, (int)Where.X + 5),
                            RandomBetween((int)Where.Y - 3, (int)Where.Y + 3));
                        particle.EnemyState = 3;
                        particle.SpriteSheet = ParticleSmokeTexture;
                        particle.SpriteWidth = 10;
                        particle.SpriteHeight = 10;
                        particle.TotalFrames = 1;
                        particle.ColorTint = Color.Orange;
                        particle.Scale = new Vector2(1, 1);
                        particle.AttackRate1 = 20;
                        particle.Velocity = new Vector2((RandomBetween(1, 5)) * 0.1f,
                            (RandomBetween(1, 5)) * 0.1f);
                        RanVal1 = RandomBetween(1, 10);

                        if (RanVal1 < 6)
                        {
                            particle.Velocity.X = -particle.Velocity.X;
                        }

                        RanVal2 = RandomBetween(11, 20);

                        if (RanVal2 < 16)
                        {
                            particle.Velocity.Y = -particle.Velocity.Y;
                        }

                        particle.Origin = new Vector2(5, 5);
                        break;
                    }

                    // Kind 4: a three-frame explosion on a 100x100 sheet centred at (50, 50),
                    // spread within 15 in X and 13 in Y of Where. Of the kinds set up here, it is
                    // the only one with three frames.
                    if (Type == 4)
                    {
                        particle.Alive = true;
                        particle.Position = new Vector2(RandomBetween((int)Where.X - 15, (int)Where.X + 15),
                            RandomBetween((int)Where.Y - 13, (int)Where.Y + 13));
                        particle.EnemyState = 4;
                        particle.SpriteSheet = ExplodeParticleTexture;
                        particle.SpriteWidth = 100;
                        particle.SpriteHeight = 100;
                        particle.Scale = new Vector2(1, 1);
                        particle.TotalFrames = 3;
                        particle.ColorTint = Color.White;
                        particle.AttackRate1 = 100;
                        // Slow drift of 0.1 to 0.5 on each axis. RanVal7 and RanVal8 each flip one
                        // axis when they fall from 1 to 5.
                        particle.Velocity = new Vector2((RandomBetween(1, 5)) * 0.1f,
                            (RandomBetween(1, 5)) * 0.1f);
                        RanVal7 = RandomBetween(1, 10);

                        if (RanVal7 < 6)
                        {
                            particle.Velocity.X = -particle.Velocity.X;
                        }

                        RanVal8 = RandomBetween(1, 10);

                        if (RanVal8 < 6)
                        {
                            particle.Velocity.Y = -particle.Velocity.Y;
                        }

                        particle.Origin = new Vector2(50, 50);
                        break;
                    }

                    // Kind 5: explosion smoke on a 100x100 sheet. Ammo is reset to 0, so a reused
                    // object does not carry over a count from its previous kind.
                    if (Type == 5)
                    {
                        particle.Alive = true;
                        particle.Position = new Vector2(RandomBetween((int)Where.X - 15, (int)Where.X + 15),
                            RandomBetween((int)Where.Y - 13, (int)Where.Y + 13));
                        particle.EnemyState = 5;
                        particle.SpriteSheet = ExplodeSmokeTexture;
                        particle.SpriteWidth = 100;
                        particle.SpriteHeight = 100;
                        particle.TotalFrames = 1;
                        particle.ColorTint = new Color(255, 255, 255, 255);
                        particle.Scale = new Vector2(1, 1);
                        particle.AttackRate1 = 100;
                        particle.Ammo = 0;
                        // X is 0.1 to 0.2 with a random sign, while Y is 0.1 to 0.3 and is always
                        // negated on the line after the roll.
                        particle.Velocity = new Vector2((RandomBetween(1, 2)) * 0.1f,
                            (RandomBetween(1, 3)) * 0.1f);
                        RanVal11 = RandomBetween(1, 10);

                        if (RanVal11 < 6)
                        {
                            particle.Velocity.X = -particle.Velocity.X;
                        }

                        particle.Velocity.Y = -particle.Velocity.Y;
                        particle.Origin = new Vector2(50, 50);
                        break;
                    }

                    // Kind 1: a 150x120 debris piece with origin (75, 60), the frame centre.
                    // Rotation is not set here, so it keeps the pooled object's previous value.
                    if (Type == 1)
                    {
                        particle.Alive = true;
                        particle.Origin = new Vector2(75, 60);
                        particle.Position = new Vector2(RandomBetween((int)Where.X - 10, (int)Where.X + 10),
                            RandomBetween((int)Where.Y - 10, (int)Where.Y + 10));
                        particle.EnemyState = 1;
                        particle.SpriteSheet = TowerSplodeParticleTexture;
                        particle.SpriteWidth = 150;
                        particle.SpriteHeight = 120;
                        particle.TotalFrames = 1;
                        particle.Scale = new Vector2(1, 1);
                        particle.ColorTint = Color.White;
                        particle.AttackRate1 = 200;
                        particle.Ammo = 0;
                        // The Y speed picked here is overwritten with a fixed -2 below, so only
                        // the X speed of 0.1 to 0.5 is random. It flips sign when RanVal14 is 1 to
                        // 25 of 1 to 50.
                        particle.Velocity = new Vector2((RandomBetween(1, 5)) * 0.1f,
                            (RandomBetween(5, 10)) * 0.1f);
                        RanVal14 = RandomBetween(1, 50);

                        if (RanVal14 < 26)
                        {
                            particle.Velocity.X = -particle.Velocity.X;
                        }

                        particle.Velocity.Y = -2f;
                        break;
                    }

                    // Kind 14: a 20x20 particle placed exactly at Where. It moves along positive Y
                    // at a fixed 3, with an X of 0 or 0.1 that may be negated, and a rotation of 0
                    // to 0.9 radians.
                    if (Type == 14)
                    {
                        particle.Alive = true;
                        particle.Origin = new Vector2(10, 10);
                        particle.Position = Where;
                        particle.EnemyState = 14;
                        particle.SpriteSheet = VomitParticleTexture;
                        particle.SpriteWidth = 20;
                        particle.SpriteHeight = 20;
                        particle.TotalFrames = 1;
                        particle.Scale = new Vector2(1, 1);
                        particle.ColorTint = Color.White;
                        particle.AttackRate1 = 200;
                        particle.Ammo = 0;
                        particle.Velocity = new Vector2((RandomBetween(0, 1)) * 0.1f, 3);
                        particle.Rotation = 0 + ((RandomBetween(0, 9)) * 0.1f);
                        RanVal24 = RandomBetween(1, 50);

                        if (RanVal24 < 26)
                        {
                            particle.Velocity.X = -particle.Velocity.X;
                        }

                        break;
                    }

                    // Kind 21: a fireball on a 100x100 sheet at 0.8 scale, spread within 20 in X
                    // and 15 in Y. AttackTimer1 starts at 200.
                    if (Type == 21)
                    {
                        particle.Alive = true;
                        particle.Origin = new Vector2(50, 50);
                        particle.Position = new Vector2(RandomBetween((int)Where.X - 20, (int)Where.X + 20),
                            RandomBetween((int)Where.Y - 15, (int)Where.Y + 15));
                        particle.EnemyState = 21;
                        particle.SpriteSheet = DebrisFireball1Texture;
                        particle.SpriteWidth = 100;
                        particle.SpriteHeight = 100;
                        particle.TotalFrames = 1;
                        particle.ColorTint = Color.White;
                        particle.AttackRate1 = 100;
                        particle.AttackTimer1 = 200;
                        particle.Scale = new Vector2(0.8f, 0.8f);
                        particle.Ammo = 0;
                        // These speeds are whole numbers, not tenths, so this debris moves far
                        // faster than the smoke kinds. X is 2 to 5 with a random sign, and Y is 2
                        // to 4, always made negative.
                        particle.Velocity = new Vector2(RandomBetween(2, 5), RandomBetween(2, 4));
                        particle.Velocity.Y = -particle.Velocity.Y;
                        RanVal20 = RandomBetween(1, 50);

                        if (RanVal20 < 26)
                        {
                            particle.Velocity.X = -particle.Velocity.X;
                        }

                        break;
                    }

                    // Kind 23: a faint smoke trail at alpha 80 on a 50x50 sheet centred at (25,
                    // 25). AttackTimer1 starts at 600.
                    if (Type == 23)
                    {
                        particle.Alive = true;
                        particle.Origin = new Vector2(25, 25);
                        particle.Position = new Vector2(RandomBetween((int)Where.X - 10, (int)Where.X + 10),
                            RandomBetween((int)Where.Y - 5, (int)Where.Y + 5));
                        particle.EnemyState = 23;
                        particle.SpriteSheet = DebrisSmokeTrail1Texture;
                        particle.SpriteWidth = 50;
                        particle.SpriteHeight = 50;
                        particle.TotalFrames = 1;
                        particle.ColorTint = new Color(255, 255, 255, 80);
                        particle.AttackRate1 = 100;
                        particle.AttackTimer1 = 600;
                        particle.Ammo = 0;
                        // The scale starts at 0.6 and gains 0.2 to 0.7, so a draw of 4 gives 1.0.
                        // Y is then copied from X.
                        particle.Scale = new Vector2(0.6f, 0.6f);
                        particle.Scale.X += (RandomBetween(2, 7)) * 0.1f;
                        particle.Scale.Y = particle.Scale.X;
                        // Slow drift of 0.1 to 0.5 in X with a random sign, and 0.2 to 0.5 in Y,
                        // always negated.
                        particle.Velocity =
                            new Vector2(RandomBetween(1, 5) * 0.1f, RandomBetween(2, 5) * 0.1f);
                        particle.Velocity.Y = -particle.Velocity.Y;
                        RanVal23 = RandomBetween(1, 50);

                        if (RanVal23 < 26)
                        {
                            particle.Velocity.X = -particle.Velocity.X;
                        }

                        break;
                    }

                    // Kind 25: a 50x50 particle scaled 0.6 to 1.0. No origin offset from Origin's
                    // stale value is avoided: Origin is set to (25, 25), but AttackRate1 and
                    // AttackTimer1 are left as the pooled object last had them.
                    if (Type == 25)
                    {
                        particle.Alive = true;
                        particle.Origin = new Vector2(25, 25);
                        particle.Position = new Vector2(RandomBetween((int)Where.X - 10, (int)Where.X + 10),
                            RandomBetween((int)Where.Y - 5, (int)Where.Y + 5));
                        particle.EnemyState = 25;
                        particle.SpriteSheet = BloodParticle2Texture;
                        particle.SpriteWidth = 50;
                        particle.SpriteHeight = 50;
                        particle.TotalFrames = 1;
                        particle.Scale.X = (RandomBetween(6, 10) * 0.1f);
                        particle.Scale.Y = particle.Scale.X;
                        particle.ColorTint = new Color(255, 255, 255, 255);
                        // Whole-number speeds of 3 to 6 on each axis. X is negated when RanVal21,
                        // drawn from 1 to 100, is above 50.
                        particle.Velocity =
                            new Vector2(RandomBetween(3, 6), RandomBetween(3, 6));
                        RanVal21 = RandomBetween(1, 100);
                        RanVal22 = RandomBetween(100, 200);

                        if (RanVal21 > 50)
                        {
                            particle.Velocity.X = -particle.Velocity.X;
                        }

                        if (RanVal22 > 50)
                        {
                            particle.Velocity.Y = -particle.Velocity.Y;
                        }

                        break;
                    }

                    // Kinds 27 and 28 share one dust setup that differs only in direction. Both
                    // start within 1 pixel of Where and move at 0.3 to 0.6 per axis.
                    if (Type == 27 | Type == 28)
                    {
                        particle.Origin = new Vector2(8.0f, 8.0f);
                        particle.Position = new Vector2(RandomBetween((int)Where.X - 1, (int)Where.X + 1),
                            RandomBetween((int)Where.Y - 1, (int)Where.Y + 1));

                        // Kind 27 negates the whole vector, so both components are negative. Kind
                        // 28 negates only Y, so X stays positive. Together they throw dust to
                        // either side.
                        if (Type == 27)
                        {
                            particle.EnemyState = 27;
                            particle.Velocity =
                                new Vector2(RandomBetween(3, 6) * 0.1f, RandomBetween(3, 6) * 0.1f);
                            particle.Velocity = -particle.Velocity;
                        }

                        if (Type == 28)
                        {
                            particle.EnemyState = 28;
                            particle.Velocity =
                                new Vector2(RandomBetween(3, 6) * 0.1f, RandomBetween(3, 6) * 0.1f);
                            particle.Velocity.Y = -particle.Velocity.Y;
                        }

                        particle.SpriteSheet = DebrisDust1Texture;
                        particle.SpriteWidth = 16;
                        particle.SpriteHeight = 16;
                        particle.TotalFrames = 1;
                        // CurrentFrame is reset because this object may last have been a
                        // multi-frame kind. A stale index would point past the single frame of the
                        // 16x16 dust sheet.
                        particle.CurrentFrame = 0;
                        particle.Scale.X = (RandomBetween(8, 10) * 0.1f);
                        particle.Scale.Y = particle.Scale.X;
                        particle.ColorTint = new Color(255, 255, 255, 220);
                        particle.Alive = true;
                        break;
                    }

                    // Kinds 29 and 30 mirror kinds 27 and 28 with the same direction split. They
                    // are slower (0.1 to 0.2 per axis), smaller (0.4 to 0.6 scale) and slightly
                    // more opaque (alpha 240).
                    if (Type == 29 | Type == 30)
                    {
                        particle.Origin = new Vector2(8.0f, 8.0f);
                        particle.Position = new Vector2(RandomBetween((int)Where.X - 1, (int)Where.X + 1),
                            RandomBetween((int)Where.Y - 1, (int)Where.Y + 1));

                        if (Type == 29)
                        {
                            particle.EnemyState = 29;
                            particle.Velocity =
                                new Vector2(RandomBetween(1, 2) * 0.1f, RandomBetween(1, 2) * 0.1f);
                            particle.Velocity = -particle.Velocity;
                        }

                        if (Type == 30)
                        {
                            particle.EnemyState = 30;
                            particle.Velocity =
                                new Vector2(RandomBetween(1, 2) * 0.1f, RandomBetween(1, 2) * 0.1f);
                            particle.Velocity.Y = -particle.Velocity.Y;
                        }

                        particle.SpriteSheet = DebrisDust1Texture;
                        particle.SpriteWidth = 16;
                        particle.SpriteHeight = 16;
                        particle.TotalFrames = 1;
                        particle.CurrentFrame = 0;
                        particle.Scale.X = (RandomBetween(4, 6) * 0.1f);
                        particle.Scale.Y = particle.Scale.X;
                        particle.ColorTint = new Color(255, 255, 255, 240);
                        particle.Alive = true;
                        break;
                    }

                    // Kind 47: a 100x100 dust cloud scaled 1.0 to 1.5, spread within 10 in X and
                    // 15 in Y.
                    if (Type == 47)
                    {
                        particle.Alive = true;
                        particle.Origin = new Vector2(50, 50);
                        particle.Position = new Vector2(RandomBetween((int)Where.X - 10, (int)Where.X + 10),
                            RandomBetween((int)Where.Y - 15, (int)Where.Y + 15));
                        particle.EnemyState = 47;
                        particle.SpriteSheet = TowerDust;
                        particle.SpriteWidth = 100;
                        particle.SpriteHeight = 100;
                        particle.TotalFrames = 1;
                        particle.Scale.X = (RandomBetween(10, 15) * 0.1f);
                        particle.Scale.Y = particle.Scale.X;
                        particle.ColorTint = new Color(255, 255, 255, 255);
                        // Whole-number speeds, 1 to 2 in X and 1 to 3 in Y. Rotation comes from
                        // RanVal33 in tenths, from 0.1 to 1.0 radian. X is negated when RanVal31
                        // is above 50.
                        particle.Velocity =
                            new Vector2(RandomBetween(1, 2), RandomBetween(1, 3));
                        RanVal31 = RandomBetween(1, 100);
                        RanVal32 = RandomBetween(100, 200);
                        RanVal33 = RandomBetween(1, 10);
                        particle.Rotation = 0 + (RanVal33 * 0.1f);

                        if (RanVal31 > 50)
                        {
                            particle.Velocity.X = -particle.Velocity.X;
                        }

                        if (RanVal32 > 50)
                        {
                            particle.Velocity.Y = -particle.Velocity.Y;
                        }

                        break;
                    }

                    // Kind 422: a 50x50 dust puff at alpha 150 whose sideways motion depends on
                    // the left thumbstick, read from gamePadState as it stands when this runs.
                    if (Type == 422)
                    {
                        particle.Alive = true;
                        particle.Origin = new Vector2(25, 25);
                        particle.Position = new Vector2(RandomBetween((int)Where.X - 10, (int)Where.X + 10),
                            RandomBetween((int)Where.Y - 15, (int)Where.Y + 15));
                        particle.EnemyState = 422;
                        particle.SpriteSheet = TruckDustTexture;
                        particle.SpriteWidth = 50;
                        particle.SpriteHeight = 50;
                        particle.TotalFrames = 1;
                        particle.Scale.X = (RandomBetween(10, 13) * 0.1f);
                        particle.Scale.Y = particle.Scale.X;
                        particle.ColorTint = new Color(255, 255, 255, 150);

                        // The three tests split the stick's X by sign, and the dust is always
                        // pushed the opposite way. A stick X of -0.5 gives +2, a centred stick
                        // gives 0, and any positive X gives -2.
                        if (gamePadState.ThumbSticks.Left.X < 0)
                        {
                            particle.Velocity.X = 2.0f;
                        }

                        if (gamePadState.ThumbSticks.Left.X == 0)
                        {
                            particle.Velocity.X = 0;
                        }

                        if (gamePadState.ThumbSticks.Left.X > 0)
                        {
                            particle.Velocity.X = -2.0f;
                        }

                        // A fixed Y speed of -10, far faster than any other kind's vertical motion
                        // here.
                        particle.Velocity.Y = -10;
                        RanVal34 = RandomBetween(1, 10);
                        particle.Rotation = 0 + (RanVal34 * 0.1f);
                        break;
                    }

                    // Kind 50: a 200x200 explosion sprite with origin (98, 105), scattered within
                    // 35 in X and 25 in Y of Where. AttackRate1 is 500 and HasHit is cleared.
                    if (Type == 50)
                    {
                        particle.Alive = true;
                        particle.HasHit = false;
                        particle.Origin = new Vector2(98, 105);
                        particle.Position = new Vector2(RandomBetween((int)Where.X - 35, (int)Where.X + 35),
                            RandomBetween((int)Where.Y - 25, (int)Where.Y + 25));
                        particle.EnemyState = 50;
                        particle.SpriteSheet = BoomStickExplosionTexture;
                        particle.SpriteWidth = 200;
                        particle.SpriteHeight = 200;
                        particle.TotalFrames = 1;
                        particle.CurrentFrame = 0;
                        particle.Scale.X = (RandomBetween(10, 10) * 0.1f);
                        particle.Scale.Y = particle.Scale.X;
                        particle.ColorTint = new Color(255, 255, 255, 255);
                        // Each axis speed is a whole number from RandomBetween(0, 1), so the
                        // sprite is either still or moving one unit on that axis. X is negated
                        // when RanVal35 is above 50.
                        particle.Velocity =
                            new Vector2(0 + RandomBetween(0, 1), RandomBetween(0, 1));
                        RanVal35 = RandomBetween(1, 100);
                        RanVal36 = RandomBetween(100, 200);
                        particle.AttackRate1 = 500;
                        RanVal37 = RandomBetween(1, 10);
                        particle.Rotation = 0 + (RanVal37 * 0.1f);

                        if (RanVal35 > 50)
                        {
                            particle.Velocity.X = -particle.Velocity.X;
                        }
                        break;
                    }

                    // Kind 8708: a stationary 22x18 sprite placed exactly at Where, with origin
                    // (11, 9) at its centre and scale 0.7 to 1.2. Its AttackRate1 of 5000 is the
                    // largest AttackRate1 set in this method.
                    if (Type == 8708)
                    {
                        particle.Alive = true;
                        particle.HasHit = false;
                        particle.Origin = new Vector2(11, 9);
                        particle.Position = Where;
                        particle.EnemyState = 8708;
                        particle.SpriteSheet = BlobPooTexture;
                        particle.SpriteWidth = 22;
                        particle.SpriteHeight = 18;
                        particle.TotalFrames = 1;
                        particle.CurrentFrame = 0;
                        particle.Scale.X = (RandomBetween(7, 12) * 0.1f);
                        particle.Scale.Y = particle.Scale.X;
                        particle.ColorTint = new Color(255, 255, 255, 255);
                        particle.Velocity = Vector2.Zero;
                        particle.AttackRate1 = 5000;
                        RanVal30 = RandomBetween(1, 10);
                        particle.Rotation = 0 + (RanVal30 * 0.1f);
                        break;
                    }

                    // Kind 433: a 55x55 wheel that always spawns past Where on Y, 15 to 20 units
                    // beyond it, and within 35 in X.
                    if (Type == 433)
                    {
                        particle.Alive = true;
                        particle.HasHit = false;
                        particle.Origin = new Vector2(27, 27);
                        particle.Position = new Vector2(RandomBetween((int)Where.X - 35, (int)Where.X + 35),
                            RandomBetween((int)Where.Y + 15, (int)Where.Y + 20));
                        particle.EnemyState = 433;
                        particle.SpriteSheet = BikerWheelTexture;
                        particle.SpriteWidth = 55;
                        particle.SpriteHeight = 55;
                        particle.TotalFrames = 1;
                        particle.CurrentFrame = 0;
                        particle.Scale.X = (RandomBetween(10, 10) * 0.1f);
                        particle.Scale.Y = particle.Scale.X;
                        particle.ColorTint = new Color(255, 255, 255, 255);
                        // Y is negated inside the constructor, giving -3 to -10. X is a whole
                        // number from 0 to 5, negated when RanVal38 is above 50. AttackRate1 is
                        // 1500.
                        particle.Velocity =
                            new Vector2(RandomBetween(0, 5), -RandomBetween(3, 10));
                        RanVal38 = RandomBetween(1, 100);
                        particle.AttackRate1 = 1500;
                        particle.Rotation = (RandomBetween(1, 10) * 0.1f);

                        if (RanVal38 > 50)
                        {
                            particle.Velocity.X = -particle.Velocity.X;
                        }
                        break;
                    }

                    // Kind 266: one piece of a body, its sheet picked by RanVal44. Each value from
                    // 1 to 8 maps to one texture, so a 5 gives the skull sheet. The sheet is set
                    // before anything else in this block.
                    if (Type == 266)
                    {
                        RanVal44 = RandomBetween(1, 8);

                        if (RanVal44 == 1)
                        {
                            particle.SpriteSheet = GutsInsides1Texture;
                        }

                        if (RanVal44 == 2)
                        {
                            particle.SpriteSheet = GutsInsides2Texture;
                        }

                        if (RanVal44 == 3)
                        {
                            particle.SpriteSheet = GutsInsides3Texture;
                        }

                        if (RanVal44 == 4)
                        {
                            particle.SpriteSheet = GutsRibsTexture;
                        }

                        if (RanVal44 == 5)
                        {
                            particle.SpriteSheet = GutsSkullTexture;
                        }

                        if (RanVal44 == 6)
                        {
                            particle.SpriteSheet = GutsArmTexture;
                        }

                        if (RanVal44 == 7)
                        {
                            particle.SpriteSheet = GutsLegTexture;
                        }

                        if (RanVal44 == 8)
                        {
                            particle.SpriteSheet = GutsTorsoTexture;
                        }

                        particle.Alive = true;
                        // RotationFactor is set only by kinds 266 and 276. Here it is 0.01 to
                        // 0.20, while kind 276 sets it to 0. Every other kind leaves the pooled
                        // object's old value in place.
                        particle.RotationFactor = (RandomBetween(1, 20) * 0.01f);
                        particle.Rotation = (RandomBetween(0, 10) * 0.1f);
                        particle.Origin = new Vector2(15, 15);
                        particle.Position = new Vector2(RandomBetween((int)Where.X - 35, (int)Where.X + 35),
                            RandomBetween((int)Where.Y - 25, (int)Where.Y + 25));
                        particle.EnemyState = 266;
                        particle.SpriteWidth = 30;
                        particle.SpriteHeight = 30;
                        particle.TotalFrames = 1;
                        particle.CurrentFrame = 0;
                        particle.Scale.X = 1;
                        particle.Scale.Y = particle.Scale.X;
                        particle.ColorTint = new Color(255, 255, 255, 255);
                        // X speed is 0.5 to 7.0, negated when RanVal39 is 1 to 50. Y speed is 0.5
                        // to 5.0 and is always negated, so every piece starts with negative Y.
                        // AttackTimer1 starts at 10000.
                        particle.Velocity =
                            new Vector2((RandomBetween(5, 70) * 0.1f), (RandomBetween(5, 50) * 0.1f));
                        RanVal39 = RandomBetween(1, 100);

                        if (RanVal39 < 51)
                        {
                            particle.Velocity.X = -particle.Velocity.X;
                        }

                        particle.Velocity.Y = -particle.Velocity.Y;
                        particle.AttackTimer1 = 10000;
                        break;
                    }

                    // Kind 276: a 100x100 blood sprite from one of two sheets picked by RanVal45,
                    // scattered within 25 in X and 15 in Y of Where.
                    if (Type == 276)
                    {
                        RanVal45 = RandomBetween(1, 2);

                        if (RanVal45 == 1)
                        {
                            particle.SpriteSheet = GutsBlood1Texture;
                        }

                        if (RanVal45 == 2)
                        {
                            particle.SpriteSheet = GutsBlood2Texture;
                        }

                        particle.Alive = true;
                        particle.RotationFactor = 0;
                        particle.Rotation = (RandomBetween(0, 10) * 0.1f);
                        particle.Origin = new Vector2(50, 50);
                        particle.Position = new Vector2(RandomBetween((int)Where.X - 25, (int)Where.X + 25),
                            RandomBetween((int)Where.Y - 15, (int)Where.Y + 15));
                        particle.EnemyState = 276;
                        particle.SpriteWidth = 100;
                        particle.SpriteHeight = 100;
                        particle.TotalFrames = 1;
                        particle.CurrentFrame = 0;
                        particle.Scale.X = 1;
                        particle.Scale.Y = particle.Scale.X;
                        particle.ColorTint = new Color(255, 255, 255, 255);
                        // A slow drift of 0.0 to 0.7 per axis, where RanVal39 and RanVal40 each
                        // flip one axis when they are 1 to 50.
                        particle.Velocity =
                            new Vector2((RandomBetween(0, 7) * 0.1f), (RandomBetween(0, 7) * 0.1f));
                        RanVal39 = RandomBetween(1, 100);
                        RanVal40 = RandomBetween(1, 100);

                        if (RanVal39 < 51)
                        {
                            particle.Velocity.X = -particle.Velocity.X;
                        }

                        if (RanVal40 < 51)
                        {
                            particle.Velocity.Y = -particle.Velocity.Y;
                        }

                        particle.AttackTimer1 = 10000;
                        break;
                    }

                    // Kind 5001: a 34x34 rock piece scaled 0.8 to 1.2. It is spread widely on X,
                    // up to 60 from Where, but only 5 on Y.
                    if (Type == 5001)
                    {
                        particle.Alive = true;
                        particle.Rotation = (RandomBetween(0, 10) * 0.1f);
                        particle.Origin = new Vector2(17, 17);
                        particle.Position = new Vector2(RandomBetween((int)Where.X - 60, (int)Where.X + 60),
                            RandomBetween((int)Where.Y - 5, (int)Where.Y + 5));
                        particle.EnemyState = 5001;
                        particle.SpriteWidth = 34;
                        particle.SpriteHeight = 34;
                        particle.SpriteSheet = RockPieceTexture;
                        particle.TotalFrames = 1;
                        particle.CurrentFrame = 0;
                        particle.Scale.X = (RandomBetween(8, 12) * 0.1f);
                        particle.Scale.Y = particle.Scale.X;
                        particle.ColorTint = new Color(255, 255, 255, 255);
                        // X speed is 0.5 to 4.0, negated when RanVal42 is 1 to 50. Y speed is 1.0
                        // to 5.0 and always negated.
                        particle.Velocity =
                            new Vector2((RandomBetween(5, 40) * 0.1f), (RandomBetween(10, 50) * 0.1f));
                        RanVal42 = RandomBetween(1, 100);

                        if (RanVal42 < 51)
                        {
                            particle.Velocity.X = -particle.Velocity.X;
                        }

                        particle.Velocity.Y = -particle.Velocity.Y;
                        particle.AttackTimer1 = 10000;
                        break;
                    }

                    // Monster ball aimed at Callanix's current position. It is drawn small, at 0.18
                    // to 0.24 scale on a 250x250 frame, and partly transparent.
                    if (Type == 666)
                    {
                        particle.Alive = true;
                        particle.Rotation = (RandomBetween(0, 10) * 0.1f);
                        particle.Origin = new Vector2(124, 123);
                        // The jitter moves only the start point. The aim below is taken from Where
                        // itself, so the ball flies parallel to the Where-to-Callanix line, offset
                        // by at most 4 in X and 2 in Y.
                        particle.Position = new Vector2(RandomBetween((int)Where.X - 4, (int)Where.X + 4),
                            RandomBetween((int)Where.Y - 2, (int)Where.Y + 2));
                        particle.EnemyState = 666;
                        particle.SpriteWidth = 250;
                        particle.SpriteHeight = 250;
                        particle.SpriteSheet = MonsterBallTexture;
                        particle.TotalFrames = 1;
                        particle.CurrentFrame = 0;
                        particle.Scale.X = (RandomBetween(18, 24) * 0.01f);
                        particle.Scale.Y = particle.Scale.X;
                        particle.ColorTint = new Color(255, 255, 255, 150);
                        // This random velocity is replaced by the aimed one further down. The
                        // values it draws do not reach the spawned ball.
                        particle.Velocity =
                            new Vector2((RandomBetween(5, 40) * 0.1f), (RandomBetween(10, 50) * 0.1f));
                        particle.AttackTimer1 = 10000;
                        // Atan2 takes the Y difference first and gives the direction from Where to
                        // Callanix.
                        float angle = (float)Math.Atan2(
                            Callanix.Position.Y - Where.Y,
                            Callanix.Position.X - Where.X);
                        // The cosine and sine of the angle form a unit vector, so after the
                        // multiply the ball always moves at speed 4. If Callanix is straight to the
                        // right, the angle is 0 and the velocity is (4, 0).
                        particle.Velocity =
                            new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle));
                        // When Callanix is exactly at Where, Math.Atan2(0, 0) returns 0, so the
                        // ball still launches with velocity (4, 0) instead of standing still.
                        particle.Velocity.X *= 4.0f;
                        particle.Velocity.Y *= 4.0f;
                        break;
                    }

                    // Kind 5200: the same 250x250 ball sheet at near full size, 0.85 to 1.15, with
                    // alpha 200. It has zero velocity and stays where it spawns.
                    if (Type == 5200)
                    {
                        particle.Alive = true;
                        particle.Rotation = (RandomBetween(0, 10) * 0.1f);
                        particle.Origin = new Vector2(124, 123);
                        particle.Position = new Vector2(RandomBetween((int)Where.X - 10, (int)Where.X + 10),
                            RandomBetween((int)Where.Y - 5, (int)Where.Y + 5));
                        particle.EnemyState = 5200;
                        particle.SpriteWidth = 250;
                        particle.SpriteHeight = 250;
                        particle.SpriteSheet = MonsterBallTexture;
                        particle.TotalFrames = 1;
                        particle.CurrentFrame = 0;
                        particle.Scale.X = (RandomBetween(85, 115) * 0.01f);
                        particle.Scale.Y = particle.Scale.X;
                        particle.ColorTint = new Color(255, 255, 255, 200);
                        particle.Velocity = Vector2.Zero;
                        particle.AttackTimer1 = 10000;
                        break;
                    }

                    // Kind 777: a 22x26 bone piece jittered within 15 in X and 3 in Y of Where.
                    if (Type == 777)
                    {
                        particle.Alive = true;
                        particle.Rotation = (RandomBetween(0, 10) * 0.1f);
                        particle.Origin = new Vector2(11, 13);
                        particle.Position = new Vector2(RandomBetween((int)Where.X - 15, (int)Where.X + 15),
                            RandomBetween((int)Where.Y - 3, (int)Where.Y + 3));
                        particle.EnemyState = 777;
                        particle.SpriteWidth = 22;
                        particle.SpriteHeight = 26;
                        // The 0 to 400 draw is cut into four bands of about 100, one per bone
                        // sheet. 0 to 100 picks the first, 101 to 200 the second, 201 to 300 the
                        // third and 301 to 400 the fourth, so 250 gives the third sheet.
                        RanVal43 = RandomBetween(0, 400);

                        if (RanVal43 < 101)
                        {
                            particle.SpriteSheet = Bones1Texture;
                        }

                        if (RanVal43 > 100 & RanVal43 < 201)
                        {
                            particle.SpriteSheet = Bones2Texture;
                        }

                        if (RanVal43 > 200 & RanVal43 < 301)
                        {
                            particle.SpriteSheet = Bones3Texture;
                        }

                        if (RanVal43 > 300 & RanVal43 < 401)
                        {
                            particle.SpriteSheet = Bones4Texture;
                        }

                        particle.TotalFrames = 1;
                        particle.CurrentFrame = 0;
                        particle.Scale.X = (RandomBetween(85, 115) * 0.01f);
                        particle.Scale.Y = particle.Scale.X;
                        particle.ColorTint = new Color(255, 255, 255, 255);
                        // X is drawn directly from -3.0 to 3.0, so no separate sign roll is
                        // needed. Y is -0.5 to -3.5, always negative.
                        particle.Velocity.X = (RandomBetween(-30, 30) * 0.1f);
                        particle.Velocity.Y = -(RandomBetween(5, 35) * 0.1f);
                        particle.AttackTimer1 = 10000;
                        break;
                    }

                    // Kind 989: a 20x20 smoke puff at alpha 200, scaled 0.8 to 1.2 in hundredths.
                    // It drifts 1.0 either way in X and starts with a Y of -0.5 to -2.5.
                    if (Type == 989)
                    {
                        particle.Alive = true;
                        particle.Rotation = (RandomBetween(0, 10) * 0.1f);
                        particle.Origin = new Vector2(10, 10);
                        particle.Position = new Vector2(RandomBetween((int)Where.X - 5, (int)Where.X + 5),
                            RandomBetween((int)Where.Y - 3, (int)Where.Y + 3));
                        particle.EnemyState = 989;
                        particle.SpriteWidth = 20;
                        particle.SpriteHeight = 20;
                        particle.SpriteSheet = EngineSmokeTexture;
                        particle.TotalFrames = 1;
                        particle.CurrentFrame = 0;
                        particle.Scale.X = (RandomBetween(80, 120) * 0.01f);
                        particle.Scale.Y = particle.Scale.X;
                        particle.ColorTint = new Color(255, 255, 255, 200);
                        particle.Velocity.X = (RandomBetween(-10, 10) * 0.1f);
                        particle.Velocity.Y = -(RandomBetween(5, 25) * 0.1f);
                        particle.AttackTimer1 = 10000;
                        break;
                    }
                }
            }
        }

        #endregion
    }
}
