/*
 * Advances pooled game objects by one frame, kept in reusable lists where a dead slot (Alive
 * false) waits to be reused by a spawner. UpdateBoomLighting steps the BoomLightings list and the
 * Particles list; each particle's behaviour is picked by its numeric EnemyState, and each one ends
 * by adding Velocity to Position. WormAI runs the worm life cycle: airborne spawn, landing,
 * inching walk, damage from every projectile and particle list, then a timed death. GenerateWorm
 * and GenerateLightningParticle revive the first dead slot they find, so when a pool is full
 * nothing spawns. Contact damage is passed to the Callanix field by setting its EnemyState to 6.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;

namespace Callanix
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {









		
		/// <summary>
		/// Call once per frame. AttackRate1 and AttackTimer1 are millisecond countdowns that shrink
		/// by the frame's elapsed time, and each state reloads them to build its own repeating
		/// timers. MainScroll is added to most objects only while GameStatus is not 4 and
		/// Truck.Ammo is below 3, so these objects move with the scrolling scene only while that
		/// holds.
		/// </summary>
		public void UpdateBoomLighting(GameTime gameTime)
        {

            foreach (GameObject obj in BoomLightings)
            {

                if (obj.Alive)
                {
                    // For these objects AttackRate1 is the remaining lifetime in milliseconds.
                    obj.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                    if (obj.AttackRate1 < 0)
                    {
                        // The object is still moved and updated for the rest of this frame; it is
                        // skipped from the next frame on.
                        obj.Alive = false;
                    }

                    obj.Position += obj.Velocity;
                    if (GameStatus != 4 && Truck.Ammo < 3)
                    {
                        obj.Position.X += MainScroll;
                    }
                                        
                    obj.Update(obj.Position, obj.Rotation, obj.Origin, obj.Scale, obj.Depth, obj.Flipper);
                    obj.UpdateAnimation(gameTime, obj.SpriteSheet, obj.TotalFrames, obj.AnimationSpeed);
                }

            }


            foreach (GameObject obj in Particles)
            {

                if (obj.Alive)
                {
                    // Both timers count down together. States that reload AttackRate1 (4, 6, 21,
                    // 50) run a repeating interval, while AttackTimer1 drives a second cadence or
                    // a lifetime.
                    obj.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                    obj.AttackTimer1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

                    if (obj.EnemyState == 0)
                    {
                        // No death check is here: state 0 is below 21, so the shared check near
                        // the end kills it once alpha falls below 20. From 255 that is 24 frames
                        // (255 - 240 = 15).
                        obj.ColorTint.A -= 10;
                    }
                    if (obj.EnemyState == 3)
                    {
                        obj.ColorTint.A -= 15;
                        obj.Rotation += RandomBetween(1, 10) * 0.1f;
                    }
                    if (obj.EnemyState == 4)
                    {
                        // Alpha drops by a random 2 to 5 each frame, and green and blue drop too,
                        // so the tint drifts toward red as it fades.
                        obj.ColorTint.A -= (byte)RandomBetween(2, 5);
                        obj.ColorTint.G -= (byte)RandomBetween(1, 2);
                        obj.ColorTint.B -= (byte)RandomBetween(1, 2);

                        if (obj.AttackRate1 < 0)
                        {
                            int RandomDir = RandomBetween(1, 50);
                            // Every 300 ms the particle turns by a random amount, clockwise or
                            // anticlockwise on a roughly even draw, which gives a wavering motion.
                            obj.AttackRate1 = 300;

                            if (RandomDir > 25)
                            {
                                obj.Rotation += RandomBetween(1, 10) * 0.1f;
                            }
                            else
                            {
                                obj.Rotation -= RandomBetween(1, 10) * 0.1f;
                            }
                        }
                    }

                    if (obj.EnemyState == 5)
                    {
                        // Fades in by one alpha step per frame, then hands over to state 6, which
                        // grows, turns and fades out.
                        if (obj.ColorTint.A < 250)
                        {
                            obj.ColorTint.A += 1;
                        }
                        else
                        {
                            obj.EnemyState = 6;
                        }
                    }

                    // Growth happens in steps 150 ms apart, not every frame.
                    if (obj.EnemyState == 6 && obj.AttackRate1 < 0)
                    {
                        obj.AttackRate1 = 150;
                        obj.Scale += new Vector2(0.01f, 0.01f);
                        obj.Rotation += 0.01f;
                        obj.ColorTint.A -= 2;
                    }

                    if (obj.EnemyState == 1)
                    {
                        // Upward motion slows by 0.1 per frame until it reaches -0.2, after which
                        // the particle keeps drifting up at that speed.
                        if (obj.Velocity.Y < -0.2)
                        {
                            obj.Velocity.Y += 0.1f;
                        }

                        if (obj.AttackRate1 < 0)
                        {
                            obj.Rotation += 0.02f;
                            obj.AttackRate1 = 200;
                        }

                        obj.ColorTint.A -= 1;
                    }

                    if (obj.EnemyState == 21)
                    {

                        // Every 100 ms the particle gains downward speed. Horizontal speed is
                        // pulled back toward 1 in magnitude, and the particle spins in the
                        // direction it travels.
                        if (obj.AttackRate1 < 0)
                        {
                            obj.Velocity.Y += 0.1f;
                            if (obj.Velocity.X < 0)
                            {
                                obj.Rotation -= 0.05f;

                                if (obj.Velocity.X < -1)
                                {
                                    obj.Velocity.X += 0.1f;
                                }
                            }
                            if (obj.Velocity.X > 0)
                            {
                                obj.Rotation += 0.05f;
                                if (obj.Velocity.X > 1)
                                {
                                    obj.Velocity.X -= 0.1f;
                                }
                            }

                            obj.AttackRate1 = 100;
                        }

                        if (obj.AttackTimer1 < 0)
                        {
							// Leaves a state-23 trail particle behind it every 200 ms.
							GenerateDebrisParticleEffect(obj.Position, 23);
                            obj.AttackTimer1 = 200;
                        }

                    }

                    if (obj.EnemyState == 23)
                    {
                        // Fades in by 2 per frame until alpha reaches 240, then switches to state
                        // 24, which fades out the same particle. Both states grow by 0.1 every 500
                        // ms.
                        if (obj.ColorTint.A < 240)
                        {
                            obj.ColorTint.A += 2;
                        }
                        if (obj.ColorTint.A > 239)
                        {
                            obj.EnemyState = 24;
                        }

                        if (obj.AttackTimer1 < 0)
                        {
                            obj.AttackTimer1 = 500;
                            obj.Scale.X += 0.1f;
                            obj.Scale.Y += 0.1f;
                        }
                    }

                    if (obj.EnemyState == 24)
                    {

                        // Fades one alpha step per frame and is killed once alpha falls below 6.
                        if (obj.ColorTint.A > 5)
                        {
                            obj.ColorTint.A -= 1;
                        }
                        if (obj.ColorTint.A < 6)
                        {
                            obj.Alive = false;
                        }

                        if (obj.AttackTimer1 < 0)
                        {
                            obj.AttackTimer1 = 500;
                            obj.Scale.X += 0.1f;
                            obj.Scale.Y += 0.1f;
                        }
                    }

                    if (obj.EnemyState == 25)
                    {
                        obj.ColorTint.A -= 8;
                        // Accelerates downward while fading; the shared check below kills it once
                        // alpha is under 20.
                        obj.Velocity.Y += 0.3f;
                    }

                    if (obj.EnemyState == 27 || obj.EnemyState == 28)
                    {
                        obj.ColorTint.A -= 2;

                        if (obj.ColorTint.A < 5)
                        {
                            obj.Alive = false;
                        }
                    }

                    if (obj.EnemyState == 29 || obj.EnemyState == 30)
                    {
                        obj.ColorTint.A -= 4;

                        if (obj.ColorTint.A < 5)
                        {
                            obj.Alive = false;
                        }
                    }

                    if (obj.EnemyState == 14)
                    { //acid
                        // Killed once it falls past Y 632.
                        if (obj.Position.Y > 632)
                        {
                            obj.Alive = false;
                        }

                        // A 16x16 box centred on the particle's position.
                        obj.CollisionRect = new Rectangle((int)obj.Position.X - 8, (int)obj.Position.Y - 8, 16, 16);

                        if (obj.CollisionRect.Intersects(Callanix.CollisionRect))
                        {
                            Callanix.EnemyState = 6;
                        }
                    }

                    if (obj.EnemyState == 47)
                    {
                        obj.ColorTint.A -= 2;
                    }

                    if (obj.EnemyState == 70)
                    {
                        // While AttackRate1 is below zero and the particle moves sideways it rises
                        // by 0.5 more each frame. This state never reloads AttackRate1, so the
                        // lift repeats every frame from then on.
                        if (obj.AttackRate1 < 0 && obj.Velocity.X != 0)
                        {
                            obj.Velocity.Y -= 0.5f;
                        }


                        // Brightens red and green by 8 per frame. Once green plus 8 would pass 250
                        // it moves to state 71, for example green 248 gives 256 > 250.
                        if (obj.ColorTint.G + 8 > 250)
                        {
                            obj.EnemyState = 71;
                        }

                        if (obj.ColorTint.G < 250)
                        {
                            obj.ColorTint.R += 8;
                            obj.ColorTint.G += 8;
                        }
                    }

                    if (obj.EnemyState == 71)
                    {

                        if (obj.AttackRate1 < 0 && obj.Velocity.X != 0)
                        {
                            obj.Velocity.Y -= 0.5f;
                        }

                        // Darkens all three channels by 12 per frame. The kill test runs first, so
                        // a red of 10 gives 10 - 12 = -2 and the particle dies this frame.
                        if ((obj.ColorTint.R - 12) < 0)
                        {
                            obj.Alive = false;
                        }

                        if (obj.ColorTint.R > 5)
                        {
                            obj.ColorTint.R -= 12;
                            obj.ColorTint.G -= 12;
                            obj.ColorTint.B -= 12;
                        }
                    }

                    if (obj.EnemyState == 50)
                    {
                        // Darkens by 5 per channel until green is 10 or less. The particle is then
                        // marked dead and reset as state 51 with zero alpha, a random sideways
                        // speed scaled by 0.1 in a random direction, and an upward speed.
                        if (obj.ColorTint.G > 10)
                        {
                            obj.ColorTint.G -= 5;
                            obj.ColorTint.B -= 5;
                            obj.ColorTint.R -= 5;
                        }
                        else
                        {
                            obj.Alive = false;
                            obj.EnemyState = 51;
                            obj.ColorTint.A = 0;

                            obj.Velocity.X = RandomBetween(0, 10) * 0.1f;
                            int RandomDir = RandomBetween(0, 200);
                            if (RandomDir < 101)
                            {
                                obj.Velocity.X = -obj.Velocity.X;
                            }

                            obj.Velocity.Y = RandomBetween(5, 10) * 0.1f;
                            obj.Velocity.Y *= -1;

                        }

                        // Every 100 ms the sideways direction may flip on a roughly even draw,
                        // which makes the particle jitter.
                        if (obj.AttackRate1 < 0)
                        {
                            obj.AttackRate1 = 100;
                            int RandomDir = RandomBetween(0, 100);
                            if (RandomDir < 51)
                            {
                                obj.Velocity.X = -obj.Velocity.X;
                            }

                        }
                    }

                    if (obj.EnemyState == 51)
                    {
                        // Fades in by 2 per frame up to 200 alpha. It then marks itself dead and
                        // swaps to the 16x16 dust texture with its origin centred.
                        if (obj.ColorTint.A < 200)
                        {
                            obj.ColorTint.A += 2;
                        }
                        else
                        {
                            obj.Alive = false;
                            obj.SpriteSheet = DebrisDust1Texture;
                            obj.SpriteWidth = 16;
                            obj.SpriteHeight = 16;
                            obj.Origin = new Vector2(8, 8);
                        }
                    }

					if (obj.EnemyState==75)
					{
						// Stays in state 75 until AttackTimer1 runs out, then enters state 76 with
						// a 20 ms spawn interval.
						if (obj.AttackTimer1 < 0)
						{
							obj.EnemyState = 76;
							obj.AttackTimer1 = 20;
						}
					}

					if (obj.EnemyState==76)
					{
						// Velocity grows by 5% each frame, compounding: a speed of 2 becomes 2.1,
						// then 2.205.
						obj.Velocity += (obj.Velocity*0.05f);

						if (obj.AttackTimer1 < 0)
						{
							obj.AttackTimer1 = 20;
							// Leaves a state-83 trail particle every 20 ms of elapsed time.
							GenerateParticle(obj.Position, 83);
						}
					}

					if (obj.EnemyState == 83)
					{
						if (obj.ColorTint.A > 20)
						{
							obj.ColorTint.A -= 8;
						}else
						{
							obj.Alive = false;
						}
					}

					if (obj.EnemyState==100)
					{
						// The check uses the value before subtracting, so alpha 22 gives 11 < 12
						// and the particle is killed, and then its alpha still drops to 11.
						if (obj.ColorTint.A - 11< 12)
						{
							obj.Alive = false;
						}
						obj.ColorTint.A-=11;
					}

					if (obj.EnemyState == 101)
					{
						// Lifetime set by AttackTimer1; alpha fades by 2 per frame alongside it.
						if (obj.AttackTimer1 < 0)
						{
							obj.Alive = false;
						}
						obj.ColorTint.A -= 2;
					}

					if (obj.EnemyState == 172)
					{
						if (obj.ColorTint.A - 11 < 12)
						{
							obj.Alive = false;
						}
						obj.ColorTint.A -= 11;
					}

					if (obj.EnemyState == 266)
					{
						// Spins in the direction of sideways travel, by RotationFactor per frame.
						if (obj.Velocity.X < 0)
						{
							obj.Rotation -= obj.RotationFactor;
						}
						if (obj.Velocity.X > 0)
						{
							obj.Rotation += obj.RotationFactor;
						}

						// Falls with gravity 0.1 until Y 628. There it is pinned, its velocity is
						// cleared, and it is shifted by MainScroll only under the opposite of the
						// shared scroll condition below, so a grounded particle keeps pace with
						// the scene when that shared shift is skipped.
						if (obj.Position.Y < 628)
						{
							obj.Velocity.Y += 0.1f;
						}else
						{
							obj.Position.Y = 628;
							obj.Velocity = Vector2.Zero;
							if ((GameStatus == 4)||(Truck.Ammo>2))
							{
								obj.Position.X += MainScroll;
							}
						}

						// Sideways speed is pulled 0.05 toward zero each frame.
						if (obj.Velocity.X < 0)
						{
							obj.Velocity.X += 0.05f;
						}
						if (obj.Velocity.X > 0)
						{
							obj.Velocity.X -= 0.05f;
						}

						// AttackTimer1 is this particle's lifetime.
						if (obj.AttackTimer1 < 0)
						{
							obj.Alive = false;
						}

						
					}

					if (obj.EnemyState == 276)
					{
						obj.ColorTint.A -= 5;
						if (obj.ColorTint.A < 15)
						{
							obj.Alive = false;
						}
					}

					if (obj.EnemyState == 333)
					{//worm boom stick
						if (obj.AttackTimer1 < 0)
						{
							// After AttackTimer1 expires it fades by 10 per frame and drifts
							// slightly upward until alpha reaches 15 or less, then dies.
							if (obj.ColorTint.A > 15)
							{
								obj.ColorTint.A -= 10;
								obj.Velocity.Y -= 0.01f;
							}else
							{
								obj.Alive = false;
							}
						}

						// A 44x40 box centred on the position.
						obj.CollisionRect = new Rectangle((int)obj.Position.X - 22, (int)obj.Position.Y - 20, 44, 40);

						if (obj.CollisionRect.Intersects(Callanix.CollisionRect))
						{
							Callanix.EnemyState = 6;
						}

					}

					if (obj.EnemyState == 422)
					{
						obj.ColorTint.A -= 10;
						// The test reads alpha after it has been lowered, so a particle dies as
						// soon as the next step would leave less than 1.
						if (obj.ColorTint.A-10 < 1)
						{
							obj.Alive = false;
						}
					}

					if (obj.EnemyState == 431)
					{
						obj.ColorTint.A -= 9;
						if (obj.ColorTint.A-9 < 10)
						{
							obj.Alive = false;
						}
					}

					if (obj.EnemyState == 447)
					{
						obj.ColorTint.A -= 25;
						if (obj.ColorTint.A-25 < 0)
						{
							obj.Alive = false;
						}
					}

                    // Shared fade-out kill for the low-numbered states and for 25 and 47, which do
                    // no check of their own.
                    if (obj.EnemyState < 21 || obj.EnemyState == 25 || obj.EnemyState == 47)
                    {
						if (obj.ColorTint.A < 20)
						{
							obj.Alive = false;
						}
                    }

					// Anything well outside the play area is freed, whatever its state.
					if (obj.Position.X < -100 || obj.Position.X > 1380
                        || obj.Position.Y < -600 || obj.Position.Y > 1200)
                    {
                        obj.Alive = false;
                    }


                    if (GameStatus != 4 && Truck.Ammo < 3)
                    {
                        obj.Position.X += MainScroll;
                    }

					// Added on top of the conditional shift above, so while that one applies this
					// state moves twice as far per frame.
					if (obj.EnemyState == 422)
					{
						obj.Position.X += MainScroll;
					}


					// Same fade rule as states 431 and 5200: alpha drops by 9, and the particle
					// dies once another step would leave it below 10.
					if (obj.EnemyState == 438)
					{
						obj.ColorTint.A -= 9;
						if (obj.ColorTint.A - 9 < 10)
						{
							obj.Alive = false;
						}
					}


					if (obj.EnemyState == 666)
					{
						obj.Rotation += 0.5f;
						// Grows by 0.008 per frame while spinning fast, and dies once X scale
						// reaches 1.1.
						if (obj.Scale.X < 1.1f)
						{
							obj.Scale += new Vector2(0.008f, 0.008f);
						}else
						{
							obj.Alive = false;
						}

						// Deals contact damage only near full size, through a 168x166 box around
						// the position.
						if (obj.Scale.X > 0.95f)
						{
							obj.CollisionRect = new Rectangle((int)obj.Position.X - 84, (int)obj.Position.Y - 83, 168, 166);

							if (obj.CollisionRect.Intersects(Callanix.CollisionRect))
							{
								Callanix.EnemyState = 6;
							}
						}

					}

					if (obj.EnemyState == 8708)
					{
						if (obj.AttackRate1 < 0)
						{
                            obj.Alive = false;


						}
					}

					if (obj.EnemyState == 442 || obj.EnemyState==446)
					{
						//tombstone in background
						obj.Position.X += MainScroll;
					}

					if (obj.EnemyState == 2222)
					{//wraith lightning

						// The sound restarts whenever it has stopped while any lightning particle
						// is alive, so it loops for as long as lightning is being spawned.
						if (WraithLightningSound.State == SoundState.Stopped)
						{
							WraithLightningSound.Play();
						}


						// The 300x40 box matches the origin chosen in GenerateLightningParticle:
						// it reaches 300 pixels left of the position when unflipped and 300 to the
						// right when flipped.
						if (obj.Flipper == SpriteEffects.None)
						{
							obj.CollisionRect = new Rectangle((int)obj.Position.X - 300, (int)obj.Position.Y - 20, 300, 40);
						}else
						{
							obj.CollisionRect = new Rectangle((int)obj.Position.X, (int)obj.Position.Y - 20, 300, 40);
						}

						if (obj.CollisionRect.Intersects(Callanix.CollisionRect))
						{
							Callanix.EnemyState = 6;
						}

						// The particle lives for one pass through its animation and dies on
						// reaching the last frame.
						if (obj.CurrentFrame >= obj.TotalFrames-1)
						{
							obj.Alive = false;
						}


						// Drawn at full alpha while Timer is below 5, then fades by 4 per frame,
						// stopping at 5 or less.
						if (obj.Timer < 5)
						{
							obj.ColorTint.A = 255;
						}else
						{
							if (obj.ColorTint.A > 5)
							{
								obj.ColorTint.A -= 4;
							}
							
						}
					}

					if (obj.EnemyState==433)
					{//falling boomstick
						obj.Rotation += 0.01f;
						obj.Velocity.Y += 0.05f;

						if (obj.Position.X < -200 || obj.Position.Y > 900)
						{
							obj.Alive = false;
						}

						// This second decrement makes AttackRate1 count down twice as fast for
						// this state. Once it is negative, MainScroll is added again every frame
						// on top of the shared shift.
						obj.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

                        if (obj.AttackRate1 < 0)
                        {
                            obj.Position.X += MainScroll;
                        }
					}
					
					if (obj.EnemyState==7304)
					{//Callanix Boomstick
						// Every 1000 ms it drops a state-7308 particle.
						if (obj.AttackTimer1 < 0)
						{
							obj.AttackTimer1 = 1000;
							GenerateParticle(obj.Position, 7308);
						}


						// Upward speed decays by 0.03 per frame toward -0.5 and then holds, while
						// the particle spins.
						if (obj.Velocity.Y < -0.5f)
						{
							obj.Velocity.Y += 0.03f;
						}

						obj.Rotation -= 0.2f;

						if (obj.Position.X < 0)
						{
							obj.Alive = false;
						}
					}

					if (obj.EnemyState==7308)
					{//small boomstick that follows....
						if (obj.AttackTimer1 < 0)
						{
							obj.AttackTimer1 = 1000;
							// Once a second it picks a sideways speed toward Callanix with a dead
							// zone of 10 pixels on either side. Callanix at X 500 and the particle
							// at 520 gives 510 < 520, so the speed becomes -1.
							if (Callanix.Position.X + 10 < obj.Position.X)
							{
								obj.Velocity.X = -1;
							}

							if (Callanix.Position.X - 10 > obj.Position.X)
							{
								obj.Velocity.X = 1;
							}

                            if (Callanix.Position.X + 10 > obj.Position.X && Callanix.Position.X -10 < obj.Position.X)
							{
								obj.Velocity.X = 0;
							}
						}


						obj.CollisionRect = new Rectangle((int)obj.Position.X - 43, (int)obj.Position.Y - 43, 86, 86);

						if (obj.CollisionRect.Intersects(Callanix.CollisionRect))
						{
							Callanix.EnemyState = 6;
						}

						// On reaching Y 632 it explodes: a state-50 effect plus the explosion
						// sound.
						if (obj.Position.Y >= 632)
						{
							obj.Alive = false;
							GenerateParticleEffect(obj.Position, 50);

							BoomStickExplodeSE.Play();
						}
						if (obj.Position.X < -10)
						{
							obj.Alive = false;
						}
					}

					if (obj.EnemyState == 5001)
					{
						// Falls and spins until it passes Y 730.
						obj.Velocity.Y += 0.1f;
						obj.Rotation += 0.3f;
						if (obj.Position.Y > 730)
						{
							obj.Alive = false;
						}
					}

					if (obj.EnemyState == 5200)
					{//Wraith Tombstone

						obj.ColorTint.A -= 9;
						if (obj.ColorTint.A-9 < 10)
						{
							obj.Alive = false;
						}

						obj.Rotation += 0.005f;

						obj.CollisionRect = new Rectangle((int)obj.Position.X - 84, (int)obj.Position.Y - 83, 168, 166);

						if (obj.CollisionRect.Intersects(Callanix.CollisionRect))
						{
							Callanix.EnemyState = 6;
						}


					}


					if (obj.EnemyState == 777)
					{//Truck debris
						// Gravity is 0.08 per frame. Sideways speed shrinks by 0.01 per frame and
						// is set to zero once the next step would cross zero, so it cannot
						// reverse.
						obj.Velocity.Y += 0.08f;
						if (obj.Velocity.X < 0)
						{
							obj.Velocity.X += 0.01f;
							if (obj.Velocity.X + 0.01f >= 0)
							{
								obj.Velocity.X = 0;
							}
						}

						if (obj.Velocity.X > 0)
						{
							obj.Velocity.X -= 0.01f;
							if (obj.Velocity.X - 0.01f <= 0)
							{
								obj.Velocity.X = 0;
							}
						}

						// Only a falling piece is killed at the ground line (Y 634), so a piece
						// thrown upward from below that line survives while rising.
						if (obj.Velocity.Y > 0)
						{
							if (obj.Position.Y >= 634)
							{
								obj.Alive = false;
							}
						}

						// The half-speed scroll is added to any shared shift, so this debris moves
						// at a different rate from the rest of the scene.
						obj.Position.X += (MainScroll * 0.5f);
					}

					if (obj.EnemyState == 989)
					{ // Sky
						obj.ColorTint.A -= 10;
						if (obj.ColorTint.A-10 < 11)
						{
							obj.Alive = false;
						}

						// A fifth of the scroll is added on top of any shared shift.
						obj.Position.X += (MainScroll * 0.2f);
					}

					obj.Position += obj.Velocity;
                    obj.Update(obj.Position, obj.Rotation, obj.Origin, obj.Scale, obj.Depth, obj.Flipper);
                    // Particles always animate at speed 100. The AnimationSpeed stored on the
                    // object is not used here.
                    obj.UpdateAnimation(gameTime, obj.SpriteSheet, obj.TotalFrames, 100);
                }


            }
        }

		/// <summary>
		/// Call once per frame. A worm moves from state 1 (launched, falling) to 2 (walking) on
		/// landing, and to 6 (dying) when its health drops below 1. Every worm is shifted by
		/// MainScroll with no condition attached.
		/// </summary>
		public void WormAI(GameTime gameTime) 
		{

			foreach (GameObject obj in Worms)
			{
				if (obj.Alive)
				{
					if (obj.EnemyState == 1)
					{
						// Gravity 0.1 and spin while airborne; the position is snapped to 618 when
						// the next step would pass it.
						if (obj.Position.Y < 618)
						{
							obj.Velocity.Y += 0.1f;
							obj.Rotation += 0.03f;
							if (obj.Position.Y + obj.Velocity.Y > 618)
							{
                                obj.Position.Y = 618;
							}
						}else
						{
							obj.Position.Y = 618;
							obj.Velocity = Vector2.Zero;
							obj.Rotation = 0;
							// 1000 ms wait before walking begins, counted in state 2. State 2 also
							// runs in this same frame.
							obj.AttackRate1 = 1000;
							obj.EnemyState = 2;

							// Unflipped means facing left, so the worm is flipped when Callanix is
							// to its right.
							if (Callanix.Position.X > obj.Position.X)
							{
								obj.Flipper = SpriteEffects.FlipHorizontally;
							} else
							{
								obj.Flipper = SpriteEffects.None;
							}
						}
					}

					if (obj.EnemyState == 2)
					{ //walking
						obj.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

						if (obj.AttackRate1 < 0)
						{
							obj.TotalFrames = 4;
							// After the wait, the worm only moves, 3 pixels per frame, while
							// animation frame 1 shows, which gives a stop-start crawl.
							if (obj.CurrentFrame == 1)
							{
								if (obj.Flipper == SpriteEffects.None)
								{
									obj.Velocity.X = -3;
								}
								else
								{
									obj.Velocity.X = 3;
								}
							}else
							{
								obj.Velocity.X = 0;
							}
						}
					}


					// States 1 and 2 (anything below 6) can hurt Callanix and take damage.
					if (obj.EnemyState < 6)
					{
						if (obj.Flipper == SpriteEffects.None)
						{
							// The origin shifts by two pixels with facing, presumably to keep the
							// sprite aligned when mirrored.
							obj.Origin.X = 26;
						}else
						{
							obj.Origin.X = 24;
						}

						// The worm's 40x16 box is rebuilt from its current position before any
						// overlap tests.
						obj.CollisionRect = new Rectangle((int)obj.Position.X - 20, (int)obj.Position.Y - 8, 40, 16);

						if (obj.CollisionRect.Intersects(Callanix.CollisionRect))
						{
							Callanix.EnemyState = 6;
						}

						foreach (GameObject obj2 in Bullets)
						{
							if (obj2.Alive)
							{
								// Bullet boxes are rebuilt here from each bullet's top-left
								// position, so the sizes are fixed per bullet type (11x7, 25x10,
								// 12x12).
								obj2.CollisionRect = new Rectangle((int)obj2.Position.X, (int)obj2.Position.Y, 11, 7);

								if (obj2.CollisionRect.Intersects(obj.CollisionRect))
								{
									obj2.Alive = false;
									// Worms spawn with Health 1, so any single hit kills: 1 - 4 =
									// -3, which is below 1.
									obj.Health -= 4;
								}
							}
						}

						foreach (GameObject obj2 in MGBullets)
						{
							if (obj2.Alive)
							{
								obj2.CollisionRect = new Rectangle((int)obj2.Position.X, (int)obj2.Position.Y, 25, 10);

								if (obj2.CollisionRect.Intersects(obj.CollisionRect))
								{
									obj2.Alive = false;
									obj.Health -= 3;
								}
							}
						}

						foreach (GameObject obj2 in BoomSticks)
						{
							if (obj2.Alive)
							{
								// Boom sticks use their own stored CollisionRect and are not
								// rebuilt here; touching a worm sets the stick to state 6.
								if (obj2.CollisionRect.Intersects(obj.CollisionRect))
								{
									obj2.EnemyState = 6;
								}
							}
						}

						foreach (GameObject obj2 in SBullets)
						{
							if (obj2.Alive)
							{
								obj2.CollisionRect = new Rectangle((int)obj2.Position.X, (int)obj2.Position.Y, 12, 12);

								if (obj2.CollisionRect.Intersects(obj.CollisionRect))
								{
									obj2.Alive = false;
									obj.Health -= 3;
								}
							}
						}

						foreach (GameObject obj2 in Particles)
						{
							if (obj2.Alive)
							{
								// Fire and explosion particles have no per-worm hit record. A worm
								// takes their damage on every frame it overlaps them.
								if (obj2.HasHit == false)
								{

									if (obj2.EnemyState == 70 || obj2.EnemyState == 71)
									{
										obj2.CollisionRect = new Rectangle((int)obj2.Position.X - 30, (int)obj2.Position.Y - 31, 60, 62);

										if (obj2.CollisionRect.Intersects(obj.CollisionRect))
										{
											obj.Health -= 2;
											if (obj.OnFire == false)
											{
												// Fire timers start only when the worm is not
												// already burning, so touching flame again does not
												// extend the burn.
												obj.OnFire = true;
												obj.FireGenerationTimer = 200;
												obj.FireLifeTimer   = 7000;
											}
										}
									}

									if (obj2.EnemyState == 50)
									{
										obj2.CollisionRect = new Rectangle((int)obj2.Position.X - 62, (int)obj2.Position.Y - 63, 124, 126);

										if (obj2.CollisionRect.Intersects(obj.CollisionRect))
										{
											obj.Health -= 5;
											if (obj.Health < 1)
											{
												// A killing blast pushes health a further 10 down.
												obj.Health -= 10;
											}
										}
									}									
								}

								//boom stick particle
								if (obj2.EnemyState==75 || obj2.EnemyState==76)
								{
									// This test is outside the HasHit check. Its box is placed by
									// the particle's origin, and on contact the stick explodes
									// into a state-50 effect.
									obj2.CollisionRect = new Rectangle((int)obj2.Position.X - (int)obj2.Origin.X, (int)obj2.Position.Y - (int)obj2.Origin.Y, 30, 16);

									if (obj2.CollisionRect.Intersects(obj.CollisionRect))
									{
										obj2.Alive = false;
										GenerateParticleEffect(obj2.Position, 50);

										BoomStickExplodeSE.Play();
									}
								}

							}
						}

						

						if (obj.Health < 1)
						{
							// Changes to the death sprite and keeps the worm for 7000 ms before
							// its slot is freed.
							obj.CurrentFrame = 0;
							obj.SpriteSheet = WormDieTexture;
							obj.TotalFrames = 4;
							obj.Velocity = Vector2.Zero;
							obj.EnemyState = 6;
							obj.AttackRate1 = 7000;

							GenerateGrossBlood(obj.Position);
						}
					}


					if (obj.EnemyState == 6)
					{ //death

						obj.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

						if (obj.AttackRate1 < 0)
						{
							obj.Alive = false;
						}
                     
						// Holds the animation on frame TotalFrames - 2, which is frame 2 of the
						// 4-frame death sheet, so the last frame is never shown.
						if (obj.CurrentFrame >= obj.TotalFrames - 2)
						{
							obj.CurrentFrame = obj.TotalFrames-2;
						}

						// A worm killed in mid-air keeps falling to the ground line at 618.
						if (obj.Position.Y < 618)
						{
							obj.Velocity.Y += 0.1f;
						}else
						{
							obj.Position.Y = 618;
							obj.Velocity.Y = 0;

						}
					}

					// Off-screen worms are freed only when still moving further out, so one that
					// is walking back in survives.
					if (obj.Position.X < -100)
					{
						if (obj.Velocity.X < 0)
						{
							obj.Alive = false;
						}
					}

					if (obj.Position.X > 1380)
					{
						if (obj.Velocity.X > 0)
						{
							obj.Alive = false;
						}
					}



					//react to main scroll
					obj.Position.X += MainScroll;

					// Velocity is applied after the scroll shift.
					obj.Position += obj.Velocity;

					obj.Update(obj.Position, obj.Rotation, obj.Origin, obj.Scale, obj.Depth, obj.Flipper);
					obj.UpdateAnimation(gameTime, obj.SpriteSheet, obj.TotalFrames, obj.AnimationSpeed);
				}
				
			}
		}

		/// <summary>
		/// Revives the first free worm slot near Where. If every slot is alive, no worm is spawned.
		/// </summary>
		public void GenerateWorm(Vector2 Where)
		{


			foreach (GameObject obj in Worms)
			{
				if (obj.Alive == false)
				{
					obj.Alive = true;
					obj.SpriteWidth = 50;
					obj.SpriteHeight = 30;

					// Jittered up to 10 pixels sideways and 2 vertically around Where.
					obj.Position = new Vector2(RandomBetween((int)Where.X - 10, (int)Where.X + 10), RandomBetween((int)Where.Y - 2, (int)Where.Y + 2));

					obj.EnemyState = 1;
					obj.HasHit = false;
					obj.SpriteSheet = WormCrawlTexture;
					obj.TotalFrames = 1;
					obj.ColorTint = new Color(255, 255, 255, 255);
					// State 1 does not read this value; landing replaces it with 1000.
					obj.AttackRate1 = 20;
					obj.AttackTimer1 = 1500;
					obj.Scale = new Vector2(1, 1);
					// Launch speed is scaled by 0.1 and made upward. RandomDir below 6 sends it
					// left, roughly half the time.
					obj.Velocity = new Vector2(RandomBetween(10, 30)*0.1f, RandomBetween(30, 60) * 0.1f);
					obj.Velocity.Y = -obj.Velocity.Y;
					obj.Health = 1;

					int RandomDir = RandomBetween(1, 10);
					if (RandomDir < 6)
					{
						obj.Velocity.X = -obj.Velocity.X;
					}

					obj.Origin = new Vector2(26, 20);
                    obj.Rotation = RandomBetween(0, 10) * 0.1f;
                    // Only one slot is filled per call.
                    break;
				}
			}

		}

		public void GenerateLightningParticle(Vector2 Where,SpriteEffects Flip)
		{//spawns a single lightning particle (to create lightning we just spam this)
			foreach (GameObject obj in Particles)
			{
				if (obj.Alive == false)
				{
					obj.Alive = true;
					obj.SpriteWidth = 300;
					obj.SpriteHeight = 40;
					// The right-hand origin makes an unflipped bolt extend leftward from Where. A
					// flipped bolt sets the origin X to 0 so it extends rightward. This matches
					// the collision box built for state 2222.
					obj.Origin = new Vector2(300, 20);

					if (Flip==SpriteEffects.None)
					{
						obj.Flipper = SpriteEffects.None;
					}else
					{
						obj.Flipper = SpriteEffects.FlipHorizontally;
						obj.Origin.X = 0;
					}

					obj.Position = Where;
					obj.EnemyState = 2222;
					obj.HasHit = false;
					obj.SpriteSheet = WraithLightningTexture;
					obj.TotalFrames = 3;
					obj.ColorTint = new Color(255, 255, 255, 255);
					obj.AttackRate1 = 20;
					obj.AttackTimer1 = 1500;
					// UpdateBoomLighting animates all particles at a fixed 100, so this value is
					// not used there.
					obj.AnimationSpeed = 50;
					obj.Scale = new Vector2(1, 1);
					obj.Scale.Y = obj.Scale.X;//make sure the scale is the same x and y
					obj.Velocity = Vector2.Zero;
					obj.CurrentFrame = 0;

					// Timer starts at 0 so the full-alpha phase of state 2222 applies first.
					obj.Timer = 0;
					obj.Rotation = 0;

					break;
				}
			}
		}
    }
}
