/*
 * Runs one update of a multi-part boss fight: a flesh ball, a head and a hand fixed to it, a
 * tongue, a head mask and a truck that carries Callanix. Each part is a state machine keyed on its
 * EnemyState integer, and the parts set each other's states: the settled ball calls GenerateHand,
 * the hand calls GenerateHead, the head's timers start the ball rolling, bring in the truck and
 * switch the ball into its steering and death modes, and the retracting tongue hands control back
 * to the head. The ball moves first, and the head, hand and tongue are then placed at fixed
 * offsets from its top-left corner (Position minus Origin), so they follow it without velocities
 * of their own. Timers such as AttackRate1, ParticleTimer and FireLifeTimer count down elapsed
 * milliseconds, while speeds, rotations and truck steps change by fixed amounts per call, so
 * motion depends on the update rate.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Callanix
{
    public partial class Game1 : Game
    {
        /// <summary>
        /// Meant to be called once per game update. The blocks run in a fixed order, so a ball
        /// state set from the head block is acted on only in the next call, while a head state set
        /// by an earlier branch can run a later branch in the same call.
        /// </summary>
        public void FleshBallAI(GameTime gameTime)
        {
            //***********************************************
            // FLESH BALL AI
            //***********************************************

            if (FleshBall.Alive == true)
            {
                // State 1 is the approach; the Y test below is its only exit.
                if (FleshBall.EnemyState == 1) // Shake and roll
                {
                    // While Y is above 314 the ball keeps moving by its Velocity at the shared
                    // position step further down; once Y is 314 or less it is snapped to 314, so
                    // the resting height does not depend on how far the last step overshot.
                    if (FleshBall.Position.Y > 314)
                    {
                        // Refilled on every frame of the approach, so the idle countdown in state
                        // 2 always starts from a full 3000 ms.
                        FleshBall.AttackRate1 = 3000;

                        // Every 200 ms six effects of type 777 are placed at Y 632 in a symmetric
                        // row 37, 100 and 156 pixels to each side of the ball; with X at 600 they
                        // land at 444, 500, 563, 637, 700 and 756.
                        FleshBall.ParticleTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        if (FleshBall.ParticleTimer < 0)
                        {
                            FleshBall.ParticleTimer = 200;
                            GenerateParticleEffect(new Vector2(FleshBall.Position.X - 37, 632), 777);
                            GenerateParticleEffect(new Vector2(FleshBall.Position.X - 100, 632), 777);
                            GenerateParticleEffect(new Vector2(FleshBall.Position.X - 156, 632), 777);
                            GenerateParticleEffect(new Vector2(FleshBall.Position.X + 37, 632), 777);
                            GenerateParticleEffect(new Vector2(FleshBall.Position.X + 100, 632), 777);
                            GenerateParticleEffect(new Vector2(FleshBall.Position.X + 156, 632), 777);
                        }
                    }
                    else
                    {
                        // Landing: the quake sound and camera shake are switched off, and the
                        // velocity is zeroed so the shared position step stops moving the ball.
                        FleshBall.Position.Y = 314;
                        QuakeLoop.Stop();

                        CameraShake = false;

                        FleshBall.Velocity = Vector2.Zero;
                        FleshBall.EnemyState = 2;
                        FleshBall.AttackRate1 = 3000;
                    }
                }
                if (FleshBall.EnemyState == 2) // idle
                {
                    // When the 3000 ms runs out GenerateHand is called once and the ball moves to
                    // state 3, which has no branch in this method; the ball waits there until the
                    // head's idle timer puts it into state 4.
                    FleshBall.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                    if (FleshBall.AttackRate1 < 0)
                    {
                        GenerateHand();
                        FleshBall.EnemyState = 3;
                        // Primes ParticleTimer with the 250 ms interval the rolling states use.
                        FleshBall.ParticleTimer = 250;
                    }
                }
                // State 4 rolls the ball while speed and spin build slowly and ground effects and
                // blood are thrown out every 250 ms.
                if (FleshBall.EnemyState == 4) // Rolling
                {
                    FleshBall.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

                    // Two effects sit 100 pixels either side of the ball and three blood sprays
                    // gather near its centre, each at a slightly different Y between 628 and 633.
                    FleshBall.ParticleTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                    if (FleshBall.ParticleTimer < 0)
                    {
                        FleshBall.ParticleTimer = 250;
                        GenerateParticleEffect(new Vector2(FleshBall.Position.X + 100, 630), 777);
                        GenerateParticleEffect(new Vector2(FleshBall.Position.X - 100, 633), 777);

                        SprayBlood(new Vector2(FleshBall.Position.X - 10, 628), SpriteEffects.None, Color.White);
                        SprayBlood(new Vector2(FleshBall.Position.X + 10, 630), SpriteEffects.None, Color.White);
                        SprayBlood(new Vector2(FleshBall.Position.X, 629), SpriteEffects.None, Color.White);
                    }

                    // Reasserted on every frame of this state rather than once on entry.
                    QuakeLoop.Play();
                    if (CameraShake == false)
                    {
                        CameraShake = true;
                    }

                    // Spin builds by 0.000025 per frame up to 0.005, taking 200 frames from zero;
                    // the cap test runs before the add, so the value can pass 0.005 by less than
                    // one step for one frame before it is clamped.
                    if (FleshBall.RotationFactor < 0.005f)
                        FleshBall.RotationFactor += 0.000025f;
                    else
                        FleshBall.RotationFactor = 0.005f;

                    FleshBall.Rotation += FleshBall.RotationFactor;
                    // Velocity.X grows by 0.005 per frame to 2.0, which takes 400 frames from
                    // rest; MainScroll is added on top at the position step.
                    if (FleshBall.Velocity.X < 2.0f)
                        FleshBall.Velocity.X += 0.005f;
                    else
                        FleshBall.Velocity.X = 2.0f;

                    // Holding AttackRate1 at 5000 every frame cancels the decrement above, and the
                    // value left when the head switches the ball to state 5 keeps the current
                    // OldPosition.X as the target for about 5 s before the first random target is
                    // drawn.
                    FleshBall.AttackRate1 = 5000;
                }
                // State 5 is the ride: the ball steers toward a random X target and spins at a
                // rate chosen from its direction of travel.
                if (FleshBall.EnemyState == 5) // Rolling
                {
                    FleshBall.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

                    FleshBall.ParticleTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                    if (FleshBall.ParticleTimer < 0)
                    {
                        FleshBall.ParticleTimer = 250;
                        GenerateParticleEffect(new Vector2(FleshBall.Position.X + 100, 630), 777);
                        GenerateParticleEffect(new Vector2(FleshBall.Position.X - 100, 633), 777);

                        SprayBlood(new Vector2(FleshBall.Position.X - 10, 628), SpriteEffects.None, Color.White);
                        SprayBlood(new Vector2(FleshBall.Position.X + 10, 630), SpriteEffects.None, Color.White);
                        SprayBlood(new Vector2(FleshBall.Position.X, 629), SpriteEffects.None, Color.White);
                    }

                    QuakeLoop.Play();
                    if (CameraShake == false)
                    {
                        CameraShake = true;
                    }

                    // Spin ramps by 0.001 per frame to 0.026, but the direction checks below
                    // overwrite it: moving left gives 0.024, faster than 2 leftward 0.020, faster
                    // than 2 rightward 0.028. They run in that order so the stronger case wins; at
                    // Velocity.X -3 the factor goes to 0.024 then 0.020. Spin stays positive
                    // whichever way the ball moves.
                    if (FleshBall.RotationFactor < 0.026f)
                        FleshBall.RotationFactor += 0.001f;
                    else
                        FleshBall.RotationFactor = 0.026f;
                    if (FleshBall.Velocity.X < 0)
                    {
                        FleshBall.RotationFactor = 0.024f;
                    }
                    if (FleshBall.Velocity.X < -2.0f)
                    {
                        FleshBall.RotationFactor = 0.020f;
                    }
                    if (FleshBall.Velocity.X > 2.0f)
                    {
                        FleshBall.RotationFactor = 0.028f;
                    }
                    FleshBall.Rotation += FleshBall.RotationFactor;

                    // Every 2 to 5 s a new AttackRate1 and a new target X between 80 and 320 are
                    // drawn; OldPosition.X holds that target in this state.
                    if (FleshBall.AttackRate1 < 0)
                    {
                        FleshBall.AttackRate1 = RandomBetween(2000, 5000);
                        FleshBall.OldPosition.X = RandomBetween(80, 320);
                    }

                    // Outside a 5-pixel dead zone around the target, Velocity.X changes by 0.05
                    // per frame toward it; inside the zone speed is left alone, so the ball coasts
                    // through and swings back. From X 400 with target 200 at rest, it gains 0.05
                    // leftward speed each frame.
                    if (FleshBall.Position.X < FleshBall.OldPosition.X - 5)
                    {
                        FleshBall.Velocity.X += 0.05f;
                    }
                    if (FleshBall.Position.X > FleshBall.OldPosition.X + 5)
                    {
                        FleshBall.Velocity.X -= 0.05f;
                    }

                    // Speed is clamped to 5 pixels per frame either way after steering, which
                    // bounds the swing; reaching the cap from rest takes 100 frames.
                    if (FleshBall.Velocity.X < -5)
                    {
                        FleshBall.Velocity.X = -5;
                    }
                    if (FleshBall.Velocity.X > 5)
                    {
                        FleshBall.Velocity.X = 5;
                    }
                }
                // State 6 keeps the ride's spin and particles but drops the steering, so the
                // ball's velocity is left to the head's dead states further down, which pull it
                // left and down.
                if (FleshBall.EnemyState == 6) // death scene
                {
                    FleshBall.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

                    FleshBall.ParticleTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                    if (FleshBall.ParticleTimer < 0)
                    {
                        FleshBall.ParticleTimer = 250;
                        GenerateParticleEffect(new Vector2(FleshBall.Position.X + 100, 630), 777);
                        GenerateParticleEffect(new Vector2(FleshBall.Position.X - 100, 633), 777);

                        SprayBlood(new Vector2(FleshBall.Position.X - 10, 628), SpriteEffects.None, Color.White);
                        SprayBlood(new Vector2(FleshBall.Position.X + 10, 630), SpriteEffects.None, Color.White);
                        SprayBlood(new Vector2(FleshBall.Position.X, 629), SpriteEffects.None, Color.White);
                    }

                    QuakeLoop.Play();
                    if (CameraShake == false)
                    {
                        CameraShake = true;
                    }

                    if (FleshBall.RotationFactor < 0.026f)
                        FleshBall.RotationFactor += 0.001f;
                    else
                        FleshBall.RotationFactor = 0.026f;
                    if (FleshBall.Velocity.X < 0)
                    {
                        FleshBall.RotationFactor = 0.024f;
                    }
                    if (FleshBall.Velocity.X < -2.0f)
                    {
                        FleshBall.RotationFactor = 0.020f;
                    }
                    if (FleshBall.Velocity.X > 2.0f)
                    {
                        FleshBall.RotationFactor = 0.028f;
                    }
                    FleshBall.Rotation += FleshBall.RotationFactor;
                }

                // The one position step for every ball state, using whatever Velocity was left by
                // the state code or by the head's dead states in the previous call.
                FleshBall.Position += FleshBall.Velocity;
                // States below 5 are carried along by the level scroll; states 5 and 6 ignore
                // MainScroll, so only Velocity moves them.
                if (FleshBall.EnemyState < 5)
                {
                    FleshBall.Position.X += MainScroll;
                }

                // The sprite is refreshed from the fields just changed, then its animation
                // advances with the sheet, frame count and speed currently set.
                FleshBall.Update(FleshBall.Position, FleshBall.Rotation,
                                FleshBall.Origin, FleshBall.Scale,
                                FleshBall.Depth, FleshBall.Flipper);

                FleshBall.UpdateAnimation(gameTime, FleshBall.SpriteSheet, FleshBall.TotalFrames,
                                        FleshBall.AnimationSpeed);
            }
            //***********************************************
            // HEAD AI
            //***********************************************

            if (Head.Alive == true)
            {
                // Head spawn plays the quake at reduced volume and pitch until the frame test
                // below passes.
                if (Head.EnemyState == 1) //spawn
                {
                    QuakeLoop.Volume = 0.4f;
                    QuakeLoop.Pitch = 0.4f;
                    QuakeLoop.Play();

                    if (Head.CurrentFrame >= Hand.TotalFrames - 2)
                    {
                        // Entering idle: 4-frame idle sheet at 200 ms, quake off, the ball's spin
                        // factor zeroed so state 4 ramps it from zero, scroll unlocked and a 2000
                        // ms wait before the ball starts rolling.
                        Head.CurrentFrame = 0;
                        Head.SpriteSheet = HeadIdleTexture;
                        Head.TotalFrames = 4;
                        Head.AnimationSpeed = 200;
                        Head.EnemyState = 2;
                        QuakeLoop.Stop();
                        FleshBall.RotationFactor = 0;
                        ScrollLock = false;

                        Head.AttackRate1 = 2000;
                    }
                }
                // The head stays in state 2 until its first health runs out, so once this timer is
                // below zero the ball is set to state 4 on every frame, which also holds it there.
                if (Head.EnemyState == 2) //idle
                {
                    Head.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                    if (Head.AttackRate1 < 0)
                    {
                        FleshBall.EnemyState = 4;
                    }
                }
                // States 2 to 15 can be hit; during spawn (1) and from dying on (16 and up) the
                // head takes no damage. The hit box is built from the ball's top-left corner, 428
                // right and 144 down, 168 by 138 pixels, so it ignores Head.Position, which uses a
                // 300-pixel offset.
                if (Head.EnemyState > 1 && Head.EnemyState < 16)
                {
                    //Head Collision Update

                    Head.CollisionRect = new Rectangle((int)FleshBall.Position.X - (int)FleshBall.Origin.X + 428,
                        (int)FleshBall.Position.Y - (int)FleshBall.Origin.Y + 144, 168, 138);

                    // Each bullet type gets its own box at its Position (11 by 7 here, 25 by 10
                    // and 12 by 12 below); a hit removes the bullet, sprays red blood and takes
                    // one health point, so one bullet damages only once.
                    foreach (GameObject B in Bullets)
                    {
                        if (B.Alive == true)
                        {
                            B.CollisionRect = new Rectangle((int)B.Position.X, (int)B.Position.Y, 11, 7);
                            //Bullet/Enemy collision

                            if (B.CollisionRect.Intersects(Head.CollisionRect))
                            {
                                B.Alive = false;
                                SprayBlood(B.Position, SpriteEffects.None, Color.Red);

                                Head.Health -= 1;
                                Head.ColorTint = Color.Red;
                            }
                        }
                    }

                    foreach (GameObject Bullet in MGBullets)
                    {
                        if (Bullet.Alive == true)
                        {
                            Bullet.CollisionRect = new Rectangle((int)Bullet.Position.X, (int)Bullet.Position.Y, 25, 10);

                            if (Bullet.CollisionRect.Intersects(Head.CollisionRect))
                            {
                                Bullet.Alive = false;
                                SprayBlood(Bullet.Position, SpriteEffects.None, Color.Red);

                                Head.Health -= 1;
                                Head.ColorTint = Color.Red;
                            }
                        }
                    }
                    // Boom sticks keep whatever CollisionRect they already have; on contact the
                    // stick is only switched to state 6, with no health taken here.
                    foreach (GameObject Boom in BoomSticks)
                    {
                        if (Boom.Alive == true)
                        {
                            if (Boom.CollisionRect.Intersects(Head.CollisionRect)) //Boom Collision
                            {
                                Boom.EnemyState = 6;
                            }
                        }
                    }
                    foreach (GameObject Stinger in SBullets)
                    {
                        if (Stinger.Alive == true)
                        {
                            Stinger.CollisionRect = new Rectangle((int)Stinger.Position.X, (int)Stinger.Position.Y, 12, 12);

                            if (Stinger.CollisionRect.Intersects(Head.CollisionRect))
                            {
                                Stinger.Alive = false;
                                SprayBlood(Stinger.Position, SpriteEffects.None, Color.Red);

                                Head.Health -= 1;
                                Head.ColorTint = Color.Red;
                            }
                        }
                    }
                    // HasHit makes area particles count once: states 70 and 71 deal 1 damage with
                    // a 60 by 62 box centred on the particle and can ignite the head, state 50
                    // deals 5 with a 124 by 126 box.
                    foreach (GameObject P in Particles)
                    {
                        if (P.Alive == true)
                        {
                            if (P.HasHit == false)
                            {
                                if (P.EnemyState == 70 || P.EnemyState == 71)
                                {
                                    P.CollisionRect = new Rectangle((int)P.Position.X - 30, (int)P.Position.Y - 31, 60, 62);

                                    if (P.CollisionRect.Intersects(Head.CollisionRect))
                                    {
                                        Head.Health--;
                                        P.HasHit = true;
                                        Head.ColorTint = Color.Red;
                                        // Fire timers start only if the head is not already on
                                        // fire, so repeated hits do not reset the 200 ms and 7000
                                        // ms values.
                                        if (Head.OnFire == false)
                                        {
                                            Head.OnFire = true;
                                            Head.FireGenerationTimer = 200;
                                            Head.FireLifeTimer = 7000;
                                        }
                                    }
                                }
                                if (P.EnemyState == 50)
                                {
                                    P.CollisionRect = new Rectangle((int)P.Position.X - 62, (int)P.Position.Y - 63, 124, 126);
                                    if (P.CollisionRect.Intersects(Head.CollisionRect))
                                    {
                                        P.HasHit = true;
                                        Head.Health -= 5;
                                        Head.ColorTint = Color.Red;
                                    }
                                }
                            }
                            // States 75 and 76 are checked whether or not HasHit is set and deal
                            // no damage themselves; on contact the particle is removed and an
                            // effect of type 50 is generated at its position with the explosion
                            // sound.
                            if (P.EnemyState == 75 || P.EnemyState == 76)
                            {
                                P.CollisionRect = new Rectangle((int)P.Position.X - (int)P.Origin.X, (int)P.Position.Y - (int)P.Origin.Y, 30, 16);

                                if (P.CollisionRect.Intersects(Head.CollisionRect))
                                {
                                    P.Alive = false;
                                    GenerateParticleEffect(P.Position, 50);
                                    BoomStickExplodeSE.Play();
                                }
                            }
                        }
                    }
                    // Health below 1 ends a phase. The second-phase test (state above 7) comes
                    // first: the first-phase branch sets state 8, and if it ran first the
                    // following test would see state 8 and run the death branch in the same frame.
                    if (Head.Health < 1)
                    {
                        if (Head.EnemyState > 7)
                        {
                            // Death: tongue removed, head and hand switched to their die sheets
                            // from frame 0 and both put in state 16, and every tub soldier's
                            // health set to 0.
                            FleshTongue.Alive = false;
                            Head.CurrentFrame = 0;
                            Head.TotalFrames = 6;
                            Head.SpriteSheet = RealHeadDieTexture;
                            Hand.CurrentFrame = 0;
                            Hand.EnemyState = 16;
                            Head.EnemyState = 16;
                            Hand.TotalFrames = 5;
                            Hand.SpriteSheet = HandDieTexture;
                            HeadDieSound.Play();
                            foreach (GameObject tubby in TubSoldiers)
                            {
                                tubby.Health = 0;
                            }
                        }
                        if (Head.EnemyState < 8)
                        {
                            // Second phase: the mask is generated, health refilled to 450, the
                            // roar plays through as state 8 and AttackRate1 gets 2000 ms for the
                            // pause in state 9. The truck is revived at X -400, Y 105, rotated by
                            // -15 degrees (about -0.26 radians), with a 3-frame sheet at 50 ms.
                            GenerateHeadMask();
                            HeadCrySE.Play();
                            Head.Health = 450;
                            Head.AnimationSpeed = 300;
                            Head.CurrentFrame = 0;
                            Head.TotalFrames = 4;
                            Head.SpriteSheet = RealHeadRoarTexture;
                            Head.EnemyState = 8;
                            Head.AttackRate1 = 2000;
                            Truck.Alive = true;
                            Truck.Origin = Vector2.Zero;
                            Truck.SpriteSheet = TruckRoll2Texture;
                            Truck.TotalFrames = 3;
                            Truck.Rotation = 0;
                            Truck.Rotation -= MathHelper.ToRadians(15);
                            Truck.AnimationSpeed = 50;
                            Truck.Position = new Vector2(-400f, 105f);
                        }
                    }
                }
                if (Head.EnemyState == 8) //roar
                {
                    // Roar to idle on the roar's last frame; the step counter is reset here so the
                    // ride in state 9 starts from step 0.
                    if (Head.CurrentFrame >= Head.TotalFrames - 1)
                    {
                        Head.CurrentFrame = 0;
                        Head.SpriteSheet = RealHeadIdleTexture;
                        Head.TotalFrames = 4;
                        Head.AnimationSpeed = 300;
                        Head.EnemyState = 9;
                        // Truck.Ammo is used as a step counter for the ride. 0 means not started,
                        // 1 means the jump sound has played, 2 means Callanix has jumped, and 3 means
                        // he is on board.
                        Truck.Ammo = 0;
                    }
                }
                if (Head.EnemyState == 9) //pause for truck roll in
                {
                    // Counts down the 2000 ms set when the second phase began; nothing refills it
                    // in this state, so once below zero the truck moves on every frame after.
                    Head.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

                    if (Head.AttackRate1 < 0)
                    {
                        // The truck drops 3 pixels per frame until Y 304, then snaps level. At the
                        // same time it moves 10 pixels per frame toward 132 pixels behind Callanix
                        // and stops there.
                        if (Truck.Position.Y < 304)
                        {
                            // From Y 105 the truck reaches 303 after 66 steps, then steps to 306;
                            // the next frame snaps it to 304 and levels it.
                            Truck.Position.Y += 3;
                        }
                        else
                        {
                            Truck.Position.Y = 304;
                            Truck.Rotation = 0;
                        }

                        // Both sounds play only on the first moving frame; the counter step stops
                        // them repeating.
                        if (Truck.Ammo == 0)
                        {
                            TruckJumpSE.Play();
                            EarlSE.Play();
                            Truck.Ammo += 1;
                        }
                        // Starting at X -400 the truck closes 10 pixels per frame; the snap keeps
                        // it exactly 132 pixels behind Callanix once it arrives and while he
                        // moves.
                        if (Truck.Position.X < Callanix.Position.X - 132)
                        {
                            Truck.Position.X += 10;
                        }
                        else
                        {
                            Truck.Position.X = Callanix.Position.X - 132;
                        }

                        // When the truck comes within 300 pixels, a jump is forced once. The boss
                        // music starts, and Callanix gets the same upward speed and sprite he would
                        // get from a normal jump.
                        if (Truck.Position.X > Callanix.Position.X - 300 && Truck.Ammo == 1)
                        {
                            Jumping = true;
                            // The music switches only once, because the counter moves past 1 in
                            // this same branch.
                            MediaPlayer.Play(FinalBossMusic);
                            MediaPlayer.IsRepeating = true;

                            // Callanix is lifted 13 pixels at once as well as given a JumpVelocity
                            // of -13. Weapon 0 gets the plain jump sheet and any weapon 1 or
                            // higher the Uzi sheet, and the animation advances at once so the new
                            // sheet applies this frame.
                            JumpVelocity = -13f;
                            Callanix.Position.Y -= 13f;

                            Callanix.CurrentFrame = 0;
                            if (Callanix.CurrentWeapon == 0)
                                Callanix.SpriteSheet = CallanixJumpTexture;
                            if (Callanix.CurrentWeapon >= 1)
                                Callanix.SpriteSheet = CallanixJumpUziTexture;

                            Callanix.TotalFrames = 3;
                            Callanix.AnimationSpeed = 150;
                            Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);

                            Truck.Ammo += 1;
                        }
                        // Boarding happens at step 2 once Callanix's Y is less than the truck's Y
                        // plus 145. StartingY becomes the truck's Y plus 149 (453 with the truck
                        // at 304) and his X is locked 132 ahead of the truck, matching the follow
                        // distance. Head.AttackRate1 is still below zero from this state, so the
                        // state 10 block runs in this same frame and goes straight to state 11.
                        if (Callanix.Position.Y < Truck.Position.Y + 145 && Truck.Ammo == 2)
                        {
                            Callanix.StartingY = (int)Truck.Position.Y + 149;
                            Callanix.Position.X = Truck.Position.X + 132;
                            Truck.Ammo = 3;
                            Head.EnemyState = 10;
                            FleshBall.EnemyState = 5;
                        }
                    }
                }
                // State 10 idles while the ball rides and feeds in tub soldiers: while more than
                // 1000 ms of AttackRate1 remain, FireLifeTimer doubles as a 600 to 1000 ms spawn
                // interval, so spawning pauses for the last second before the attack.
                if (Head.EnemyState == 10) //idle while rolling
                {
                    Head.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                    if (Head.AttackRate1 > 1000)
                    {
                        Head.FireLifeTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

                        if (Head.FireLifeTimer < 0)
                        {
                            int k = 0;
                            Head.FireLifeTimer = RandomBetween(600, 1000);

                            // Only live soldiers with state below 10 count; one is generated at a
                            // random X from 0 to 1200 and a Y of -50 to -100 when fewer than 8 are
                            // counted, so at most one is added per interval.
                            foreach (GameObject Soldier1 in TubSoldiers)
                            {
                                if (Soldier1.Alive == true && Soldier1.EnemyState < 10)
                                {
                                    k++;
                                }
                            }
                            if (k < 8)
                            {
                                GenerateTubSoldier(new Vector2(RandomBetween(0, 1200), -RandomBetween(50, 100)));
                            }
                        }
                    }
                    // When the idle time runs out a power-up is sent and the head restarts its
                    // roar sheet from frame 0 as a taunt.
                    if (Head.AttackRate1 < 0)
                    {
                        SendAPowerUp(gameTime);
                        Head.CurrentFrame = 0;
                        Head.SpriteSheet = RealHeadRoarTexture;
                        Head.TotalFrames = 4;
                        Head.EnemyState = 11;
                    }
                }
                if (Head.EnemyState == 11) //taunt before attack
                {
                    // State 11 waits for the roar to finish, then switches to the 2-frame attack
                    // sheet and generates the tongue. State 12 has no branch here: the head holds
                    // the attack sheet until the tongue's retract sets state 13.
                    if (Head.SpriteSheet == RealHeadRoarTexture)
                    {
                        if (Head.CurrentFrame >= Head.TotalFrames - 1)
                        {
                            Head.CurrentFrame = 0;
                            Head.SpriteSheet = RealHeadAttackTexture;
                            Head.TotalFrames = 2;
                            GenerateFleshTongue();
                            Head.EnemyState = 12;
                        }
                    }
                }
                if (Head.EnemyState == 13) //back to idle after the tongue retracts
                {
                    // Finishes the roar started by the retract, then returns to state 10 with 10
                    // to 20 s of idle and a fresh 500 to 1000 ms soldier interval, closing the 10,
                    // 11, 12, 13 loop that runs until the head dies.
                    if (Head.CurrentFrame >= Head.TotalFrames - 1)
                    {
                        Head.CurrentFrame = 0;
                        Head.SpriteSheet = RealHeadIdleTexture;
                        Head.TotalFrames = 4;
                        Head.AttackRate1 = RandomBetween(10000, 20000);
                        Head.FireLifeTimer = RandomBetween(500, 1000);
                        Head.EnemyState = 10;
                    }
                }
                if (Head.EnemyState == 16) // dying
                {
                    // Callanix is kept invulnerable for the whole death animation and for 10 s after
                    // it. GodTimer is refreshed every frame here.
                    Callanix.GodMode = true;
                    Callanix.GodTimer = 10000;
                    // On the die animation's last frame the head swaps to a single-frame dead
                    // sheet and the ball enters state 6, keeping its spin but no longer steering.
                    if (Head.CurrentFrame >= Head.TotalFrames - 1)
                    {
                        Head.CurrentFrame = 0;
                        Head.TotalFrames = 1;
                        Head.SpriteSheet = RealHeadDeadTexture;
                        Head.AttackRate1 = 5000;
                        Head.EnemyState = 17;
                        FleshBall.EnemyState = 6;
                    }
                }
                if (Head.EnemyState == 17) // just dead
                {
                    // In both dead states the ball's X speed is lowered by 0.05 per frame to -1
                    // and its Y speed raised by 0.001 to 0.05, so it drifts left and slowly down;
                    // from Velocity.X 2 the change takes 60 frames.
                    if (FleshBall.Velocity.X > -1)
                    {
                        FleshBall.Velocity.X -= 0.05f;
                    }
                    if (FleshBall.Velocity.Y < 0.05f)
                    {
                        FleshBall.Velocity.Y += 0.001f;
                    }

                    // The move to state 18 waits for the death sound to stop; then the ending
                    // sound starts once, the level counters are set, and state 18 repeats only the
                    // drift.
                    if (HeadDieSound.State == SoundState.Stopped)
                    {
                        EndingSound.Volume = 0.6f;
                        EndingSound.Play();
                        Level1EventTracker = 300;
                        Level1EnemyTimer = 100;
                        Head.EnemyState = 18;
                        Level1EnemyCounter = 0;
                    }
                }
                if (Head.EnemyState == 18) // just dead
                {
                    if (FleshBall.Velocity.X > -1)
                    {
                        FleshBall.Velocity.X -= 0.05f;
                    }
                    if (FleshBall.Velocity.Y < 0.05f)
                    {
                        FleshBall.Velocity.Y += 0.001f;
                    }
                }

                // The hand's death steps sit inside the head block, so they run only while
                // Head.Alive is true. With the 5-frame die sheet, state 17 begins at frame 2.
                if (Hand.EnemyState == 16)
                {
                    if (Hand.CurrentFrame >= Hand.TotalFrames - 3)
                    {
                        Hand.EnemyState = 17;
                    }
                }
                if (Hand.EnemyState == 17) //hand alone on the ground
                {
                    // From frame 3 (TotalFrames minus 2) the frame is held there on each update
                    // and the hand slides at half the scroll speed; it is removed once past X
                    // -800.
                    if (Hand.CurrentFrame >= Hand.TotalFrames - 2)
                    {
                        Hand.CurrentFrame = Hand.TotalFrames - 2;
                        Hand.Position.X += MainScroll * 0.5f;
                    }
                    if (Hand.Position.X < -800)
                    {
                        Hand.Alive = false;
                    }
                }
                if (FleshTongue.Alive)
                {
                    if (FleshTongue.EnemyState == 1)
                    {
                        if (FleshTongue.CurrentFrame >= FleshTongue.TotalFrames - 1)
                        {
                            if (FleshTongue.SpriteSheet == FleshTongueEmerge1Texture)
                            {
                                FleshTongue.CurrentFrame = 0;
                                FleshTongue.SpriteSheet = FleshTongueEmerge2Texture;
                            }
                            if (FleshTongue.SpriteSheet == FleshTongueEmerge2Texture)
                            {
                                FleshTongue.CurrentFrame = 0;
                                FleshTongue.AttackRate1 = RandomBetween(30000, 45000);
                                FleshTongue.SpriteSheet = FleshTongueIdleTexture;
                                FleshTongue.TotalFrames = 2;
                                FleshTongue.EnemyState = 2;
                            }
                        }
                    }
                    // Counts down the 30 to 45 s drawn when the idle began; at zero the tongue
                    // restarts on the 5-frame retract sheet.
                    if (FleshTongue.EnemyState == 2) //idle
                    {
                        FleshTongue.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        if (FleshTongue.AttackRate1 < 0)
                        {
                            FleshTongue.CurrentFrame = 0;
                            FleshTongue.TotalFrames = 5;
                            FleshTongue.SpriteSheet = FleshTongueRetract1Texture;
                            FleshTongue.EnemyState = 3;
                        }
                    }
                    if (FleshTongue.EnemyState == 3) //retract
                    {
                        if (FleshTongue.CurrentFrame >= FleshTongue.TotalFrames - 1)
                        {
                            if (FleshTongue.SpriteSheet == FleshTongueRetract1Texture)
                            {
                                FleshTongue.CurrentFrame = 0;
                                FleshTongue.SpriteSheet = FleshTongueRetract2Texture;
                            }
                            // The end of the retract hands control back to the head: the tongue is
                            // removed, the head restarts its roar sheet, the cry plays, and state
                            // 13 returns it to idle when the roar ends.
                            if (FleshTongue.SpriteSheet == FleshTongueRetract2Texture)
                            {
                                FleshTongue.Alive = false;
                                Head.CurrentFrame = 0;
                                Head.SpriteSheet = RealHeadRoarTexture;
                                Head.TotalFrames = 4;
                                HeadCrySE.Play();
                                Head.EnemyState = 13;
                            }
                        }
                    }
                }
                // The mask moves by its own Velocity plus the scroll and turns by -0.0005 per
                // frame; it is updated only inside the head block, so it stops while the head is
                // not alive.
                if (HeadMask.Alive)
                {
                    HeadMask.Position += HeadMask.Velocity;
                    HeadMask.Rotation -= 0.0005f;
                    if (HeadMask.Position.X < -1000)
                    {
                        HeadMask.Alive = false;
                    }
                    HeadMask.Position.X += MainScroll;
                    HeadMask.Update(HeadMask.Position, HeadMask.Rotation,
                                HeadMask.Origin, HeadMask.Scale,
                                HeadMask.Depth, HeadMask.Flipper);
                    HeadMask.UpdateAnimation(gameTime, HeadMask.SpriteSheet, HeadMask.TotalFrames,
                                            HeadMask.AnimationSpeed);
                }
                // The head is placed 300 pixels right of the ball's top-left corner each frame
                // after the ball has moved, so it does not lag a frame behind.
                Head.Position.X = FleshBall.Position.X - FleshBall.Origin.X + 300;
                Head.Position.Y = FleshBall.Position.Y - FleshBall.Origin.Y;

                Head.Update(Head.Position, Head.Rotation,
                                Head.Origin, Head.Scale,
                                Head.Depth, Head.Flipper);

                Head.UpdateAnimation(gameTime, Head.SpriteSheet, Head.TotalFrames,
                                        Head.AnimationSpeed);
            }

            //***********************************************
            // HAND AI
            //***********************************************

            if (Hand.Alive == true)
            {
                // Hand spawn: once its frame reaches TotalFrames minus 2, it switches to the
                // 4-frame idle sheet and generates the head, so the head only appears through this
                // transition.
                if (Hand.EnemyState == 1) // spawning
                {
                    QuakeLoop.Volume = 0.4f;
                    QuakeLoop.Pitch = 0.4f;
                    QuakeLoop.Play();
                    if (Hand.CurrentFrame >= Hand.TotalFrames - 2)
                    {
                        Hand.CurrentFrame = 0;
                        Hand.SpriteSheet = HandIdleTexture;
                        Hand.TotalFrames = 4;
                        Hand.AnimationSpeed = 200;
                        Hand.EnemyState = 2;
                        GenerateHead();
                        HeadSpawnSE.Play();
                    }
                }
                // The attack countdown runs only while the tongue is out and idling with more than
                // 3 s left, so the hand attacks only during those windows and never starts one in
                // the tongue's last 3 s.
                if (Hand.EnemyState == 2 && FleshTongue.Alive == true && FleshTongue.EnemyState == 2 &&
                    FleshTongue.AttackRate1 > 3000) //rest, then search
                {
                    Hand.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                    if (Hand.AttackRate1 < 0)
                    {
                        Hand.CurrentFrame = 0;
                        Hand.SpriteSheet = HandAttackTexture;
                        Hand.TotalFrames = 5;
                        Hand.EnemyState = 3;
                    }
                }
                // On the attack sheet's last frame a tongue skeleton is generated and the hand
                // returns to idle with a 2 to 3 s wait before the next attack.
                if (Hand.EnemyState == 3 && Hand.CurrentFrame >= Hand.TotalFrames - 1)
                {
                    GenerateTongueSkele();
                    Hand.AttackRate1 = RandomBetween(2000, 3000);
                    Hand.CurrentFrame = 0;
                    Hand.SpriteSheet = HandIdleTexture;
                    Hand.TotalFrames = 4;
                    Hand.EnemyState = 2;
                }
                // The hand sits at the ball's top-left corner, 340 pixels lower; in state 17 it is
                // left where it fell and moved only by its scroll step.
                if (Hand.EnemyState != 17) //not dead on the ground
                {
                    Hand.Position.X = FleshBall.Position.X - FleshBall.Origin.X;
                    Hand.Position.Y = FleshBall.Position.Y - FleshBall.Origin.Y + 340;
                }

                Hand.Update(Hand.Position, Hand.Rotation,
                                Hand.Origin, Hand.Scale,
                                Hand.Depth, Hand.Flipper);

                Hand.UpdateAnimation(gameTime, Hand.SpriteSheet, Hand.TotalFrames,
                                    Hand.AnimationSpeed);
            }

            //***********************************************
            // BLIVET + TRUCK AI
            //***********************************************

            if (Truck.Alive == true)
            {
                // The shadow is cleared every frame. While GameStatus is 6, two type 989 effects
                // are emitted every 100 ms at fixed points measured from the truck's top-left
                // corner, (324, 326) and (184, 282).
                Truck.Shadow = Color.TransparentBlack;
                Truck.ParticleTimer3 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                if (Truck.ParticleTimer3 < 0)
                {
                    Truck.ParticleTimer3 = 100;
                    if (GameStatus == 6)
                    {
                        GenerateParticleEffect(new Vector2(Truck.Position.X - Truck.Origin.X + 324, Truck.Position.Y - Truck.Origin.Y + 326), 989);
                        GenerateParticleEffect(new Vector2(Truck.Position.X - Truck.Origin.X + 184, Truck.Position.Y - Truck.Origin.Y + 282), 989);
                    }
                }
            }

            //***********************************************
            // TONGUE DEVOUR AI
            //***********************************************

            if (FleshTongue.Alive == true)
            {
                // The tongue's position is rebuilt from the ball each frame, 510 right and 270
                // down from its top-left corner, so adding Velocity acts as a fixed one-frame
                // offset rather than accumulated motion.
                FleshTongue.Position.X = FleshBall.Position.X - FleshBall.Origin.X + 510;
                FleshTongue.Position.Y = FleshBall.Position.Y - FleshBall.Origin.Y + 270;

                FleshTongue.Position += FleshTongue.Velocity;

                FleshTongue.Update(FleshTongue.Position, FleshTongue.Rotation,
                                FleshTongue.Origin, FleshTongue.Scale,
                                FleshTongue.Depth, FleshTongue.Flipper);

                FleshTongue.UpdateAnimation(gameTime, FleshTongue.SpriteSheet, FleshTongue.TotalFrames,
                                        FleshTongue.AnimationSpeed);
            }

            // Truck update and animation run outside the Alive check, so they happen on every call
            // even while the truck is not alive.
            Truck.Update(Truck.Position, Truck.Rotation,
                            Truck.Origin, Truck.Scale,
                            Truck.Depth, Truck.Flipper);

            Truck.UpdateAnimation(gameTime, Truck.SpriteSheet, Truck.TotalFrames,
                                    Truck.AnimationSpeed);
        }
    }
}
