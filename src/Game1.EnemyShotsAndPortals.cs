/*
 * Spawns enemy projectiles and sets up the second boss. Most generators scan a fixed pool
 * (BatFireBalls, BadMGBullets, SoldierPews, Pews, Missiles, Particles) for the first object whose
 * Alive is false, mark it alive, reset its drawing fields and give it a velocity. Aimed shots take
 * Math.Atan2 of the offset from Where to a point near Callanix, or to a fixed offset, and turn
 * that angle into a Cos/Sin unit vector scaled to a speed. Claiming a slot sets Alive to true, so
 * a later scan in the same call moves on to the next free object; if none is free, no object is
 * set up. GenerateBoss2 places its parts at fixed offsets from one point, and UpdatePortals spins
 * and animates the portals that are alive.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
using Callanix;

namespace Callanix
{
    public partial class Game1 : Game
    {
        #region GenerateBatFireBall
        /// <summary>
        /// Fires a three-ball spread from Where: one aimed straight at Callanix and two more at 20
        /// degrees either side. Each ball takes the first dead object in BatFireBalls. If the pool
        /// has fewer than three free objects, fewer balls appear, but the sound still plays once.
        /// </summary>
        public void GenerateBatFireBall(Vector2 Where, SpriteEffects Flipped)
        {
            // The sound plays before any pool check, so it plays even when no ball can be claimed.
            BatFireSE.Play();
            // The first free ball is aimed directly at Callanix's position. Nothing is added to his
            // Y, so it aims at his sprite position, not an adjusted centre.
            foreach (GameObject BatFireBall in BatFireBalls)
            {
                // Setting Alive to true below is what makes the next two loops skip this ball, so
                // the three loops claim three different objects, in pool order.
                if (!BatFireBall.Alive)
                {
                    BatFireBall.Alive = true;
                    // A reused ball keeps whatever its last use left in these fields, so origin,
                    // frame count, current frame and animation speed are all set again here.
                    BatFireBall.Origin = new Vector2(19, 31);
                    BatFireBall.TotalFrames = 3;
                    BatFireBall.CurrentFrame = 0;
                    BatFireBall.AnimationSpeed = 80;
                    BatFireBall.Position = Where;
                    float CallanixOriginYAdjust = this.Callanix.Position.Y + CallanixUnusedYOrigin;
                    // Atan2 takes the Y difference first. With Callanix at (300, 200) and Where at
                    // (100, 200) the offsets are (200, 0) and Angle is 0, pointing right.
                    float Angle = (float)Math.Atan2((this.Callanix.Position.Y) - (Where.Y), (this.Callanix.Position.X) - Where.X);
                    BatFireBall.Rotation = Angle;
                    // The sprite is turned a quarter turn back from the travel angle, so an Angle
                    // of 0 gives a Rotation of -90 degrees.
                    BatFireBall.Rotation -= MathHelper.ToRadians(90);
                    // Cos and Sin of the angle make a vector of length 1, and the two
                    // multiplications below make the speed 4 pixels per update. For Angle 0 the
                    // velocity is (4, 0).
                    BatFireBall.Velocity = new Vector2((float)Math.Cos(Angle),
                               (float)Math.Sin(Angle));
                    BatFireBall.Velocity.X *= 4;
                    BatFireBall.Velocity.Y *= 4;
                    break;
                }
            }
            // By now the first ball is alive, so this loop stops at the next free one.
            foreach (GameObject BatFireBall in BatFireBalls)
            {
                if (!BatFireBall.Alive)
                {
                    BatFireBall.Alive = true;
                    BatFireBall.Origin = new Vector2(19, 31);
                    BatFireBall.TotalFrames = 3;
                    BatFireBall.CurrentFrame = 0;
                    BatFireBall.AnimationSpeed = 80;
                    BatFireBall.Position = Where;
                    float CallanixOriginYAdjust = this.Callanix.Position.Y + CallanixUnusedYOrigin;
                    float Angle = (float)Math.Atan2((this.Callanix.Position.Y) - (Where.Y), (this.Callanix.Position.X) - Where.X);
                    // The rotation comes from the unshifted Angle, so this ball's sprite faces the
                    // centre aim while it travels 20 degrees off it.
                    BatFireBall.Rotation = Angle;
                    BatFireBall.Rotation -= MathHelper.ToRadians(90);
                    // Screen Y grows downward, so adding 20 degrees turns the path clockwise. For
                    // Angle 0 the velocity becomes about (3.76, 1.37) after scaling by 4, drifting
                    // down while moving right.
                    BatFireBall.Velocity = new Vector2((float)Math.Cos(Angle+MathHelper.ToRadians(20)),
                               (float)Math.Sin(Angle + MathHelper.ToRadians(20)));
                    BatFireBall.Velocity.X *= 4;
                    BatFireBall.Velocity.Y *= 4;
                    break;
                }
            }
            // Third scan for the next free ball, which carries the opposite side of the spread.
            foreach (GameObject BatFireBall in BatFireBalls)
            {
                if (!BatFireBall.Alive)
                {
                    BatFireBall.Alive = true;
                    BatFireBall.Origin = new Vector2(19, 31);
                    BatFireBall.TotalFrames = 3;
                    BatFireBall.CurrentFrame = 0;
                    BatFireBall.AnimationSpeed = 80;
                    BatFireBall.Position = Where;
                    float CallanixOriginYAdjust = this.Callanix.Position.Y + CallanixUnusedYOrigin;
                    float Angle = (float)Math.Atan2((this.Callanix.Position.Y) - (Where.Y), (this.Callanix.Position.X) - Where.X);
                    BatFireBall.Rotation = Angle;
                    BatFireBall.Rotation -= MathHelper.ToRadians(90);
                    // Minus 20 degrees mirrors the second ball. For Angle 0 the velocity is about
                    // (3.76, -1.37), drifting up while moving right.
                    BatFireBall.Velocity = new Vector2((float)Math.Cos(Angle + MathHelper.ToRadians(-20)),
                               (float)Math.Sin(Angle + MathHelper.ToRadians(-20)));
                    BatFireBall.Velocity.X *= 4;
                    BatFireBall.Velocity.Y *= 4;
                    break;
                }
            }
        }
        #endregion

        #region GenerateBadMGBullet
        /// <summary>
        /// Sends one machine-gun bullet down and to the left from Where. The aim point is a fixed
        /// offset from Where, not Callanix, and the offset is chosen by Round and Type. Types 0/3, 1/4
        /// and 2/5 each share an aim. Round 0 and below, 1, 2, and 3 and above each pick a
        /// different horizontal reach. Only the first free bullet is claimed; the break leaves the
        /// foreach as soon as one is set up.
        /// </summary>
        public void GenerateBadMGBullet(Vector2 Where, int Type, int Round)
        {
            // Each bullet is visited in pool order until one is claimed and the break below leaves
            // the loop.
            foreach (GameObject BadMGBullet in BadMGBullets)
            {
                // The shadow is reset on every bullet passed over, alive or not, not just on the
                // one that gets claimed.
                BadMGBullet.Shadow = Color.TransparentWhite;
                if (!BadMGBullet.Alive)
                {
                    // The four Round tests cover ranges that do not overlap: below 1, exactly 1,
                    // exactly 2, and above 2. At most one block runs for a given Round.
                    if (Round < 1)
                    {
                        if (Type == 0 || Type == 3)
                        {
                            // All the branches below set the same sprite fields and differ only in
                            // their horizontal aim offset and speed.
                            BadMGBullet.Alive = true;
                            BadMGBullet.Position = Where;
                            BadMGBullet.SpriteSheet = BadMGBulletTexture;
                            BadMGBullet.TotalFrames = 1;
                            BadMGBullet.SpriteWidth = 25;
                            BadMGBullet.SpriteHeight = 10;
                            BadMGBullet.EnemyState = 1;
                            Vector2 Direction = new Vector2((Where.X - 370) - Where.X, (Where.Y + 300) - Where.Y);
                            // The aim point is 370 left of and 300 below Where, so dx is -370 and
                            // dy is 300. Atan2(300, -370) is about 141 degrees, pointing down and
                            // to the left.
                            float Angle = (float)Math.Atan2((Where.Y + 300) - (Where.Y), (Where.X - 370) - Where.X);
                            BadMGBullet.Rotation = Angle;
                            // Turning back 180 degrees gives about -39 degrees for this aim.
                            BadMGBullet.Rotation -= MathHelper.ToRadians(180);
                            BadMGBullet.Velocity = new Vector2((float)Math.Cos(Angle),
                                       (float)Math.Sin(Angle));
                            // This branch alone uses speed 8; every other branch uses 12. Here the
                            // unit vector is about (-0.78, 0.63), giving a velocity of about
                            // (-6.2, 5.0).
                            BadMGBullet.Velocity *= new Vector2(8, 8);
                            // XNA's Play takes volume, pitch and pan, so this plays at 70 percent
                            // volume, pitched up, centred.
                            MachineGunSE.Play(0.7f, 0.3f, 0f);
                            // The break leaves the foreach. If Type is outside 0 to 5 no branch
                            // matches, the break is never reached, and the loop runs on through
                            // the pool without firing anything.
                            break;
                        }
                        // Types 1 and 4 aim 5 pixels less far left than types 0 and 3, a slightly
                        // steeper angle.
                        if (Type == 1 || Type == 4)
                        {
                            BadMGBullet.Alive = true;
                            BadMGBullet.Position = Where;
                            BadMGBullet.SpriteSheet = BadMGBulletTexture;
                            BadMGBullet.TotalFrames = 1;
                            BadMGBullet.SpriteWidth = 25;
                            BadMGBullet.SpriteHeight = 10;
                            BadMGBullet.EnemyState = 1;
                            Vector2 Direction = new Vector2((Where.X - 365) - Where.X, (Where.Y + 300) - Where.Y);
                            float Angle = (float)Math.Atan2((Where.Y + 300) - (Where.Y), (Where.X - 365) - Where.X);
                            BadMGBullet.Rotation = Angle;
                            BadMGBullet.Rotation -= MathHelper.ToRadians(180);
                            BadMGBullet.Velocity = new Vector2((float)Math.Cos(Angle),
                                       (float)Math.Sin(Angle));
                            BadMGBullet.Velocity *= new Vector2(12, 12);
                            MachineGunSE.Play(0.7f, 0.3f, 0f);
                            break;
                        }
                        // Types 2 and 5 aim 5 pixels further left than types 0 and 3, a slightly
                        // shallower angle.
                        if (Type == 2 || Type == 5)
                        {
                            BadMGBullet.Alive = true;
                            BadMGBullet.Position = Where;
                            BadMGBullet.SpriteSheet = BadMGBulletTexture;
                            BadMGBullet.TotalFrames = 1;
                            BadMGBullet.SpriteWidth = 25;
                            BadMGBullet.SpriteHeight = 10;
                            BadMGBullet.EnemyState = 1;
                            Vector2 Direction = new Vector2((Where.X - 375) - Where.X, (Where.Y + 300) - Where.Y);
                            float Angle = (float)Math.Atan2((Where.Y + 300) - (Where.Y), (Where.X - 375) - Where.X);
                            BadMGBullet.Rotation = Angle;
                            BadMGBullet.Rotation -= MathHelper.ToRadians(180);
                            BadMGBullet.Velocity = new Vector2((float)Math.Cos(Angle),
                                       (float)Math.Sin(Angle));
                            BadMGBullet.Velocity *= new Vector2(12, 12);
                            MachineGunSE.Play(0.7f, 0.3f, 0f);
                            break;
                        }
                    }
                    // Round 1 moves the aim point 200 pixels further left than Round 0, which
                    // flattens the path.
                    if (Round > 0 && Round < 2)
                    {
                        if (Type == 0 || Type == 3)
                        {
                            BadMGBullet.Alive = true;
                            BadMGBullet.Position = Where;
                            BadMGBullet.SpriteSheet = BadMGBulletTexture;
                            BadMGBullet.TotalFrames = 1;
                            BadMGBullet.SpriteWidth = 25;
                            BadMGBullet.SpriteHeight = 10;
                            BadMGBullet.EnemyState = 1;
                            Vector2 Direction = new Vector2((Where.X - 570) - Where.X, (Where.Y + 300) - Where.Y);
                            // Atan2(300, -570) is about 152 degrees. At speed 12 the velocity is
                            // about (-10.6, 5.6).
                            float Angle = (float)Math.Atan2((Where.Y + 300) - (Where.Y), (Where.X - 570) - Where.X);
                            BadMGBullet.Rotation = Angle;
                            BadMGBullet.Rotation -= MathHelper.ToRadians(180);
                            BadMGBullet.Velocity = new Vector2((float)Math.Cos(Angle),
                                       (float)Math.Sin(Angle));
                            BadMGBullet.Velocity *= new Vector2(12, 12);
                            MachineGunSE.Play(0.7f, 0.3f, 0f);
                            break;
                        }
                        if (Type == 1 || Type == 4)
                        {
                            BadMGBullet.Alive = true;
                            BadMGBullet.Position = Where;
                            BadMGBullet.SpriteSheet = BadMGBulletTexture;
                            BadMGBullet.TotalFrames = 1;
                            BadMGBullet.SpriteWidth = 25;
                            BadMGBullet.SpriteHeight = 10;
                            BadMGBullet.EnemyState = 1;
                            Vector2 Direction = new Vector2((Where.X - 565) - Where.X, (Where.Y + 300) - Where.Y);
                            float Angle = (float)Math.Atan2((Where.Y + 300) - (Where.Y), (Where.X - 565) - Where.X);
                            BadMGBullet.Rotation = Angle;
                            BadMGBullet.Rotation -= MathHelper.ToRadians(180);
                            BadMGBullet.Velocity = new Vector2((float)Math.Cos(Angle),
                                       (float)Math.Sin(Angle));
                            BadMGBullet.Velocity *= new Vector2(12, 12);
                            MachineGunSE.Play(0.7f, 0.3f, 0f);
                            break;
                        }
                        if (Type == 2 || Type == 5)
                        {
                            BadMGBullet.Alive = true;
                            BadMGBullet.Position = Where;
                            BadMGBullet.SpriteSheet = BadMGBulletTexture;
                            BadMGBullet.TotalFrames = 1;
                            BadMGBullet.SpriteWidth = 25;
                            BadMGBullet.SpriteHeight = 10;
                            BadMGBullet.EnemyState = 1;
                            Vector2 Direction = new Vector2((Where.X - 575) - Where.X, (Where.Y + 300) - Where.Y);
                            float Angle = (float)Math.Atan2((Where.Y + 300) - (Where.Y), (Where.X - 575) - Where.X);
                            BadMGBullet.Rotation = Angle;
                            BadMGBullet.Rotation -= MathHelper.ToRadians(180);
                            BadMGBullet.Velocity = new Vector2((float)Math.Cos(Angle),
                                       (float)Math.Sin(Angle));
                            BadMGBullet.Velocity *= new Vector2(12, 12);
                            MachineGunSE.Play(0.7f, 0.3f, 0f);
                            break;
                        }
                    }
                    // Round 2 adds another 200 pixels of horizontal reach, to 770 for types 0 and
                    // 3.
                    if (Round > 1 && Round < 3)
                    {
                        if (Type == 0 || Type == 3)
                        {
                            BadMGBullet.Alive = true;
                            BadMGBullet.Position = Where;
                            BadMGBullet.SpriteSheet = BadMGBulletTexture;
                            BadMGBullet.TotalFrames = 1;
                            BadMGBullet.SpriteWidth = 25;
                            BadMGBullet.SpriteHeight = 10;
                            BadMGBullet.EnemyState = 1;
                            Vector2 Direction = new Vector2((Where.X - 770) - Where.X, (Where.Y + 300) - Where.Y);
                            // Atan2(300, -770) is about 159 degrees. At speed 12 the velocity is
                            // about (-11.2, 4.4).
                            float Angle = (float)Math.Atan2((Where.Y + 300) - (Where.Y), (Where.X - 770) - Where.X);
                            BadMGBullet.Rotation = Angle;
                            BadMGBullet.Rotation -= MathHelper.ToRadians(180);
                            BadMGBullet.Velocity = new Vector2((float)Math.Cos(Angle),
                                       (float)Math.Sin(Angle));
                            BadMGBullet.Velocity *= new Vector2(12, 12);
                            MachineGunSE.Play(0.7f, 0.3f, 0f);
                            break;
                        }
                        if (Type == 1 || Type == 4)
                        {
                            BadMGBullet.Alive = true;
                            BadMGBullet.Position = Where;
                            BadMGBullet.SpriteSheet = BadMGBulletTexture;
                            BadMGBullet.TotalFrames = 1;
                            BadMGBullet.SpriteWidth = 25;
                            BadMGBullet.SpriteHeight = 10;
                            BadMGBullet.EnemyState = 1;
                            Vector2 Direction = new Vector2((Where.X - 765) - Where.X, (Where.Y + 300) - Where.Y);
                            float Angle = (float)Math.Atan2((Where.Y + 300) - (Where.Y), (Where.X - 765) - Where.X);
                            BadMGBullet.Rotation = Angle;
                            BadMGBullet.Rotation -= MathHelper.ToRadians(180);
                            BadMGBullet.Velocity = new Vector2((float)Math.Cos(Angle),
                                       (float)Math.Sin(Angle));
                            BadMGBullet.Velocity *= new Vector2(12, 12);
                            MachineGunSE.Play(0.7f, 0.3f, 0f);
                            break;
                        }
                        if (Type == 2 || Type == 5)
                        {
                            BadMGBullet.Alive = true;
                            BadMGBullet.Position = Where;
                            BadMGBullet.SpriteSheet = BadMGBulletTexture;
                            BadMGBullet.TotalFrames = 1;
                            BadMGBullet.SpriteWidth = 25;
                            BadMGBullet.SpriteHeight = 10;
                            BadMGBullet.EnemyState = 1;
                            Vector2 Direction = new Vector2((Where.X - 775) - Where.X, (Where.Y + 300) - Where.Y);
                            float Angle = (float)Math.Atan2((Where.Y + 300) - (Where.Y), (Where.X - 775) - Where.X);
                            BadMGBullet.Rotation = Angle;
                            BadMGBullet.Rotation -= MathHelper.ToRadians(180);
                            BadMGBullet.Velocity = new Vector2((float)Math.Cos(Angle),
                                       (float)Math.Sin(Angle));
                            BadMGBullet.Velocity *= new Vector2(12, 12);
                            MachineGunSE.Play(0.7f, 0.3f, 0f);
                            break;
                        }
                    }
                    // Every Round above 2 uses this block, so the widest reach is also the cap.
                    if (Round > 2)
                    {
                        if (Type == 0 || Type == 3)
                        {
                            BadMGBullet.Alive = true;
                            BadMGBullet.Position = Where;
                            BadMGBullet.SpriteSheet = BadMGBulletTexture;
                            BadMGBullet.TotalFrames = 1;
                            BadMGBullet.SpriteWidth = 25;
                            BadMGBullet.SpriteHeight = 10;
                            BadMGBullet.EnemyState = 1;
                            Vector2 Direction = new Vector2((Where.X - 970) - Where.X, (Where.Y + 300) - Where.Y);
                            // Atan2(300, -970) is about 163 degrees. At speed 12 the velocity is
                            // about (-11.5, 3.5), nearly flat.
                            float Angle = (float)Math.Atan2((Where.Y + 300) - (Where.Y), (Where.X - 970) - Where.X);
                            BadMGBullet.Rotation = Angle;
                            BadMGBullet.Rotation -= MathHelper.ToRadians(180);
                            BadMGBullet.Velocity = new Vector2((float)Math.Cos(Angle),
                                       (float)Math.Sin(Angle));
                            BadMGBullet.Velocity *= new Vector2(12, 12);
                            MachineGunSE.Play(0.7f, 0.3f, 0f);
                            break;
                        }
                        if (Type == 1 || Type == 4)
                        {
                            BadMGBullet.Alive = true;
                            BadMGBullet.Position = Where;
                            BadMGBullet.SpriteSheet = BadMGBulletTexture;
                            BadMGBullet.TotalFrames = 1;
                            BadMGBullet.SpriteWidth = 25;
                            BadMGBullet.SpriteHeight = 10;
                            BadMGBullet.EnemyState = 1;
                            Vector2 Direction = new Vector2((Where.X - 965) - Where.X, (Where.Y + 300) - Where.Y);
                            float Angle = (float)Math.Atan2((Where.Y + 300) - (Where.Y), (Where.X - 965) - Where.X);
                            BadMGBullet.Rotation = Angle;
                            BadMGBullet.Rotation -= MathHelper.ToRadians(180);
                            BadMGBullet.Velocity = new Vector2((float)Math.Cos(Angle),
                                       (float)Math.Sin(Angle));
                            BadMGBullet.Velocity *= new Vector2(12, 12);
                            MachineGunSE.Play(0.7f, 0.3f, 0f);
                            break;
                        }
                        if (Type == 2 || Type == 5)
                        {
                            BadMGBullet.Alive = true;
                            BadMGBullet.Position = Where;
                            BadMGBullet.SpriteSheet = BadMGBulletTexture;
                            BadMGBullet.TotalFrames = 1;
                            BadMGBullet.SpriteWidth = 25;
                            BadMGBullet.SpriteHeight = 10;
                            BadMGBullet.EnemyState = 1;
                            Vector2 Direction = new Vector2((Where.X - 975) - Where.X, (Where.Y + 300) - Where.Y);
                            float Angle = (float)Math.Atan2((Where.Y + 300) - (Where.Y), (Where.X - 975) - Where.X);
                            BadMGBullet.Rotation = Angle;
                            BadMGBullet.Rotation -= MathHelper.ToRadians(180);
                            BadMGBullet.Velocity = new Vector2((float)Math.Cos(Angle),
                                       (float)Math.Sin(Angle));
                            BadMGBullet.Velocity *= new Vector2(12, 12);
                            MachineGunSE.Play(0.7f, 0.3f, 0f);
                            break;
                        }
                    }
                }
            }
        }
        #endregion

        #region GenerateBadMGBulletTank
        /// <summary>
        /// Fires one bullet from Where at Callanix, aiming 50 pixels below his position. It is slower
        /// than the fixed-angle bursts at 6 pixels per update. The bullet takes the first free
        /// object in BadMGBullets, the same pool GenerateBadMGBullet uses, so both compete for free
        /// objects.
        /// </summary>
        public void GenerateBadMGBulletTank(Vector2 Where)
        {
            // Stops at the first free bullet in the shared BadMGBullets pool.
            foreach (GameObject BadMGBullet in BadMGBullets)
            {
                if (!BadMGBullet.Alive)
                {
                    // Only the bullet being claimed gets its shadow reset here.
                    BadMGBullet.Shadow = Color.TransparentWhite;
                    BadMGBullet.Alive = true;
                    BadMGBullet.Position = Where;
                    BadMGBullet.SpriteSheet = BadMGBulletTexture;
                    BadMGBullet.TotalFrames = 1;
                    BadMGBullet.SpriteWidth = 25;
                    BadMGBullet.SpriteHeight = 10;
                    BadMGBullet.EnemyState = 1;
                    Vector2 TankCallanixAdjust = new Vector2(this.Callanix.Position.X, this.Callanix.Position.Y + 50);
                    // With Callanix at (500, 100) and Where at (300, 150), dy is 150 - 150 = 0 and
                    // dx is 200, so Angle is 0.
                    float Angle = (float)Math.Atan2((this.Callanix.Position.Y + 50) - (Where.Y), (this.Callanix.Position.X) - Where.X);
                    BadMGBullet.Rotation = Angle;
                    // The 180-degree turn matches the sprite orientation used by
                    // GenerateBadMGBullet, so for Angle 0 the Rotation is -180 degrees.
                    BadMGBullet.Rotation -= MathHelper.ToRadians(180);
                    BadMGBullet.Velocity = new Vector2((float)Math.Cos(Angle),
                               (float)Math.Sin(Angle));
                    // A unit vector times 6 gives a speed of 6. For Angle 0 the velocity is (6,
                    // 0).
                    BadMGBullet.Velocity *= new Vector2(6, 6);
                    MachineGunSE.Play(0.7f, 0.3f, 0f);
                    break;
                }
            }
        }
        #endregion

        #region GenerateFirePlasmaBall
        #region TowerPlasma

        /// <summary>
        /// Launches one plasma ball from Where into the first free object in Particles. It moves 12
        /// pixels per update to the left, or to the right when Flipper is FlipHorizontally, and
        /// animates over 2 frames.
        /// </summary>
        public void GenerateTowerPlasmaFire(Vector2 Where, SpriteEffects Flipper)
        {
            // Only the first free particle is claimed, and the break ends the scan. If none is
            // free, nothing is launched.
            foreach (GameObject Particle in Particles)
            {
                if (!Particle.Alive)
                {
                    Particle.Alive = true;
                    Particle.SpriteSheet = PlasmaBallTexture;
                    Particle.SpriteWidth = 80;
                    Particle.SpriteHeight = 60;
                    Particle.Origin = new Vector2(40, 32);
                    // Sets the particle's texture, size, origin, timer, tint, state and scale,
                    // since these differ from other uses of the Particles pool.
                    Particle.AttackTimer1 = 300;
                    Particle.ColorTint = Color.White;
                    Particle.EnemyState = 333;
                    Particle.Scale = new Vector2(1.0f, 1.0f);
                    // Leftward by default; FlipHorizontally negates X, so the velocity becomes
                    // (12, 0).
                    Particle.Velocity = new Vector2(-12, 0);
                    if (Flipper == SpriteEffects.FlipHorizontally)
                    {
                        Particle.Velocity.X = -Particle.Velocity.X;
                    }
                    Particle.TotalFrames = 2;
                    Particle.Position = Where;
                    Particle.CurrentFrame = 0;
                    Particle.AnimationSpeed = 80;
                    break;
                }
            }
        }
        #endregion
        #endregion

        #region GenerateMissile
        /// <summary>
        /// Launches one missile from Where into the first free object in Missiles, moving right at
        /// 4 pixels per update with 1 health and an AttackTimer1 of 3000.
        /// </summary>
        public void GenerateMissile(Vector2 Where)
        {
            foreach (GameObject Missile in Missiles)
            {
                if (!Missile.Alive)
                {
                    // A reused missile keeps whatever its last use left in these fields, so the
                    // rotation is set back to 0 and the animation starts again at frame 0.
                    Missile.Alive = true;
                    Missile.Origin = new Vector2(58, 20);
                    Missile.Velocity = new Vector2(4, 0);
                    Missile.Rotation = 0;
                    Missile.TotalFrames = 3;
                    Missile.CurrentFrame = 0;
                    Missile.AnimationSpeed = 80;
                    Missile.Position = Where;
                    Missile.AttackTimer1 = 3000;
                    Missile.Health = 1;
                    // Return ends the method at once. Nothing follows the loop, so this stops
                    // after one missile just as a break would.
                    return;
                }
            }
        }
        /// <summary>
        /// Fires one soldier shot 15 pixels out from Where on the side the soldier faces.
        /// SpriteEffects.None is treated as facing left. Type 0 flies straight along the facing at
        /// 4 pixels per update. Type 1 aims at a point 60 below Callanix's position at the same speed.
        /// The sound plays only when a free shot was found.
        /// </summary>
        public void GenerateSoldierPew(Vector2 Where, SpriteEffects Direction, int Type)
        {
            // The first free shot is claimed; the break at the end of this branch stops after one.
            foreach (GameObject SoldierPew in SoldierPews)
            {
                if (!SoldierPew.Alive)
                {
                    SoldierPew.Alive = true;
                    SoldierPew.Origin = new Vector2(11, 11);
                    SoldierPew.Position = Where;
                    // Any SpriteEffects value other than None counts as facing right for both the
                    // spawn offset and the Type 0 direction.
                    if (Direction == SpriteEffects.None)
                    {
                        SoldierPew.Position.X -= 15;
                    }
                    else
                    {
                        SoldierPew.Position.X += 15;
                    }
                    SoldierPew.TotalFrames = 1;
                    // Type 0 ignores Callanix and flies level along the facing.
                    if (Type == 0)
                    {
                        SoldierPew.ColorTint = Color.White;
                        if (Direction == SpriteEffects.None)
                        {
                            SoldierPew.Velocity = new Vector2(-4, 0);
                        }
                        else
                        {
                            SoldierPew.Velocity = new Vector2(4, 0);
                        }
                    }
                    // For any Type other than 0 or 1, neither branch runs, so no tint or velocity
                    // is set here.
                    if (Type == 1)
                    {
                        float CallanixAdjust = this.Callanix.Position.Y + 60;
                        SoldierPew.ColorTint = Color.White;
                        Vector2 Direction1 = new Vector2((this.Callanix.Position.X) - (Where.X), (CallanixAdjust) - Where.Y);
                        // Callanix 80 to the right and level with the 60-pixel offset point gives an
                        // angle of 0 and a velocity of (4, 0).
                        float Angle = (float)Math.Atan2((this.Callanix.Position.Y + 60) - (Where.Y), (this.Callanix.Position.X) - Where.X);
                        SoldierPew.Velocity = new Vector2((float)Math.Cos(Angle),
                                   (float)Math.Sin(Angle));
                        // Cos and Sin give length 1, so these make the speed 4 whatever the
                        // distance to Callanix.
                        SoldierPew.Velocity.X *= 4;
                        SoldierPew.Velocity.Y *= 4;
                    }
                    // The pitch of -1.0 is XNA's lowest, an octave down, at 60 percent volume.
                    SoldierPewSE.Play(0.6f, -1.0f, 0f);
                    break;
                }
            }
        }
        #endregion

        #region GeneratePew
        /// <summary>
        /// Fires a small shot at 5 pixels per update. PewDirection 1 goes left, 2 right, 3 up
        /// (negative Y on screen), 4 down, and 0 aims at a point 40 below Callanix. PewType 2 adds two
        /// extra shots 10 degrees either side of the fixed direction, making a three-way spread.
        /// </summary>
        public void GeneratePew(Vector2 Where, int PewDirection, int PewType)
        {
            // The first free pew gets the main shot; the break below stops the scan after it.
            foreach (GameObject Pew in Pews)
            {
                if (!Pew.Alive)
                {
                    // The sound plays only once a free pew is found, at full volume and lowest
                    // pitch.
                    PewSE.Play(1.0f, -1.0f, 0f);
                    Pew.Alive = true;
                    Pew.Origin = new Vector2(4, 4);
                    Pew.TotalFrames = 1;
                    Pew.Position = Where;
                    // The PewDirection tests do not overlap. A value outside 0 to 4 matches none
                    // of them, so no velocity is set here.
                    if (PewDirection == 1)
                    {
                        Pew.Velocity = new Vector2(-5, 0);
                    }
                    if (PewDirection == 2)
                    {
                        Pew.Velocity = new Vector2(5, 0);
                    }
                    if (PewDirection == 3)
                    {
                        Pew.Velocity = new Vector2(0, -5);
                    }
                    if (PewDirection == 4)
                    {
                        Pew.Velocity = new Vector2(0, 5);
                    }
                    if (PewDirection == 0)
                    {
                        Vector2 Direction = new Vector2((this.Callanix.Position.X) - (Where.X), (this.Callanix.Position.Y + 40) - (Where.Y));
                        // The offset is normalised to length 1 before scaling, so the shot moves
                        // at 5 regardless of how far away Callanix is.
                        Direction.Normalize();
                        // With Where at (0, 0) and Callanix at (30, 0), the offset is (30, 40)
                        // with length 50. That normalises to (0.6, 0.8), so the velocity is (3,
                        // 4). Normalize divides by the length, so the offset must not be zero.
                        Pew.Velocity = Direction * 5;
                    }
                    break;
                }

            }
            // The two spread shots are claimed after the main shot is already alive, so they take
            // the next two free pews in pool order. Any that find no free pew are skipped.
            if (PewType == 2)
            {
                foreach (GameObject Pew in Pews)
                {
                    if (!Pew.Alive)
                    {
                        // This call uses Play's default volume, pitch and pan, unlike the main
                        // shot's call.
                        PewSE.Play();
                        Pew.Alive = true;
                        Pew.Origin = new Vector2(4, 4);
                        Pew.TotalFrames = 1;
                        Pew.Position = Where;
                        // The spread loops only have angles for PewDirection 1 to 4; for direction
                        // 0 no angle is set here.
                        if (PewDirection == 1)
                        {
                            // -180 minus 10 is -190 degrees, a unit vector of about (-0.98, 0.17).
                            // After scaling by 5 that is about (-4.92, 0.87), leftward and
                            // slightly down.
                            Pew.Velocity = new Vector2((float)Math.Cos(MathHelper.ToRadians(-180) + MathHelper.ToRadians(-10)), (float)Math.Sin(MathHelper.ToRadians(-180) + MathHelper.ToRadians(-10)));
                        }
                        if (PewDirection == 2)
                        {
                            // -10 degrees is about (0.98, -0.17), so after scaling it moves right
                            // at about (4.92, -0.87), slightly up on screen.
                            Pew.Velocity = new Vector2((float)Math.Cos(MathHelper.ToRadians(0) + MathHelper.ToRadians(-10)), (float)Math.Sin(MathHelper.ToRadians(0) + MathHelper.ToRadians(-10)));
                        }
                        if (PewDirection == 3)
                        {
                            Pew.Velocity = new Vector2((float)Math.Cos(MathHelper.ToRadians(-90) + MathHelper.ToRadians(-10)), (float)Math.Sin(MathHelper.ToRadians(-90) + MathHelper.ToRadians(-10)));
                        }
                        if (PewDirection == 4)
                        {
                            Pew.Velocity = new Vector2((float)Math.Cos(MathHelper.ToRadians(90) + MathHelper.ToRadians(-10)), (float)Math.Sin(MathHelper.ToRadians(90) + MathHelper.ToRadians(-10)));
                        }
                        // Scales the unit vector to the same speed 5 as the main shot.
                        Pew.Velocity *= 5;
                        break;
                    }

                }
                // Second spread shot, 10 degrees the other way, in the next free pew.
                foreach (GameObject Pew in Pews)
                {
                    if (!Pew.Alive)
                    {
                        PewSE.Play();
                        Pew.Alive = true;
                        Pew.Origin = new Vector2(4, 4);
                        Pew.TotalFrames = 1;
                        Pew.Position = Where;
                        if (PewDirection == 1)
                        {
                            // -180 plus 10 is -170 degrees, about (-0.98, -0.17), so after scaling
                            // it moves left at about (-4.92, -0.87), slightly up.
                            Pew.Velocity = new Vector2((float)Math.Cos(MathHelper.ToRadians(-180) + MathHelper.ToRadians(10)), (float)Math.Sin(MathHelper.ToRadians(-180) + MathHelper.ToRadians(10)));
                        }
                        if (PewDirection == 2)
                        {
                            Pew.Velocity = new Vector2((float)Math.Cos(MathHelper.ToRadians(0) + MathHelper.ToRadians(10)), (float)Math.Sin(MathHelper.ToRadians(0) + MathHelper.ToRadians(10)));
                        }
                        if (PewDirection == 3)
                        {
                            Pew.Velocity = new Vector2((float)Math.Cos(MathHelper.ToRadians(-90) + MathHelper.ToRadians(10)), (float)Math.Sin(MathHelper.ToRadians(-90) + MathHelper.ToRadians(10)));
                        }
                        if (PewDirection == 4)
                        {
                            Pew.Velocity = new Vector2((float)Math.Cos(MathHelper.ToRadians(90) + MathHelper.ToRadians(10)), (float)Math.Sin(MathHelper.ToRadians(90) + MathHelper.ToRadians(10)));
                        }
                        Pew.Velocity *= 5;
                        break;
                    }

                }
            }
        }
        #endregion

        #region GenerateBoss2
        /// <summary>
        /// Brings the second boss to life at Where. It revives the car body, bubble, interior,
        /// Butch and the wheels, places each part from Where or the body's position, restores
        /// health by difficulty, counts the boss as one enemy and starts the engine sound. It uses
        /// fixed objects, not a pool, so calling it again resets the same objects.
        /// </summary>
        public void GenerateBoss2(Vector2 Where)
        {
            // OnFire is cleared on each part so a revived boss starts without the burning state
            // from an earlier fight.
            BossCarBody.Alive = true;
            BossCarBody.OnFire = false;
            // Butch, the body and the bubble all start at EnemyState 1.
            Butch.EnemyState = 1;
            BossCarBody.EnemyState = 1;
            BossCarBubble.EnemyState = 1;
            Butch.OnFire = false;
            BossCarBody.Position = Where;
            BossCarBubble.Alive = true;
            BossCarBubble.OnFire = false;
            BossCarBubble.Position = Where;
            Butch.Alive = true;
            BossCarBody.SpriteSheet = BossCarBodyTexture;
            BossCarBubble.SpriteSheet = BossCarBubbleTexture;
            Butch.Flipper = SpriteEffects.FlipHorizontally;
            Butch.Origin = new Vector2(48, 41);
            // Butch sits 504 right and 430 down from the body, so a body at (100, 0) puts him at
            // (604, 430).
            Butch.Position = BossCarBody.Position + new Vector2(504, 430);
            BossCarInterior.Alive = true;
            BossCarInterior.OnFire = false;
            BossCarInterior.Position = Where;
            // Every part starts at 100 health. Only the body is then changed by difficulty: 70 on
            // setting 1, 120 on setting 3, and 100 on any other setting.
            Butch.Health = 100;
            BossCarBubble.Health = 100;
            BossCarBody.Health = 100;
            if (DifficultySetting == 1)
            {
                BossCarBody.Health = 70;
            }
            if (DifficultySetting == 3)
            {
                BossCarBody.Health = 120;
            }
            // Every wheel is revived and given a centred origin, which lets it rotate about its
            // middle.
            foreach (GameObject BossCarWheel in BossCarWheels)
            {
                BossCarWheel.OnFire = false;
                BossCarWheel.Alive = true;
                BossCarWheel.Origin = new Vector2(BossCarWheel.SpriteWidth / 2, BossCarWheel.SpriteHeight / 2);
                BossCarWheel.TotalFrames = 1;
                // This colour is white with zero alpha, the same values as Color.TransparentWhite
                // used for the bullets.
                BossCarWheel.Shadow = new Color(255, 255, 255, 0);
            }
            // Only two wheels are placed. Wheel 0 is offset from the body, so a body at (100, 0)
            // puts it at (406, 548).
            BossCarWheels[0].Position = BossCarBody.Position + new Vector2(306, 548);
            // Wheel 1 is 480 right of wheel 0, but its Y is an absolute 548, not an offset from
            // the body. It lines up with wheel 0 only while the body's Y is 0; in the example
            // above it is at (886, 548).
            BossCarWheels[1].Position = new Vector2(BossCarWheels[0].Position.X + 480, 548);
            BossCarInterior.TotalFrames = 1;
            BossCarBubble.TotalFrames = 1;
            BossCarBody.TotalFrames = 1;
            Butch.TotalFrames = 1;
            BossCarBody.Shadow = new Color(255, 255, 255, 0);
            BossCarBubble.Shadow = new Color(255, 255, 255, 0);
            BossCarInterior.Shadow = new Color(255, 255, 255, 0);
            Butch.Shadow = new Color(255, 255, 255, 0);
            // Butch and the body get different starting AttackTimer1 values, 5000 and 4000.
            Butch.AttackTimer1 = 5000;
            BossCarBody.AttackTimer1 = 4000;
            // The whole multi-part boss adds only 1 to TotalEnemiesAlive.
            TotalEnemiesAlive++;
            // The volume is set before Play, so the engine sound starts at half volume.
            BossCarPurr.Volume = 0.5f;
            BossCarPurr.Play();
        }
        #endregion

        #region UpdatePortals
        /// <summary>
        /// Advances every alive portal each update: it spins the portal, pushes its transform into
        /// Update, then steps its animation. Portals that are not alive are skipped and keep their
        /// rotation.
        /// </summary>
        public void UpdatePortals(GameTime gameTime)
        {
            foreach (GameObject Portal in Portals)
            {
                if (Portal.Alive)
                {
                    // A fixed step per update, not scaled by gameTime, so the spin speed follows
                    // the update rate. After 60 updates the portal has turned -3 radians.
                    Portal.Rotation += -0.05f;
                    // The portal's own position, new rotation, origin, scale and depth are passed
                    // back in, always with no sprite flip.
                    Portal.Update(Portal.Position, Portal.Rotation, Portal.Origin, Portal.Scale, Portal.Depth, SpriteEffects.None);
                    // PortalTexture is passed in each update, along with fixed values of 1 and
                    // 500.
                    Portal.UpdateAnimation(gameTime, PortalTexture, 1, 500);
                }
            }
        }
        #endregion
    }
}
