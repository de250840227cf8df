/*
 * Runs the per-frame update for four enemy lists: Skeles, SkullRocks, Bastards and NewWraiths.
 * Each method walks its list and skips entries whose Alive flag is false. Skeles, Bastards and
 * NewWraiths step an integer-coded state machine kept in EnemyState, timed by millisecond
 * countdowns in AttackRate1 and AttackTimer1, while SkullRocks simply fall. Every method tests its
 * foes against the shared projectile lists (Bullets, MGBullets, BoomSticks, SBullets, Particles),
 * then adds Velocity and MainScroll to the position and passes the result to Update and
 * UpdateAnimation. Hits mark projectiles dead or set HasHit on particles, so whichever method runs
 * first in a frame gets first claim on a shot.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Callanix
{
    public partial class Game1 : Game
    {
        /// <summary>
        /// Advances every live Skele by one frame. EnemyState 1 waits for its animation to near its
        /// end. State 2 idles on an AttackRate1 countdown. State 3 fires a three-shot volley paced
        /// by AttackTimer1. State 8 holds the corpse. Only states 2 to 7 turn, take hits or can
        /// die. All countdowns subtract ElapsedGameTime in milliseconds.
        /// </summary>
        public void SkeleAI(GameTime gameTime)
        {
            foreach (GameObject foe in Skeles)
            {
                // Entries with Alive false stay in the list and are skipped, so clearing Alive is
                // how every branch below retires a foe.
                if (foe.Alive)
                {
                    // Leaves state 1 as soon as CurrentFrame reaches the second-to-last frame of
                    // its sheet. The switch to the 4-frame idle sheet resets CurrentFrame to 0, so
                    // the index is valid for the new sheet.
                    if (foe.EnemyState == 1 && foe.CurrentFrame >= foe.TotalFrames - 2)
                    {
                        foe.CurrentFrame = 0;
                        foe.AnimationSpeed = 140;
                        foe.SpriteSheet = SkeleIdleTexture;
                        foe.TotalFrames = 4;

                        foe.EnemyState = 2;
                        // The first idle wait is 1000 to 2000 ms; waits after a volley use 2000 to
                        // 3000 ms instead.
                        foe.AttackRate1 = RandomBetween(1000, 2000);
                        foe.AttackTimer1 = 100;
                    }

                    if (foe.EnemyState == 2)
                    {
                        // The state checks are separate ifs, not else-ifs. When this countdown
                        // goes negative, the state-3 block below runs in the same frame and fires
                        // the first shot at once.
                        foe.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        if (foe.AttackRate1 < 0)
                        {
                            // In state 3, AttackRate1 becomes a 1500 to 2000 ms time limit for the
                            // whole volley, while AttackTimer1 paces the individual shots.
                            foe.AttackRate1 = RandomBetween(1500, 2000);
                            foe.EnemyState = 3;
                            foe.AttackTimer1 = 100;
                            foe.CurrentFrame = 0;
                            foe.SpriteSheet = SkeleFireTexture;
                            foe.TotalFrames = 5;
                            foe.AnimationSpeed = 100;
                        }
                    }

                    if (foe.EnemyState == 3)
                    {
                        foe.AttackTimer1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        foe.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        // Volley time limit. If it runs out, the foe drops back to the idle sheet
                        // with a new 2000 to 3000 ms wait.
                        if (foe.AttackRate1 < 0)
                        {
                            foe.EnemyState = 2;
                            foe.AttackRate1 = RandomBetween(2000, 3000);
                            foe.CurrentFrame = 0;
                            foe.SpriteSheet = SkeleIdleTexture;
                            foe.TotalFrames = 4;
                        }
                        // Ammo counts shots in the current volley. The first shot comes on the
                        // frame state 3 begins. Setting AttackTimer1 to 40 makes each later shot
                        // wait until more than 40 ms have passed.
                        if (foe.Ammo == 0)
                        {
                            // None is the facing chosen below when Callanix is to the left. In
                            // that case the shot spawns 29 px left of the foe and 14 px up, but
                            // only if Callanix is still on that side and the foe's X is below
                            // 1285. The flipped branch mirrors this to the right. Ammo increments
                            // even when no bullet spawns.
                            if (foe.Flipper == SpriteEffects.None)
                            {
                                if (Callanix.Position.X < foe.Position.X && foe.Position.X < 1285)
                                { GenerateBadMGBulletTank(new Vector2(foe.Position.X - 29f, foe.Position.Y - 14f)); }
                            }
                            else
                            {
                                if (Callanix.Position.X > foe.Position.X && foe.Position.X < 1285)
                                { GenerateBadMGBulletTank(new Vector2(foe.Position.X + 29f, foe.Position.Y - 14f)); }
                            }
                            foe.AttackTimer1 = 40;
                            foe.Ammo++;
                        }
                        // Fires the second and third shots. Example: Ammo 1, timer 40. After three
                        // 16.7 ms frames the timer is -10.1, so a shot fires, Ammo becomes 2 and
                        // the timer resets to 40 with the overshoot dropped. The next firing makes
                        // Ammo 3, which ends the volley.
                        if (foe.AttackTimer1 < 0 && foe.Ammo > 0)
                        {
                            if (foe.Flipper == SpriteEffects.None)
                            {
                                if (Callanix.Position.X < foe.Position.X && foe.Position.X < 1285)
                                { GenerateBadMGBulletTank(new Vector2(foe.Position.X - 29f, foe.Position.Y - 14f)); }
                            }
                            else
                            {
                                if (Callanix.Position.X > foe.Position.X && foe.Position.X < 1285)
                                { GenerateBadMGBulletTank(new Vector2(foe.Position.X + 29f, foe.Position.Y - 14f)); }
                            }
                            foe.Ammo++;
                            foe.AttackTimer1 = 40;
                            // Three shots complete the volley. Resetting Ammo to 0 makes the next
                            // volley open with an immediate shot again, and the foe returns to the
                            // idle sheet, speed and wait.
                            if (foe.Ammo >= 3)
                            {
                                foe.Ammo = 0;
                                foe.EnemyState = 2;
                                foe.AttackRate1 = RandomBetween(2000, 3000);
                                foe.CurrentFrame = 0;
                                foe.SpriteSheet = SkeleIdleTexture;
                                foe.AnimationSpeed = 140;
                                foe.TotalFrames = 4;
                            }
                        }
                    }

                    // Turning is skipped in state 3, so the facing stays fixed for a whole volley
                    // and the direction tests above keep agreeing with the sprite. The 10 px
                    // margin is a dead zone. Example: foe at X 500 and Callanix at 495 pass
                    // neither test, so the facing does not toggle each frame while they are nearly
                    // aligned.
                    if (foe.EnemyState > 1 && foe.EnemyState < 8 && foe.EnemyState != 3)
                    {
                        if (Callanix.Position.X + 10 < foe.Position.X)
                        {
                            foe.Flipper = SpriteEffects.None;
                            foe.Origin.X = 55;
                        }
                        if (Callanix.Position.X - 10 > foe.Position.X)
                        {
                            foe.Flipper = SpriteEffects.FlipHorizontally;
                            foe.Origin.X = 45;
                        }
                    }
                    // This death check comes before this frame's hit tests, so damage taken now is
                    // acted on next frame. Entering state 8 also removes the foe from turning and
                    // hit tests. AttackTimer1 is reused as an 8000 ms corpse timer.
                    if (foe.EnemyState > 1 && foe.EnemyState < 8 && foe.Health < 1)
                    {
                        SkeleDieSE.Play(0.7f, 0.0f, 0.0f);
                        foe.EnemyState = 8;
                        foe.CurrentFrame = 0;
                        foe.AnimationSpeed = 120;
                        foe.SpriteSheet = SkeleDieTexture;
                        foe.TotalFrames = 9;
                        foe.AttackTimer1 = 8000;
                    }
                    if (foe.EnemyState == 8)
                    {
                        foe.AttackTimer1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        if (foe.AttackTimer1 < 0)
                        { foe.Alive = false; }
                        // Holds the 9-frame die sheet on frame 7 until the corpse timer runs out
                        // and Alive is cleared.
                        if (foe.CurrentFrame >= foe.TotalFrames - 2)
                        { foe.CurrentFrame = foe.TotalFrames - 2; }
                    }

                    if (foe.EnemyState < 8 && foe.EnemyState > 1)
                    {
                        // The hit box is 26 by 82 and centred on Position. It is rebuilt only in
                        // states 2 to 7, and the tests below run only then, so a foe in state 1 or
                        // 8 takes no hits.
                        foe.CollisionRect = new Rectangle((int)foe.Position.X - 13, (int)foe.Position.Y - 41, 26, 82);

                        // Each projectile's box is rebuilt from its Position as the top-left
                        // corner, with a fixed size per list: 11 by 7 here, 25 by 10 for MGBullets
                        // and 12 by 12 for SBullets. A projectile that hits is marked dead, so no
                        // later foe can be struck by it this frame.
                        foreach (GameObject obj in Bullets)
                        {
                            if (obj.Alive)
                            {
                                obj.CollisionRect = new Rectangle((int)obj.Position.X, (int)obj.Position.Y, 11, 7);

                                if (obj.CollisionRect.Intersects(foe.CollisionRect)) //bullet vs skele collisions
                                {
                                    obj.Alive = false;
                                    foe.Health--;
                                }
                            }
                        }

                        foreach (GameObject obj in MGBullets)
                        {
                            if (obj.Alive)
                            {
                                obj.CollisionRect = new Rectangle((int)obj.Position.X, (int)obj.Position.Y, 25, 10);
                                if (obj.CollisionRect.Intersects(foe.CollisionRect)) //bullet vs skele collisions
                                {
                                    obj.Alive = false;
                                    foe.Health--;
                                }
                            }
                        }

                        // BoomSticks use the CollisionRect they already carry, which is not
                        // rebuilt here. Contact switches their EnemyState to 6 and leaves the
                        // foe's Health untouched.
                        foreach (GameObject obj in BoomSticks)
                        {
                            if (obj.Alive)
                            {
                                if (obj.CollisionRect.Intersects(foe.CollisionRect))
                                {
                                    obj.EnemyState = 6;
                                }
                            }
                        }
                        foreach (GameObject obj in SBullets)
                        {
                            if (obj.Alive)
                            {
                                obj.CollisionRect = new Rectangle((int)obj.Position.X, (int)obj.Position.Y, 12, 12);
                                if (obj.CollisionRect.Intersects(foe.CollisionRect)) //bullet vs skele collisions
                                {
                                    obj.Alive = false;
                                    foe.Health--;
                                }
                            }
                        }
                        // Particles are told apart by EnemyState. Codes 70 and 71 use a 60 by 62
                        // box centred on the particle and set HasHit, so each one deals a single
                        // point once and is then ignored by every later HasHit check. Code 50 uses
                        // a 124 by 126 centred box and takes 5 Health.
                        foreach (GameObject obj in Particles)
                        {
                            if (obj.Alive)
                            {
                                if (obj.HasHit == false)
                                {
                                    if (obj.EnemyState == 70 || obj.EnemyState == 71)
                                    {
                                        obj.CollisionRect = new Rectangle((int)obj.Position.X - 30, (int)obj.Position.Y - 31, 60, 62);
                                        if (obj.CollisionRect.Intersects(foe.CollisionRect))
                                        { foe.Health--; obj.HasHit = true; }
                                    }
                                    if (obj.EnemyState == 50)
                                    {
                                        obj.CollisionRect = new Rectangle((int)obj.Position.X - 62, (int)obj.Position.Y - 63, 124, 126);
                                        if (obj.CollisionRect.Intersects(foe.CollisionRect))
                                        { foe.Health -= 5; }
                                    }
                                }
                                // Codes 75 and 76 are tested regardless of HasHit, with a box
                                // placed at Position minus Origin rather than centred. On contact
                                // the particle dies and particle effect 50 is spawned at its
                                // position, with a sound.
                                if (obj.EnemyState == 75 || obj.EnemyState == 76)
                                {
                                    obj.CollisionRect = new Rectangle((int)obj.Position.X - (int)obj.Origin.X, (int)obj.Position.Y - (int)obj.Origin.Y, 30, 16);
                                    if (obj.CollisionRect.Intersects(foe.CollisionRect))
                                    {
                                        obj.Alive = false;
                                        GenerateParticleEffect(obj.Position, 50);
                                        BoomStickExplodeSE.Play();
                                    }
                                }
                            }
                        }
                    }

                    // The left-edge test runs before this frame's movement, so a foe is retired on
                    // the frame after it passes X -10.
                    if (foe.Position.X < -10)
                    { foe.Alive = false; }
                    foe.Position += foe.Velocity;
                    // MainScroll is added on top of the foe's own Velocity, so everything moved
                    // this way shifts together with the scroll.
                    foe.Position.X += MainScroll;
                    // Update receives the final position and facing. UpdateAnimation then gets the
                    // sheet, frame count and speed that the state logic chose this frame.
                    foe.Update(foe.Position, foe.Rotation, foe.Origin, foe.Scale, foe.Depth, foe.Flipper);
                    foe.UpdateAnimation(gameTime, foe.SpriteSheet, foe.TotalFrames, foe.AnimationSpeed);
                }
            }
        }

        /// <summary>
        /// Moves every live SkullRock. A rock falls with constant acceleration and affects Callanix
        /// on contact. It is destroyed either by reaching the landing height or by losing its
        /// Health. There is no EnemyState machine for the rock itself.
        /// </summary>
        public void SkullRockAI(GameTime gameTime)
        {
            foreach (GameObject foe in SkullRocks)
            {
                if (foe.Alive)
                {
                    // Adds gravity of 0.1 per frame until the fall speed reaches 4, which takes
                    // about 40 frames from rest. The cap is tested before adding, so the speed can
                    // end up to 0.1 above 4.
                    if (foe.Velocity.Y < 4)
                    { foe.Velocity.Y += 0.1f; }
                    // On landing, at Y 620 or more, the rock is snapped to 628, stopped and
                    // destroyed, with a camera shake, a sound and particle effect 5001. Clearing
                    // Alive does not stop the iteration, so the contact and hit tests below still
                    // run this frame.
                    if (foe.Position.Y >= 620)
                    {
                        foe.Position.Y = 628;
                        foe.Velocity.Y = 0;
                        foe.Alive = false;
                        CameraShake = true;
                        Explosion1SE.Play(0.2f, 0.2f, 0);
                        GenerateParticleEffect(foe.Position, 5001);
                    }

                    // Origin is reassigned every frame. The 130 by 132 box is offset by (65, 66)
                    // so it sits centred on Position.
                    foe.Origin = new Vector2(83, 84);
                    foe.CollisionRect = new Rectangle((int)foe.Position.X - 65, (int)foe.Position.Y - 66, 130, 132);

                    // Contact only sets Callanix.EnemyState to 6; the rock is neither harmed nor
                    // removed by it.
                    if (foe.CollisionRect.Intersects(Callanix.CollisionRect))
                    { Callanix.EnemyState = 6; }

                    // Uses the same projectile boxes as the Skele routine, but every hit also
                    // tints the rock red through ColorTint.
                    foreach (GameObject obj in Bullets)
                    {
                        if (obj.Alive)
                        {
                            obj.CollisionRect = new Rectangle((int)obj.Position.X, (int)obj.Position.Y, 11, 7);
                            if (obj.CollisionRect.Intersects(foe.CollisionRect)) //bullet vs skull rock collisions
                            {
                                obj.Alive = false;
                                foe.Health--;
                                foe.ColorTint = Color.Red;
                            }
                        }
                    }

                    foreach (GameObject obj in MGBullets)
                    {
                        if (obj.Alive)
                        {
                            obj.CollisionRect = new Rectangle((int)obj.Position.X, (int)obj.Position.Y, 25, 10);
                            if (obj.CollisionRect.Intersects(foe.CollisionRect)) //bullet vs skull rock collisions
                            {
                                foe.Health--;
                                obj.Alive = false;
                                foe.ColorTint = Color.Red;
                            }
                        }
                    }

                    foreach (GameObject obj in BoomSticks)
                    {
                        if (obj.Alive)
                        {
                            if (obj.CollisionRect.Intersects(foe.CollisionRect))
                            {
                                obj.EnemyState = 6;
                            }
                        }
                    }

                    foreach (GameObject obj in SBullets)
                    {
                        if (obj.Alive)
                        {
                            obj.CollisionRect = new Rectangle((int)obj.Position.X, (int)obj.Position.Y, 12, 12);
                            if (obj.CollisionRect.Intersects(foe.CollisionRect)) //bullet vs skull rock collisions
                            {
                                foe.Health--;
                                obj.Alive = false;
                                foe.ColorTint = Color.Red;
                            }
                        }
                    }

                    // Codes 70/71 and 50 both set HasHit, so each such particle damages at most
                    // one foe, once. Codes 70 and 71 also ignite the rock. The OnFire guard keeps
                    // repeat hits from restarting the 200 and 7000 timer values.
                    foreach (GameObject obj in Particles)
                    {
                        if (obj.Alive)
                        {
                            if (obj.HasHit == false)
                            {
                                if (obj.EnemyState == 70 || obj.EnemyState == 71)
                                {
                                    obj.CollisionRect = new Rectangle((int)obj.Position.X - 30, (int)obj.Position.Y - 31, 60, 62);
                                    if (obj.CollisionRect.Intersects(foe.CollisionRect))
                                    {
                                        foe.Health--; obj.HasHit = true;
                                        foe.ColorTint = Color.Red;
                                        if (foe.OnFire == false)
                                        {
                                            foe.OnFire = true;
                                            foe.FireGenerationTimer = 200;
                                            foe.FireLifeTimer = 7000;
                                        }
                                    }
                                }
                                if (obj.EnemyState == 50)
                                {
                                    obj.CollisionRect = new Rectangle((int)obj.Position.X - 62, (int)obj.Position.Y - 63, 124, 126);
                                    if (obj.CollisionRect.Intersects(foe.CollisionRect))
                                    { obj.HasHit = true; foe.Health -= 5; foe.ColorTint = Color.Red; }
                                }
                            }
                            if (obj.EnemyState == 75 || obj.EnemyState == 76)
                            {
                                obj.CollisionRect = new Rectangle((int)obj.Position.X - (int)obj.Origin.X, (int)obj.Position.Y - (int)obj.Origin.Y, 30, 16);
                                if (obj.CollisionRect.Intersects(foe.CollisionRect))
                                {
                                    obj.Alive = false;
                                    GenerateParticleEffect(obj.Position, 50);
                                    BoomStickExplodeSE.Play();
                                }
                            }
                        }
                    }

                    // This check comes after the hits, so the rock is destroyed in the same frame
                    // its Health drops below 1, with a louder sound than landing.
                    if (foe.Health < 1)
                    {
                        foe.Velocity.Y = 0;
                        foe.Alive = false;
                        Explosion1SE.Play(0.9f, 0.2f, 0);
                        GenerateParticleEffect(foe.Position, 5001);
                    }
                    // A rock removed this frame still gets this last move and Update call.
                    foe.Position += foe.Velocity;
                    foe.Position.X += MainScroll;
                    foe.Update(foe.Position, foe.Rotation, foe.Origin, foe.Scale, foe.Depth, foe.Flipper);
                    foe.UpdateAnimation(gameTime, foe.SpriteSheet, foe.TotalFrames, foe.AnimationSpeed);
                }
            }
        }

        /// <summary>
        /// Advances every live Bastard. It moves only by its Velocity and the scroll. In state 1 it
        /// periodically plays a fire animation and emits particle 7304. States below 8 take hits,
        /// and state 8 holds the corpse for 15000 ms.
        /// </summary>
        public void BastardAI(GameTime gameTime)
        {
            foreach (GameObject foe in Bastards)
            {
                if (foe.Alive)
                {
                    if (foe.EnemyState == 1)
                    {
                        // AttackRate1 keeps counting down while X is outside the range 100 to
                        // 1240. An overdue attack therefore fires on the first frame the foe is
                        // inside that range.
                        foe.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        if (foe.AttackRate1 < 0 && foe.Position.X > 100 && foe.Position.X < 1240)
                        {
                            foe.CurrentFrame = 0;
                            foe.SpriteSheet = BastardFireTexture;
                            // The particle spawns at offset (57, 54) from the sprite's top-left
                            // corner, found as Position minus Origin. Origin.X depends on facing
                            // (95 or 55), so the spawn point shifts with it.
                            GenerateParticle(new Vector2(foe.Position.X - foe.Origin.X + 57, foe.Position.Y - foe.Origin.Y + 54), 7304);
                            foe.AttackRate1 = RandomBetween(3000, 4000);
                        }
                        // When the fire sheet reaches its last frame, the idle sheet returns.
                        // TotalFrames is never changed here, so both sheets are stepped with the
                        // same frame count.
                        if (foe.SpriteSheet == BastardFireTexture && foe.CurrentFrame >= foe.TotalFrames - 1)
                        { foe.SpriteSheet = BastardIdleTexture; }
                    }
                    // Unlike Skeles, state 1 is included, so a Bastard can be hit while idling or
                    // attacking. Flipper is read here but never set by this method.
                    if (foe.EnemyState < 8)
                    {
                        if (foe.Flipper == SpriteEffects.None)
                        {
                            foe.Origin.X = 95;
                        }
                        else
                        {
                            foe.Origin.X = 55;
                        }

                        // The hit box is 38 by 82 and centred on Position.
                        foe.CollisionRect = new Rectangle((int)foe.Position.X - 19, (int)foe.Position.Y - 41, 38, 82);

                        foreach (GameObject obj in Bullets)
                        {
                            if (obj.Alive)
                            {
                                obj.CollisionRect = new Rectangle((int)obj.Position.X, (int)obj.Position.Y, 11, 7);

                                if (obj.CollisionRect.Intersects(foe.CollisionRect)) //bullet vs bastard collisions
                                {
                                    obj.Alive = false;
                                    // Each hit also sprays red blood at the projectile's position.
                                    SprayBlood(obj.Position, SpriteEffects.None, Color.Red);
                                    foe.Health--;
                                }
                            }
                        }

                        foreach (GameObject obj in MGBullets)
                        {
                            if (obj.Alive)
                            {
                                obj.CollisionRect = new Rectangle((int)obj.Position.X, (int)obj.Position.Y, 25, 10);

                                if (obj.CollisionRect.Intersects(foe.CollisionRect)) //bullet vs bastard collisions
                                {
                                    obj.Alive = false;
                                    SprayBlood(obj.Position, SpriteEffects.None, Color.Red);
                                    foe.Health--;
                                }
                            }
                        }

                        foreach (GameObject obj in BoomSticks)
                        {
                            if (obj.Alive)
                            {
                                if (obj.CollisionRect.Intersects(foe.CollisionRect))
                                {
                                    obj.EnemyState = 6;
                                }
                            }
                        }
                        foreach (GameObject obj in SBullets)
                        {
                            if (obj.Alive)
                            {
                                obj.CollisionRect = new Rectangle((int)obj.Position.X, (int)obj.Position.Y, 12, 12);

                                if (obj.CollisionRect.Intersects(foe.CollisionRect)) //bullet vs bastard collisions
                                {
                                    obj.Alive = false;
                                    SprayBlood(obj.Position, SpriteEffects.None, Color.Red);
                                    foe.Health--;
                                }
                            }
                        }
                        // Matches the SkullRock particle handling without the red tint. Codes
                        // 70/71 and 50 set HasHit, 70/71 ignite the foe once, and 75/76 burst into
                        // effect 50 on contact.
                        foreach (GameObject obj in Particles)
                        {
                            if (obj.Alive)
                            {
                                if (obj.HasHit == false)
                                {
                                    if (obj.EnemyState == 70 || obj.EnemyState == 71)
                                    {
                                        obj.CollisionRect = new Rectangle((int)obj.Position.X - 30, (int)obj.Position.Y - 31, 60, 62);
                                        if (obj.CollisionRect.Intersects(foe.CollisionRect))
                                        {
                                            foe.Health--; obj.HasHit = true;
                                            if (foe.OnFire == false)
                                            {
                                                foe.OnFire = true;
                                                foe.FireGenerationTimer = 200;
                                                foe.FireLifeTimer = 7000;
                                            }
                                        }
                                    }
                                    if (obj.EnemyState == 50)
                                    {
                                        obj.CollisionRect = new Rectangle((int)obj.Position.X - 62, (int)obj.Position.Y - 63, 124, 126);
                                        if (obj.CollisionRect.Intersects(foe.CollisionRect))
                                        { obj.HasHit = true; foe.Health -= 5; }
                                    }
                                }
                                if (obj.EnemyState == 75 || obj.EnemyState == 76)
                                {
                                    obj.CollisionRect = new Rectangle((int)obj.Position.X - (int)obj.Origin.X, (int)obj.Position.Y - (int)obj.Origin.Y, 30, 16);
                                    if (obj.CollisionRect.Intersects(foe.CollisionRect))
                                    {
                                        obj.Alive = false;
                                        GenerateParticleEffect(obj.Position, 50);
                                        BoomStickExplodeSE.Play();
                                    }
                                }
                            }
                        }

                        // Death is checked right after this frame's hits. AttackRate1 is reused as
                        // the corpse timer, and Velocity is zeroed so the body moves only with the
                        // scroll.
                        if (foe.Health < 1)
                        {
                            foe.EnemyState = 8;
                            foe.CurrentFrame = 0;
                            foe.TotalFrames = 5;
                            foe.SpriteSheet = BastardDieTexture;
                            foe.Velocity = Vector2.Zero;
                            foe.AttackRate1 = 15000;
                        }
                    }
                    if (foe.EnemyState == 8)
                    {
                        // Holds the 5-frame die sheet on frame 3 until the 15000 ms timer expires.
                        if (foe.CurrentFrame >= foe.TotalFrames - 2)
                        { foe.CurrentFrame = foe.TotalFrames - 2; }
                        foe.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        if (foe.AttackRate1 < 0)
                        { foe.Alive = false; }
                    }
                    foe.Position += foe.Velocity;
                    foe.Position.X += MainScroll;
                    foe.Update(foe.Position, foe.Rotation, foe.Origin, foe.Scale, foe.Depth, foe.Flipper);
                    foe.UpdateAnimation(gameTime, foe.SpriteSheet, foe.TotalFrames, foe.AnimationSpeed);
                }
            }
        }

        /// <summary>
        /// Advances every live NewWraith through a cycle driven by its alpha channel. State 1 fades
        /// in. State 2 waits, fades out and jumps beside Callanix. State 3 fades in again. State 4
        /// casts lightning. State 5 drifts off while fading, jumps to a random spot and returns to
        /// state 1. State 8 plays the death animation. Hit tests require full alpha, so fading
        /// wraiths cannot be damaged.
        /// </summary>
        public void NewWraithAI(GameTime gameTime)
        {
            foreach (GameObject foe in NewWraiths)
            {
                if (foe.Alive)
                {
                    if (foe.EnemyState == 1)
                    {
                        // Alpha rises by 4 per frame and snaps to 255 once it passes 250, so the
                        // byte never wraps. From 0 it runs 0, 4, … 248, 252, then 255.
                        if (foe.ColorTint.A < 250)
                        { foe.ColorTint.A += 4; }
                        else
                        { foe.ColorTint.A = 255; foe.EnemyState = 2; }
                    }

                    if (foe.EnemyState == 2)
                    {
                        // On later cycles this wait was drawn in state 5 (2000 to 4000 ms). Once
                        // it is negative, alpha falls 4 per frame and reaches 27 after 57 frames
                        // from 255, which trips the check below. Stopping below 30 keeps the
                        // subtraction from wrapping the byte past 0.
                        foe.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        if (foe.AttackRate1 < 0)
                        { foe.ColorTint.A -= 4; }
                        if (foe.ColorTint.A < 30)
                        {
                            foe.ColorTint.A = 0;

                            int randNum;
                            randNum = RandomBetween(0, 2000);
                            // Values up to 1000 place the wraith 150 px left of Callanix facing
                            // FlipHorizontally; the rest place it 150 px right facing None. Both
                            // positions are 80 px lower than Callanix. If X would fall below 30 or
                            // above 1250, the other side is used. Example: Callanix at X 100 gives
                            // -50, so the wraith goes to 250 and faces None.
                            if (randNum < 1001)
                            {
                                foe.Position = new Vector2(Callanix.Position.X - 150, Callanix.Position.Y + 80);
                                foe.Flipper = SpriteEffects.FlipHorizontally;
                                if (foe.Position.X < 30)
                                { foe.Position.X = Callanix.Position.X + 150; foe.Flipper = SpriteEffects.None; }
                            }
                            else
                            {
                                foe.Position = new Vector2(Callanix.Position.X + 150, Callanix.Position.Y + 80);
                                foe.Flipper = SpriteEffects.None;
                                if (foe.Position.X > 1250)
                                { foe.Position.X = Callanix.Position.X - 150; foe.Flipper = SpriteEffects.FlipHorizontally; }
                            }
                            foe.EnemyState = 3;
                            foe.AttackRate1 = 150;
                        }
                    }

                    // The wraith reappears at its new spot. At full alpha, the 4-frame Fire1
                    // wind-up starts at 300 ms per frame.
                    if (foe.EnemyState == 3)
                    {
                        if (foe.ColorTint.A < 250)
                        { foe.ColorTint.A += 4; }
                        else
                        {
                            foe.ColorTint.A = 255;
                            foe.CurrentFrame = 0;
                            foe.AnimationSpeed = 300;
                            foe.SpriteSheet = NewWraithFire1Texture;
                            foe.TotalFrames = 4;
                            foe.EnemyState = 4;
                        }
                    }

                    if (foe.EnemyState == 4)
                    {
                        // When the wind-up reaches its last frame, the cast sheet starts.
                        // AttackRate1 becomes the 1350 ms cast length and AttackTimer1 the 150 ms
                        // gap between bolts.
                        if (foe.SpriteSheet == NewWraithFire1Texture && foe.CurrentFrame == foe.TotalFrames - 1)
                        {
                            foe.SpriteSheet = NewWraithFire2Texture;
                            foe.CurrentFrame = 0;
                            foe.AttackRate1 = 1350;
                            foe.AttackTimer1 = 150;
                        }
                        if (foe.SpriteSheet == NewWraithFire2Texture)
                        {
                            foe.AttackTimer1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                            foe.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                            // The timer is reset to 150 rather than added to, so leftover time is
                            // dropped. With 16.7 ms frames that means a bolt every 9 or 10 frames,
                            // roughly eight or nine per cast. Bolts spawn 40 px toward the facing
                            // chosen at the teleport, which points at Callanix, and 10 px up.
                            if (foe.AttackTimer1 < 0)
                            {
                                foe.AttackTimer1 = 150;
                                if (foe.Flipper == SpriteEffects.FlipHorizontally)
                                { GenerateLightningParticle(new Vector2(foe.Position.X + 40, foe.Position.Y - 10), foe.Flipper); }
                                else
                                { GenerateLightningParticle(new Vector2(foe.Position.X - 40, foe.Position.Y - 10), foe.Flipper); }
                            }
                            // When the cast ends, the wraith switches to the idle sheet. It drifts
                            // 1 px per frame away from Callanix's side and 2 px per frame up.
                            // AttackRate1 is drawn afresh as the wait for the next state 2.
                            if (foe.AttackRate1 < 0)
                            {
                                foe.SpriteSheet = NewWraithIdleTexture;
                                foe.AnimationSpeed = 150;
                                foe.EnemyState = 5;

                                if (foe.Position.X < Callanix.Position.X)
                                { foe.Velocity.X = -1f; }
                                else
                                { foe.Velocity.X = 1f; }

                                foe.Velocity.Y = -2;
                                foe.AttackRate1 = RandomBetween(2000, 4000);
                            }
                        }
                    }

                    // Alpha falls from 255 to 27 in 57 frames. On the next frame the wraith jumps
                    // to a random point (X 50 to 1230, Y 40 to 400) at zero alpha, stops, and
                    // restarts the cycle at state 1.
                    if (foe.EnemyState == 5)
                    {
                        if (foe.ColorTint.A > 30)
                        { foe.ColorTint.A -= 4; }
                        else
                        {
                            foe.ColorTint.A = 0;
                            foe.Position.X = RandomBetween(50, 1230);
                            foe.Position.Y = RandomBetween(40, 400);
                            foe.EnemyState = 1;
                            foe.Velocity = Vector2.Zero;
                        }
                    }

                    // Origin follows facing every frame, so a flip set during a teleport takes
                    // effect immediately.
                    if (foe.Flipper == SpriteEffects.None)
                    { foe.Origin.X = 91; }
                    else
                    { foe.Origin.X = 59; }

                    // Hits register only at full alpha, so the wraith is untouchable while fading
                    // in state 2 after its wait, and in states 3 and 5. State 1 is excluded
                    // outright. The box is 46 by 90 and centred on Position.
                    if (foe.EnemyState > 1 && foe.EnemyState < 8 && foe.ColorTint.A == 255)
                    {
                        foe.CollisionRect = new Rectangle((int)foe.Position.X - 23, (int)foe.Position.Y - 45, 46, 90);

                        foreach (GameObject obj in Bullets)
                        {
                            if (obj.Alive)
                            {
                                obj.CollisionRect = new Rectangle((int)obj.Position.X, (int)obj.Position.Y, 11, 7);

                                if (obj.CollisionRect.Intersects(foe.CollisionRect)) //bullet vs wraith collisions
                                {
                                    obj.Alive = false;
                                    SprayBlood(obj.Position, SpriteEffects.None, Color.Red);
                                    foe.Health--;
                                }
                            }
                        }

                        foreach (GameObject obj in MGBullets)
                        {
                            if (obj.Alive)
                            {
                                obj.CollisionRect = new Rectangle((int)obj.Position.X, (int)obj.Position.Y, 25, 10);

                                if (obj.CollisionRect.Intersects(foe.CollisionRect)) //bullet vs wraith collisions
                                {
                                    obj.Alive = false;
                                    SprayBlood(obj.Position, SpriteEffects.None, Color.Red);
                                    foe.Health--;
                                }
                            }
                        }

                        foreach (GameObject obj in BoomSticks)
                        {
                            if (obj.Alive)
                            {
                                if (obj.CollisionRect.Intersects(foe.CollisionRect))
                                {
                                    obj.EnemyState = 6;
                                }
                            }
                        }
                        foreach (GameObject obj in SBullets)
                        {
                            if (obj.Alive)
                            {
                                obj.CollisionRect = new Rectangle((int)obj.Position.X, (int)obj.Position.Y, 12, 12);

                                if (obj.CollisionRect.Intersects(foe.CollisionRect)) //bullet vs wraith collisions
                                {
                                    obj.Alive = false;
                                    SprayBlood(obj.Position, SpriteEffects.None, Color.Red);
                                    foe.Health--;
                                }
                            }
                        }
                        foreach (GameObject obj in Particles)
                        {
                            if (obj.Alive)
                            {
                                if (obj.HasHit == false)
                                {
                                    if (obj.EnemyState == 70 || obj.EnemyState == 71)
                                    {
                                        obj.CollisionRect = new Rectangle((int)obj.Position.X - 30, (int)obj.Position.Y - 31, 60, 62);
                                        if (obj.CollisionRect.Intersects(foe.CollisionRect))
                                        {
                                            foe.Health--; obj.HasHit = true;
                                            if (foe.OnFire == false)
                                            {
                                                foe.OnFire = true;
                                                foe.FireGenerationTimer = 200;
                                                foe.FireLifeTimer = 7000;
                                            }
                                        }
                                    }

                                    if (obj.EnemyState == 50)
                                    {
                                        obj.CollisionRect = new Rectangle((int)obj.Position.X - 62, (int)obj.Position.Y - 63, 124, 126);
                                        if (obj.CollisionRect.Intersects(foe.CollisionRect))
                                        { obj.HasHit = true; foe.Health -= 5; }
                                    }
                                }
                                if (obj.EnemyState == 75 || obj.EnemyState == 76)
                                {
                                    obj.CollisionRect = new Rectangle((int)obj.Position.X - (int)obj.Origin.X, (int)obj.Position.Y - (int)obj.Origin.Y, 30, 16);
                                    if (obj.CollisionRect.Intersects(foe.CollisionRect))
                                    {
                                        obj.Alive = false;
                                        GenerateParticleEffect(obj.Position, 50);
                                        BoomStickExplodeSE.Play();
                                    }
                                }
                            }
                        }

                        // Death is handled inside the full-alpha block, so Health below 1 is acted
                        // on only in a frame where the wraith is opaque.
                        if (foe.Health < 1)
                        {
                            foe.CurrentFrame = 0;
                            foe.TotalFrames = 6;
                            foe.SpriteSheet = NewWraithDieTexture;
                            foe.EnemyState = 8;
                            foe.Velocity = Vector2.Zero;
                            NewWraithDieSE.Play();
                        }
                    }

                    // There is no corpse timer: the wraith is removed as soon as its 6-frame die
                    // sheet reaches frame 4.
                    if (foe.EnemyState == 8 && foe.CurrentFrame >= foe.TotalFrames - 2)
                    { foe.Alive = false; }

                    foe.Position += foe.Velocity;

                    // The scroll is applied to wraiths only while GameStatus is not 4 and
                    // Truck.Ammo is below 3. Otherwise wraiths keep their screen X while the other
                    // routines here keep adding MainScroll.
                    if (GameStatus != 4 && Truck.Ammo < 3)
                    {
                        foe.Position.X += MainScroll;
                    }

                    foe.Update(foe.Position, foe.Rotation, foe.Origin, foe.Scale, foe.Depth, foe.Flipper);
                    foe.UpdateAnimation(gameTime, foe.SpriteSheet, foe.TotalFrames, foe.AnimationSpeed);
                }
            }
        }
    }
}
