/*
 * Spawns enemies and boss parts by reusing preallocated GameObject instances rather than creating
 * new ones. Each pooled method scans its list for the first entry whose Alive is false, resets
 * that entry's drawing, animation, health, burn and movement fields, sets Alive to true and stops
 * at the first match. If every entry is alive, the call does nothing. Single-instance enemies such
 * as Plane, Brain, Head and Hand are reset in place. Health often depends on DifficultySetting,
 * and some spawns read other objects (Callanix, Hand, Head) as they stand at the moment of the
 * call.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;
#endregion

namespace Callanix
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Game
    {
        #region Enemies

        /// <summary>
        /// Finds the first dead zombie in Zombies and brings it back at Where with the rising
        /// animation and 120 health. Velocity, Flipper and Origin are not set here, so they keep
        /// whatever the slot last held.
        /// </summary>
        public void GenerateZombie(Vector2 Where)
        {
            //Find a free asset in the list
            foreach (GameObject g in Zombies)
            {
                // A dead entry is free for reuse. The break below ensures that each call revives
                // at most one zombie, even when several slots are free.
                if (g.Alive == false)
                {
                    // Tint and shadow are reset because the slot may have been tinted or darkened
                    // while it burned or died in its last life.
                    g.ColorTint       = Color.White;
                    g.Shadow          = Color.TransparentWhite;
                    g.FireDamageRackUp= 0;
                    g.OnFire          = false;
                    g.Alive           = true;
                    // The zombie starts on its rising sheet at frame 0. With TotalFrames 6 and
                    // AnimationSpeed 350, the rise plays over six frames at that per-frame
                    // interval before other code moves it on.
                    g.SpriteSheet     = UndeadRiseTexture;
                    g.CurrentFrame    = 0;
                    g.TotalFrames     = 6;
                    g.AnimationSpeed  = 350;
                    g.Position        = Where;
                    g.EnemyState      = 1;
                    g.Health          = 120;
                    // Stopping a cue that is already playing lets Play start it again from the
                    // beginning, so two zombies spawned close together each get an audible spawn
                    // sound.
                    if (ZombieSpawnSE.State == SoundState.Playing)
                        ZombieSpawnSE.Stop();
                    ZombieSpawnSE.Play();

                    // Without this break the loop would go on and revive every free zombie in the
                    // pool at the same position.
                    break; //We got what we needed
                }
            }
        }

        /// <summary>
        /// Tanks come back with full health and no burn state, facing Callanix. If the pool has no
        /// free slot, nothing happens.
        /// </summary>
        public void GenerateSoldierTank(Vector2 where)
        {
            foreach (GameObject g in SoldierTanks)
            {
                // Only a dead tank is reused. When every tank is alive, the spawn request is
                // dropped without a signal to the caller.
                if (g.Alive == false)
                {
                    g.Shadow          = Color.TransparentWhite;
                    g.ColorTint       = Color.White;
                    g.FireDamageRackUp= 0;
                    g.OnFire          = false;
                    g.Alive           = true;
                    g.Position        = where;
                    g.CurrentFrame    = 0;
                    g.EnemyState      = 1;
                    // Tank health is fixed at 20 and does not depend on DifficultySetting, unlike
                    // several other enemies in this file.
                    g.Health          = 20;
                    g.Origin.X        = 80;
                    g.SpriteSheet     = SoldierTankRollTexture;

                    // The tank faces Callanix. It stays unflipped when it spawns to his right and is
                    // mirrored when it spawns level with him or to his left. The origin moves from
                    // 80 to 70 so the mirrored sprite lines up with its pivot.
                    if (g.Position.X > Callanix.Position.X)
                    {
                        g.Flipper   = SpriteEffects.None;
                        g.Origin.X  = 80;
                    }
                    else
                    {
                        g.Flipper   = SpriteEffects.FlipHorizontally;
                        g.Origin.X  = 70;
                    }
                    break;
                }
            }
        }

        /// <summary>
        /// Revives the first free portal at where, drawn at scale. Health, EnemyState and animation
        /// fields are left untouched, so the portal keeps the frame state of its previous use.
        /// </summary>
        public void GeneratePortal(Vector2 where, Vector2 scale)
        {
            foreach (GameObject g in Portals)
            {
                if (g.Alive == false)
                {
                    // Alive is set before the other fields. This is safe because nothing else runs
                    // between these assignments and the break.
                    g.Alive = true;

                    g.Scale = scale;
                    g.Position          = where;

                    // An all-zero colour gives the portal a fully transparent shadow. ColorTint
                    // below is opaque white, so the sprite is drawn untinted.
                    g.Shadow            = new Color(0, 0, 0, 0);
                    // The origin is the centre of one sprite frame, so scale and rotation act
                    // around the portal's middle. For example, a 200 by 120 frame gives an origin
                    // of (100, 60).
                    g.Origin            = new Vector2(g.SpriteWidth / 2, g.SpriteHeight / 2);
                    g.ColorTint         = new Color(255, 255, 255, 255);
                    break;
                }
            }
        }

        /// <summary>
        /// Unlike the pooled spawns, the plane is a single object. The Alive guard stops a second
        /// call from restarting a plane that is already flying.
        /// </summary>
        public void GeneratePlane()
        {
            // When the plane is already alive, the method returns without change, and the idle
            // sound below does not play a second time.
            if (Plane.Alive == false)
            {
                Plane.Alive           = true;
                Plane.OnFire          = false;
                Plane.Shadow          = Color.TransparentWhite;
                Plane.FireDamageRackUp= 0;
                Plane.Origin          = Vector2.Zero;
                Plane.Velocity        = Vector2.Zero;
                Plane.Flipper         = SpriteEffects.None;
                // The frame size is set on every spawn because it drives how much of
                // PlaneIdleTexture is drawn, and an earlier state may have changed it.
                Plane.SpriteWidth     = 700;
                Plane.SpriteHeight    = 340;
                Plane.CurrentFrame    = 0;
                Plane.TotalFrames     = 1;
                Plane.SpriteSheet     = PlaneIdleTexture;
                Plane.Health          = 100;

                // Health is 100 by default and 80 when DifficultySetting is 1. Every other setting
                // keeps 100.
                if (DifficultySetting == 1)
                {
                    Plane.Health      = 80;
                }

                Plane.EnemyState      = 1;
                // The expression works out to (-720, -300), so the plane starts left of and above
                // the screen's origin and must move in from there.
                Plane.Position        = new Vector2(-600 - 120, 175 - 475);
                Plane.ColorTint       = Color.White;
                Plane.Rotation        = 0;
                // The idle sound starts only on a real spawn, because this code sits inside the
                // Alive guard.
                PlaneIdleSound.Play();
                Plane.ParticleTimer   = 80;
                Plane.ParticleTimer2  = 120;
                Plane.ParticleTimer3  = 120;
            }
        }

        /// <summary>
        /// Revives the first dead bat at Where with a short, randomised diagonal flight and counts
        /// it in TotalEnemiesAlive.
        /// </summary>
        public void GenerateBat(Vector2 Where)
        {
            //Find a free asset in the list
            foreach (GameObject g in BatBodies)
            {
                if (g.Alive == false)
                {
                    // Bats use a transparent black shadow, while most ground enemies here use
                    // transparent white. ColorTint is not reset for bats.
                    g.Shadow         = Color.TransparentBlack;
                    g.FireDamageRackUp= 0;
                    g.OnFire          = false;
                    g.Alive           = true;
                    g.Position        = Where;
                    g.EnemyState      = 1;
                    g.Health          = 8;

                    // Bats have 8 health normally and 5 when DifficultySetting is 1.
                    if (DifficultySetting == 1)
                        g.Health      = 5;

                    g.Origin          = new Vector2(65, 50);
                    g.AttackTimer1    = 5000;
                    // The bat always moves left at 3 units per update. The vertical part set next
                    // replaces the Y of 0 from this line.
                    g.Velocity        = new Vector2(-3, 0);

                    // The vertical speed is a random value from RandomBetween(1, 4), applied
                    // downward at first.
                    g.Velocity.Y      = RandomBetween(1, 4);

                    int Bla = 0;

                    // A second draw picks the vertical direction. When it returns 1, the Y speed
                    // is negated so the bat climbs instead of dropping. For example, Y = 3 with
                    // Bla = 1 becomes -3.
                    Bla = RandomBetween(1, 2);

                    if (Bla == 1)
                        g.Velocity.Y = -g.Velocity.Y;

                    // GenerateBat is the only spawn method in this file that increments
                    // TotalEnemiesAlive. A bat that finds no free slot is not counted, because
                    // this line sits inside the match.
                    TotalEnemiesAlive++;
                    break; //We got what we needed
                }
            }
        }

        /// <summary>
        /// Revives the first free blob at Where, starting with its falling animation, no velocity
        /// and 20 health. CurrentFrame is not reset here.
        /// </summary>
        public void GenerateNewBlob(Vector2 Where)
        {
            //Find a free asset in the list
            foreach (GameObject g in NewBlobs)
            {
                if (g.Alive == false)
                {
                    g.Alive            = true;
                    g.Shadow           = Color.TransparentWhite;
                    g.ColorTint        = Color.White;
                    g.FireDamageRackUp = 0;
                    g.OnFire           = false;
                    g.SpriteSheet      = NewBlobFallTexture;
                    g.TotalFrames      = 4;
                    g.AnimationSpeed   = 100;
                    g.Position         = Where;
                    g.Health           = 20;
                    g.Velocity         = Vector2.Zero;
                    g.Flipper          = SpriteEffects.None;
                    // The origin (90, 117) sets the pivot inside the frame where Position is
                    // anchored. Ogres use the same pivot.
                    g.Origin           = new Vector2(90, 117);
                    g.EnemyState       = 1;
                    // Each blob gets its own AttackRate1 drawn from 2000 to 4000, so blobs spawned
                    // together do not stay in step.
                    g.AttackRate1      = RandomBetween(2000,4000);
                    g.ParticleTimer    = 500;

                    break; //We got what we needed
                }
            }
        }

        /// <summary>
        /// Revives the first free slot in Bastards at Where on its idle sheet, with 4 health and no
        /// movement. Health does not depend on DifficultySetting.
        /// </summary>
        public void GenerateBastard(Vector2 Where)
        {
            //Find a free asset in the list
            foreach (GameObject g in Bastards)
            {
                if (g.Alive == false)
                {
                    g.Alive            = true;
                    g.Shadow           = Color.TransparentWhite;
                    g.ColorTint        = Color.White;
                    g.FireDamageRackUp = 0;
                    g.OnFire           = false;
                    g.SpriteSheet      = BastardIdleTexture;
                    g.TotalFrames      = 4;
                    g.AnimationSpeed   = 150;
                    g.Position         = Where;
                    g.Health           = 4;
                    g.Velocity         = Vector2.Zero;
                    g.Flipper          = SpriteEffects.None;
                    g.Origin           = new Vector2(95,89);
                    g.EnemyState       = 1;
                    // AttackRate1 is drawn from 1000 to 2000, a shorter range than the blob's 2000
                    // to 4000.
                    g.AttackRate1      = RandomBetween(1000, 2000);
                    g.ParticleTimer    = 500;

                    break; //We got what we needed
                }
            }
        }

        /// <summary>
        /// Revives the first free ogre at Where on its idle sheet and plays the ogre spawn sound.
        /// The sound plays only when a slot was found.
        /// </summary>
        public void GenerateOgre(Vector2 Where)
        {
            //Find a free asset in the list
            foreach (GameObject g in Ogres)
            {
                if (g.Alive == false)
                {
                    g.Shadow           = Color.TransparentWhite;
                    g.ColorTint        = Color.White;
                    g.FireDamageRackUp = 0;
                    g.OnFire           = false;
                    g.Alive            = true;
                    g.SpriteSheet      = OgreIdleTexture;
                    g.TotalFrames      = 4;
                    g.AnimationSpeed   = 300;
                    g.Position         = Where;
                    // Ogre health is 40 by default, 28 when DifficultySetting is 1 and 34 when it
                    // is 2. Any other setting keeps 40.
                    g.Health           = 40;

                    if (DifficultySetting == 1)
                        g.Health       = 28;

                    if (DifficultySetting == 2)
                        g.Health       = 34;

                    g.Velocity         = Vector2.Zero;
                    g.Flipper          = SpriteEffects.None;
                    g.Origin           = new Vector2(90, 117);
                    g.EnemyState       = 1;

                    // Unlike the zombie and skeleton spawns, this cue is not stopped first, so a
                    // repeated Play on the same sound may not restart it.
                    OgreSpawnSE.Play();

                    break; //We got what we needed
                }
            }
        }

        /// <summary>
        /// Revives the first free mortar at horizontal position xPos on a fixed ground line, facing
        /// Flip, and starts the quake loop if it is not already running.
        /// </summary>
        public void GenerateMortar(float xPos, SpriteEffects Flip)
        {
            //Find a free asset in the list
            foreach (GameObject g in Mortars)
            {
                if (g.Alive == false)
                {
                    g.Shadow           = Color.TransparentWhite;
                    g.ColorTint        = Color.White;
                    g.FireDamageRackUp = 0;
                    g.OnFire           = false;
                    g.Alive            = true;
                    g.CurrentFrame     = 0;
                    g.SpriteSheet      = MortarTexture;
                    g.TotalFrames      = 1;
                    g.AnimationSpeed   = 100;
                    // The vertical position is always 598, so callers choose only the horizontal
                    // place. The mortar then rises from there because of the velocity below.
                    g.Position         = new Vector2(xPos, 598);
                    g.Health           = 30;

                    if (DifficultySetting == 1)
                        g.Health       = 22;

                    // A velocity of (0, -1) moves the mortar one unit up per update, with no
                    // sideways drift whichever way it faces.
                    g.Velocity         = new Vector2(0, -1);
                    g.Flipper          = Flip;
                    g.Origin           = Vector2.Zero;
                    g.Ammo             = 0;
                    g.EnemyState       = 1;
                    g.ParticleTimer    = 100;

                    // The loop starts only from the Stopped state. Several mortars therefore share
                    // one running loop instead of each starting it again, and a paused loop is not
                    // resumed here.
                    if (QuakeLoop.State == SoundState.Stopped)
                        QuakeLoop.Play();

                    break; //We got what we needed
                }
            }
        }

        /// <summary>
        /// Revives the first free monster above the screen at xPos, drawn at double scale and
        /// falling diagonally in the direction set by Flip.
        /// </summary>
        public void GenerateMonster(float xPos, SpriteEffects Flip)
        {
            //Find a free asset in the list
            foreach (GameObject g in Monsters)
            {
                if (g.Alive == false)
                {
                    g.Shadow           = Color.TransparentWhite;
                    g.ColorTint        = Color.White;
                    g.FireDamageRackUp = 0;
                    g.OnFire           = false;
                    g.Alive            = true;
                    g.CurrentFrame     = 0;
                    g.SpriteSheet      = MonsterDropTexture;
                    g.TotalFrames      = 1;
                    g.AnimationSpeed   = 200;
                    // A Y of -575 puts the monster above the top of the view, so it enters by
                    // dropping.
                    g.Position         = new Vector2(xPos, -575);
                    g.Health           = 50;
                    if (DifficultySetting == 1)
                        g.Health       = 35;

                    // An unflipped monster drifts left at (-1, 1). A mirrored one drifts right at
                    // (1, 1). Both descend one unit per update.
                    if (Flip == SpriteEffects.None)
                        g.Velocity         = new Vector2(-1, 1);
                    else
                        g.Velocity         = new Vector2(1, 1);

                    g.Flipper          = Flip;
                    g.Origin           = Vector2.Zero;
                    g.Ammo             = 0;
                    g.EnemyState       = 1;
                    // AttackRate1 is drawn from 1000 to 3000 for each monster.
                    g.AttackRate1      = RandomBetween(1000, 3000);
                    g.Scale            = new Vector2(2, 2);

                    break; //We got what we needed
                }
            }
        }

        /// <summary>
        /// Launches up to four skull bombs from one point in a fan of arcs, then plays the mortar
        /// fire sound.
        /// </summary>
        public void GenerateSkullBomb(Vector2 Where, SpriteEffects Flip)
        {
            //Find a free asset in the list
            foreach (GameObject g in SkullBombs)
            {
                // Each of the four loops takes the first dead bomb. Because the loop before it has
                // just set its pick to alive, the next loop lands on a different slot. With fewer
                // than four free bombs, fewer are launched.
                if (g.Alive == false)
                {
                    g.Shadow           = Color.TransparentWhite;
                    g.ColorTint        = Color.White;
                    g.Alive            = true;
                    g.CurrentFrame     = 0;
                    g.SpriteSheet      = SkullBombTexture;
                    g.TotalFrames      = 3;
                    g.AnimationSpeed   = 100;
                    g.Position         = Where;
                    g.Flipper          = Flip;
                    g.Health           = 1;
                    g.Origin           = new Vector2(23, 23);
                    // Both parts are negated, so by default the bomb flies left and upward. For
                    // example, draws of 60 and 60 give (-6.0, -6.0). This first bomb takes the
                    // mid-range horizontal speed of 5.8 to 6.8.
                    g.Velocity         = new Vector2(-(RandomBetween(58, 68) * .1f), -(RandomBetween(58, 62)  * .1f));

                    // For a mirrored launch, the horizontal speed turns positive so the bomb flies
                    // right. The pivot moves from 23 to 27 so the flipped sprite lines up.
                    if (g.Flipper == SpriteEffects.FlipHorizontally)
                    {
                        g.Origin.X     = 27;
                        g.Velocity.X   = -(g.Velocity.X);
                    }
                    g.Ammo             = 0;
                    g.EnemyState       = 1;
                    g.Scale            = new Vector2(1, 1);

                    break; //We got what we needed
                }
            }

            // Second bomb, set up like the first but with the fastest horizontal range.
            foreach (GameObject g in SkullBombs)
            {
                if (g.Alive == false)
                {
                    g.Shadow           = Color.TransparentWhite;
                    g.ColorTint        = Color.White;
                    g.Alive            = true;
                    g.CurrentFrame     = 0;
                    g.SpriteSheet      = SkullBombTexture;
                    g.TotalFrames      = 3;
                    g.AnimationSpeed   = 100;
                    g.Position         = Where;
                    g.Flipper          = Flip;
                    g.Health           = 1;
                    g.Origin           = new Vector2(23, 23);
                    // The horizontal speed here is 6.8 to 7.8, so this bomb lands furthest. The
                    // vertical speed stays in the same 5.8 to 6.2 band as the others.
                    g.Velocity         = new Vector2(-(RandomBetween(68, 78) * .1f), -(RandomBetween(58, 62)  * .1f));

                    if (g.Flipper == SpriteEffects.FlipHorizontally)
                    {
                        g.Origin.X     = 27;
                        g.Velocity.X   = -(g.Velocity.X);
                    }
                    g.Ammo             = 0;
                    g.EnemyState       = 1;
                    g.Scale            = new Vector2(1, 1);

                    break; //We got what we needed
                }
            }

            // Third bomb, with a slower horizontal range.
            foreach (GameObject g in SkullBombs)
            {
                if (g.Alive == false)
                {
                    g.Shadow           = Color.TransparentWhite;
                    g.ColorTint        = Color.White;
                    g.Alive            = true;
                    g.CurrentFrame     = 0;
                    g.SpriteSheet      = SkullBombTexture;
                    g.TotalFrames      = 3;
                    g.AnimationSpeed   = 100;
                    g.Position         = Where;
                    g.Flipper          = Flip;
                    g.Health           = 1;
                    g.Origin           = new Vector2(23, 23);
                    // A horizontal draw of 48 to 58 gives 4.8 to 5.8, a shorter arc than the first
                    // two bombs.
                    g.Velocity         = new Vector2(-(RandomBetween(48, 58) * .1f), -(RandomBetween(58, 62)  * .1f));

                    if (g.Flipper == SpriteEffects.FlipHorizontally)
                    {
                        g.Origin.X     = 27;
                        g.Velocity.X   = -(g.Velocity.X);
                    }
                    g.Ammo             = 0;
                    g.EnemyState       = 1;
                    g.Scale            = new Vector2(1, 1);

                    break; //We got what we needed
                }
            }

            // Fourth bomb, the slowest and shortest arc.
            foreach (GameObject g in SkullBombs)
            {
                if (g.Alive == false)
                {
                    g.Shadow           = Color.TransparentWhite;
                    g.ColorTint        = Color.White;
                    g.Alive            = true;
                    g.CurrentFrame     = 0;
                    g.SpriteSheet      = SkullBombTexture;
                    g.TotalFrames      = 3;
                    g.AnimationSpeed   = 100;
                    g.Position         = Where;
                    g.Flipper          = Flip;
                    g.Health           = 1;
                    g.Origin           = new Vector2(23, 23);
                    // A horizontal draw of 28 to 40 gives 2.8 to 4.0, so this bomb lands closest
                    // to the launch point.
                    g.Velocity         = new Vector2(-(RandomBetween(28, 40) * .1f), -(RandomBetween(58, 62)  * .1f));

                    if (g.Flipper == SpriteEffects.FlipHorizontally)
                    {
                        g.Origin.X     = 27;
                        g.Velocity.X   = -(g.Velocity.X);
                    }
                    g.Ammo             = 0;
                    g.EnemyState       = 1;
                    g.Scale            = new Vector2(1, 1);

                    break; //We got what we needed
                }
            }

            // The fire sound plays even when no bomb slot was free, because it sits after all four
            // loops.
            MortarFireSE.Play();
        }

        /// <summary>
        /// Revives the first free skeleton at Where with its seven-frame rising animation and 1
        /// health, then restarts the skeleton spawn sound.
        /// </summary>
        public void GenerateSkele(Vector2 Where)
        {
            //Find a free asset in the list
            foreach (GameObject g in Skeles)
            {
                if (g.Alive == false)
                {
                    g.Shadow           = Color.TransparentWhite;
                    g.ColorTint        = Color.White;
                    g.FireDamageRackUp = 0;
                    g.OnFire           = false;
                    g.Alive            = true;
                    g.CurrentFrame     = 0;
                    g.SpriteSheet      = SkeleRiseTexture;
                    g.TotalFrames      = 7;
                    g.AnimationSpeed   = 200;
                    g.Position         = Where;
                    g.Health           = 1;
                    g.Velocity         = Vector2.Zero;
                    g.Flipper          = SpriteEffects.None;
                    g.Origin           = new Vector2(55, 55);
                    g.Ammo             = 0;
                    g.EnemyState       = 1;
                    // Stopping a playing instance first lets each new skeleton restart the cue
                    // from the beginning.
                    if (SkeleSpawnSound.State == SoundState.Playing)
                        SkeleSpawnSound.Stop();
                    SkeleSpawnSound.Play();

                    break; //We got what we needed
                }
            }
        }

        /// <summary>
        /// Spawns a tongue skeleton at a fixed point on the Hand sprite and launches it up and to
        /// the right with a burst of particles. Hand must already be placed, because its current
        /// position is read.
        /// </summary>
        public void GenerateTongueSkele()
        {
            //Find a free asset in the list
            foreach (GameObject g in TongueSkeles)
            {
                if (g.Alive == false)
                {
                    g.Shadow           = Color.TransparentWhite;
                    g.ColorTint        = Color.White;
                    g.FireDamageRackUp = 0;
                    g.OnFire           = false;
                    g.Alive            = true;
                    g.CurrentFrame     = 0;
                    g.SpriteSheet      = TongueSkeleRiseTexture;
                    g.TotalFrames      = 7;
                    g.AnimationSpeed   = 200;
                    // Position minus Origin gives Hand's top-left corner. The offset (358, 264) is
                    // added from there, so the spawn point follows wherever Hand is drawn.
                    g.Position         = new Vector2(Hand.Position.X - Hand.Origin.X + 358, Hand.Position.Y - Hand.Origin.Y + 264);
                    g.Health           = 3;
                    // A starting velocity of (5, -10) throws the skeleton right and sharply upward
                    // from the hand.
                    g.Velocity         = new Vector2(5, -10);
                    // Ammo is set to a random value from 70 to 800 instead of 0 as in the other
                    // spawns.
                    g.Ammo             = RandomBetween(70,800);
                    g.Flipper          = SpriteEffects.None;
                    g.Origin           = new Vector2(51, 60);
                    g.EnemyState       = 1;
                    if (SkeleSpawnSound.State == SoundState.Playing)
                        SkeleSpawnSound.Stop();
                    SkeleSpawnSound.Play();
                    // The particle effect uses the skeleton's final spawn position, so it must run
                    // after Position is set above.
                    GenerateParticleEffect(g.Position, 777);
                    break; //We got what we needed
                }
            }
        }

        /// <summary>
        /// Revives the first free fodder at Where on its single-frame jump sheet with 1 health and
        /// plays the fodder spawn sound.
        /// </summary>
        public void GenerateFodder(Vector2 Where)
        {
            //Find a free asset in the list
            foreach (GameObject g in Fodders)
            {
                if (g.Alive == false)
                {
                    g.Shadow           = Color.TransparentWhite;
                    g.ColorTint        = Color.White;
                    g.Alive            = true;
                    g.FireDamageRackUp = 0;
                    g.OnFire           = false;
                    g.SpriteSheet      = FodderJumpTexture;
                    g.TotalFrames      = 1;
                    g.CurrentFrame     = 0;
                    g.EnemyState       = 1;
                    g.AnimationSpeed   = 100;
                    g.Position         = Where;
                    g.Health           = 1;
                    g.Velocity         = Vector2.Zero;
                    g.Flipper          = SpriteEffects.None;
                    g.Origin           = new Vector2(50, 59);
                    // Both branches end in Play. The Stop in the first branch lets a sound that is
                    // already playing restart from the start.
                    if (FodderSpawnSound.State == SoundState.Playing)
                    {
                        FodderSpawnSound.Stop();
                        FodderSpawnSound.Play();
                    }
                    else
                        FodderSpawnSound.Play();
                    break; //We got what we needed
                }
            }
        }

        /// <summary>
        /// Revives the first free tub soldier at Where on its idle sheet with 1 health. The frame
        /// size is set on each spawn.
        /// </summary>
        public void GenerateTubSoldier(Vector2 Where)
        {
            //Find a free asset in the list
            foreach (GameObject g in TubSoldiers)
            {
                if (g.Alive == false)
                {
                    g.Alive            = true;
                    g.ColorTint        = Color.White;
                    g.OnFire           = false;
                    g.FireDamageRackUp = 0;
                    g.Shadow           = Color.TransparentWhite;
                    g.SpriteSheet      = TubSoldierIdleTexture;
                    g.TotalFrames      = 4;
                    g.AnimationSpeed   = 100;
                    g.CurrentFrame     = 0;
                    // A frame of 120 by 160 sets how the four-frame idle strip is sliced. The
                    // origin below is measured inside this frame.
                    g.SpriteWidth      = 120;
                    g.SpriteHeight     = 160;
                    g.Health           = 1;
                    g.Position         = Where;
                    g.Origin           = new Vector2(54, 66);
                    g.EnemyState       = 1; //he's just getting out of the tub
                    g.Velocity         = Vector2.Zero;

                    break; //We got what we needed
                }
            }
        }

        /// <summary>
        /// Revives the first free biker at Where on its idle sheet with 5 health, drawn at three
        /// times size with a dimmed tint.
        /// </summary>
        public void GenerateBiker(Vector2 Where)
        {
            //Find a free asset in the list
            foreach (GameObject g in Bikers)
            {
                if (g.Alive == false)
                {
                    g.Shadow           = Color.TransparentBlack;
                    g.FireDamageRackUp = 0;
                    g.Alive            = true;
                    g.OnFire           = false;
                    g.SpriteSheet      = BikerIdleTexture;
                    g.TotalFrames      = 5;
                    g.CurrentFrame     = 0;
                    g.AnimationSpeed   = 100;
                    g.EnemyState       = 1;
                    g.Position         = Where;
                    // Two different spawn sounds start together, so each biker spawn layers both.
                    BikerSpawn1SE.Play();
                    BikerSpawn2SE.Play();
                    g.Health           = 5;
                    g.Velocity         = Vector2.Zero;
                    // Scale 3 also enlarges the pivot offset (114, 108), because the origin is
                    // given in unscaled frame pixels.
                    g.Scale            = new Vector2(3,3);
                    g.Origin           = new Vector2(114, 108);
                    g.AttackRate1      = RandomBetween(1000, 7000);
                    // The tint halves the colour channels and lowers alpha to 200, so the biker is
                    // drawn darker and slightly see-through compared with the white tint used
                    // elsewhere.
                    g.ColorTint        = new Color(125, 125, 125, 200);
                    break; //We got what we needed
                }
            }
        }

        /// <summary>
        /// Revives the first free cloud gal at Where on her crawl sheet with 16 health, no movement
        /// and fixed attack timing, then plays the cloud spawn sound.
        /// </summary>
        public void GenerateCloudGal(Vector2 Where)
        {
            //Find a free asset in the list
            foreach (GameObject g in CloudGals)
            {
                if (g.Alive == false)
                {
                    g.ColorTint        = Color.White;
                    g.Shadow           = Color.TransparentWhite;
                    g.FireDamageRackUp = 0;
                    g.OnFire           = false;
                    g.Alive            = true;
                    g.EnemyState       = 1;
                    g.Origin           = new Vector2(82, 47);
                    g.SpriteSheet      = CloudGalCrawlTexture;
                    g.TotalFrames      = 1;
                    g.AnimationSpeed   = 300;
                    g.Flipper          = SpriteEffects.None;
                    g.Velocity         = Vector2.Zero;
                    g.Health           = 16;
                    g.Position         = Where;
                    // Timing is fixed rather than random: AttackRate1 is 1500 and AttackTimer1
                    // starts at 1000.
                    g.AttackRate1      = 1500;
                    g.AttackTimer1     = 1000;
                    g.Ammo             = 0;
                    CloudSpawnSE.Play();
                    break; //We got what we needed
                }
            }
        }

        /// <summary>
        /// Revives the first free skull gal at Where, facing Flip, on her landing sheet with 10
        /// health, falling with a small random drift.
        /// </summary>
        public void GenerateSkullGal(Vector2 Where, SpriteEffects Flip)
        {
            //Find a free asset in the list
            foreach (GameObject g in SkullGals)
            {
                if (g.Alive == false)
                {
                    g.ColorTint        = Color.White;
                    g.FireDamageRackUp = 0;
                    g.Shadow           = Color.TransparentWhite;
                    g.OnFire           = false;
                    g.Alive            = true;
                    g.EnemyState       = 1;
                    g.Origin           = new Vector2(57, 77);

                    // A mirrored sprite moves the pivot's X from 57 to 43 so that it matches the
                    // flipped image.
                    if (Flip == SpriteEffects.FlipHorizontally)
                        g.Origin.X     = 43;

                    g.SpriteSheet      = SkullGalLandTexture;
                    g.TotalFrames      = 1;
                    g.Flipper          = Flip;

                    g.AnimationSpeed   = 300;
                    // The horizontal drift is RandomBetween(0, 2) times 0.1, so at most 0.2 and
                    // always rightward or zero. The fall speed is fixed at 2.
                    g.Velocity         = new Vector2(RandomBetween(0,2) * .1f,2);
                    g.Health           = 10;
                    g.Ammo             = 0;
                    g.Position         = Where;

                    break; //We got what we needed
                }
            }
        }

        #endregion

        #region Bosses

        /// <summary>
        /// Resets the single Brain boss in place and locks scrolling. There is no Alive check, so a
        /// second call restarts a living brain with full health.
        /// </summary>
        public void GenerateBrain()
        {
            Brain.OnFire             = false;
            Brain.FireDamageRackUp   = 0;
            Brain.Alive              = true;

            // ScrollLock is set here, next to the boss reset, so the view stops scrolling once the
            // boss fight begins.
            ScrollLock               = true;
            Brain.Shadow             = Color.TransparentBlack;
            Brain.EnemyState         = 1;
            Brain.SpriteSheet        = BrainEyeMoveTexture;
            Brain.TotalFrames        = 2;
            Brain.AnimationSpeed     = 200;
            Brain.Origin             = Vector2.Zero;
            Brain.Position           = new Vector2(1280, 100);
            Brain.Rotation           = 0;
            Brain.OnFire             = false;
            Brain.CurrentFrame       = 0;
            // The brain has 220 health, or 150 when DifficultySetting is 1. No other setting
            // changes it.
            Brain.Health             = 220;
            if (DifficultySetting == 1)
                Brain.Health         = 150;

            Brain.AttackRate1        = 3000;
            Brain.AttackTimer1       = 10000;
        }

        /// <summary>
        /// Resets the single FleshBall in place near the bottom, with 1 health, rising slowly, and
        /// locks scrolling.
        /// </summary>
        public void GenerateFleshBall()
        {
            FleshBall.Alive              = true;
            ScrollLock               = true;
            FleshBall.Shadow             = Color.TransparentBlack;
            FleshBall.EnemyState         = 1;
            FleshBall.SpriteSheet        = FleshBallTexture;
            FleshBall.TotalFrames        = 1;
            FleshBall.AnimationSpeed     = 200;
            // The large origin (372, 326) puts the pivot deep inside the sprite, so Position (300,
            // 941) marks that inner point rather than the top-left corner.
            FleshBall.Origin             = new Vector2(372, 326);
            FleshBall.Position           = new Vector2(300, 941);
            FleshBall.Rotation           = 0;
            FleshBall.CurrentFrame       = 0;
            FleshBall.Health             = 1;

            FleshBall.AttackRate1        = 3000;
            FleshBall.AttackTimer1       = 10000;
            FleshBall.Velocity           = Vector2.Zero;
            // The velocity is first cleared and then given Y = -1, so the ball rises one unit per
            // update with no sideways motion.
            FleshBall.Velocity.Y         = -1;
            FleshBall.RotationFactor     = 0;
        }

        /// <summary>
        /// Places HeadMask over Head and sends it drifting up and left. Head's position and origin
        /// are copied as they are at the time of the call.
        /// </summary>
        public void GenerateHeadMask()
        {
            HeadMask.Alive                = true;
            HeadMask.Shadow               = Color.TransparentBlack;
            HeadMask.EnemyState           = 1;
            HeadMask.SpriteWidth          = 450;
            HeadMask.SpriteHeight         = 400;
            HeadMask.SpriteSheet          = HeadBlurTexture;
            HeadMask.TotalFrames          = 1;
            HeadMask.AnimationSpeed       = 300;
            HeadMask.Origin               = Vector2.Zero;
            HeadMask.Rotation             = 0;
            HeadMask.CurrentFrame         = 0;
            // HeadMask starts with 0 health, unlike Head's 10.
            HeadMask.Health               = 0;
            HeadMask.AttackRate1          = 3000;
            HeadMask.AttackTimer1         = 10000;
            // Vector2 is a value type, so these are snapshots. If Head moves later, the mask does
            // not follow unless other code updates it.
            HeadMask.Position             = Head.Position;
            HeadMask.Origin               = Head.Origin;
            HeadMask.Velocity             = new Vector2(-3, -1);
        }

        /// <summary>
        /// Resets the single Head boss part on its emerge sheet with 10 health and no movement.
        /// Position is not set, so Head appears wherever it was last placed.
        /// </summary>
        public void GenerateHead()
        {
            Head.Alive               = true;
            Head.Shadow              = Color.TransparentBlack;
            Head.EnemyState          = 1;
            Head.SpriteSheet         = HeadEmergeTexture;
            Head.TotalFrames         = 5;
            Head.AnimationSpeed      = 300;
            Head.Origin              = Vector2.Zero;
            Head.Rotation            = 0;
            Head.CurrentFrame        = 0;
            Head.Health              = 10;
            Head.AttackRate1         = 3000;
            Head.AttackTimer1        = 10000;
            Head.Velocity            = Vector2.Zero;
        }

        /// <summary>
        /// Resets FleshTongue on its first emerge sheet with 10 health. Like Head, it keeps its
        /// last position.
        /// </summary>
        public void GenerateFleshTongue()
        {
            FleshTongue.Alive               = true;
            FleshTongue.Shadow              = Color.TransparentBlack;
            FleshTongue.EnemyState          = 1;
            FleshTongue.SpriteSheet         = FleshTongueEmerge1Texture;
            FleshTongue.TotalFrames         = 5;
            FleshTongue.AnimationSpeed      = 200;
            FleshTongue.Origin              = Vector2.Zero;
            FleshTongue.Rotation            = 0;
            FleshTongue.CurrentFrame        = 0;
            FleshTongue.Health              = 10;
            FleshTongue.AttackRate1         = 3000;
            FleshTongue.AttackTimer1        = 10000;
            FleshTongue.Velocity            = Vector2.Zero;
        }
        
        /// <summary>
        /// Resets the single Hand on its emerge sheet. It keeps its previous position, which
        /// GenerateTongueSkele later reads to place new skeletons.
        /// </summary>
        public void GenerateHand()
        {
            Hand.Alive               = true;
            Hand.Shadow              = Color.TransparentBlack;
            Hand.EnemyState          = 1;
            Hand.SpriteSheet         = HandEmergeTexture;
            Hand.TotalFrames         = 5;
            Hand.AnimationSpeed      = 280;
            Hand.Origin              = Vector2.Zero;
            Hand.Rotation            = 0;
            Hand.CurrentFrame        = 0;
            // Hand has 348 health, far more than Head or FleshTongue, and this value does not
            // depend on DifficultySetting.
            Hand.Health              = 348;
            Hand.AttackRate1         = 3000;
            Hand.AttackTimer1        = 10000;
            Hand.Velocity            = Vector2.Zero;
        }

        /// <summary>
        /// Revives the first free brain hole at Where and plays its six-frame opening animation.
        /// Health, tint and origin are not reset.
        /// </summary>
        public void GenerateBrainHole(Vector2 Where)
        {
            //Find a free asset in the list
            foreach (GameObject g in BrainHoles)
            {
                if (g.Alive == false)
                {
                    g.Shadow        = Color.TransparentWhite;
                    g.Alive         = true;
                    g.Position      = Where;
                    g.AnimationSpeed= 300;
                    g.EnemyState    = 1;
                    g.SpriteSheet   = BrainHoleOpeningTexture;
                    g.TotalFrames   = 6;
                    g.CurrentFrame  = 0;
                    break; //We got what we needed
                }
            }
        }

        /// <summary>
        /// Revives the first free brain chunk at Where with 6 health and sends it rolling
        /// horizontally.
        /// </summary>
        public void GenerateBrainChunk(Vector2 Where)
        {
            foreach (GameObject g in BrainChunks)
            {
                if (g.Alive == false)
                {
                    g.OnFire           = false;
                    g.FireDamageRackUp = 0;
                    g.Alive            = true;
                    g.Health           = 6;
                    g.ColorTint        = Color.White;
                    g.Shadow           = Color.TransparentWhite;
                    g.Origin           = new Vector2(56, 50);
                    g.Position         = Where;
                    g.EnemyState       = 1;
                    g.Rotation         = 0;
                    g.SpriteSheet      = BrainChunkTexture;
                    g.TotalFrames      = 1;
                    // The speed is 0.5 to 4.0. The sign is flipped when the chunk spawns to
                    // Callanix's right, so chunks always roll toward him. A chunk level with or left
                    // of him rolls right.
                    g.Velocity.X       = RandomBetween(5, 40) * .1f;
                    // Vertical speed is cleared so the chunk starts by moving only sideways.
                    g.Velocity.Y       = 0;

                    if (g.Position.X > Callanix.Position.X)
                        g.Velocity.X   = -g.Velocity.X;

                    break; //We got what we needed
                }
            }
        }
        
        /// <summary>
        /// Revives the first free blood effect at Where as a six-frame animation. It sets no
        /// health, state or shadow, so it is a visual effect and not a target.
        /// </summary>
        public void GenerateGrossBlood(Vector2 Where)
        {
            foreach (GameObject g in GrossBloods)
            {
                if (g.Alive == false)
                {
                    // A short AnimationSpeed of 75 makes this splash the fastest animation among
                    // the spawns here.
                    g.Alive         = true;
                    g.TotalFrames   = 6;
                    g.CurrentFrame  = 0;
                    g.SpriteSheet   = GrossBloodTexture;
                    g.AnimationSpeed= 75;
                    g.Origin        = new Vector2(30, 30);
                    g.Position      = Where;
                    break; //We got what we need
                }
            }
        }

        #endregion
    }
}
