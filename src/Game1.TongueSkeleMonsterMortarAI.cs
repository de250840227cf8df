/*
 * Per-frame AI for three enemy lists (TongueSkeles, Monsters and Mortars), one method each, all in
 * the partial Game1 class. Each method skips dead objects and advances an integer EnemyState
 * machine, driven by millisecond countdowns stored on the GameObject and by animation frame
 * checks. It then tests Bullets, MGBullets, SBullets, BoomSticks and Particles against the enemy's
 * CollisionRect, and finally moves the object and calls Update and UpdateAnimation. The state
 * blocks are separate ifs in rising order, so a transition into a higher state runs that state's
 * block in the same frame. All three read shared game state such as Callanix, FleshTongue,
 * FleshBall and MainScroll, set CameraShake, and play shared sound instances.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System.Xml.Serialization;
using Microsoft.Xna.Framework.Storage;

namespace Callanix
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
		/// <summary>
		/// Moves every live TongueSkele relative to FleshTongue and FleshBall. States: 1 drops in,
		/// 2 falls to FleshTongue's height, 3 idles, 4 fires a three-shot burst. Only states 2 to 7
		/// can be hit.
		/// </summary>
		public void TongueSkeleAI(GameTime gameTime)
		{
			foreach (GameObject TongueSkele in TongueSkeles)
			{
				if (TongueSkele.Alive)
				{
				// State 1: once the skeleton is more than 30 above FleshTongue, it switches to
				// state 2, whose block runs in this same frame.
				if (TongueSkele.EnemyState == 1)
					{
					if (TongueSkele.Position.Y < FleshTongue.Position.Y - 30f)
					{
							TongueSkele.EnemyState = 2;
					}
						// Ammo works here as a horizontal offset from FleshTongue, not as a shot
						// count; state 3 later resets it to 0. Past that point, X speed bleeds off
						// by 0.1 per frame until it reaches or passes zero, then it is clamped to
						// 0.
						if (TongueSkele.Position.X > FleshTongue.Position.X + TongueSkele.Ammo - 20f)
						{
							if (TongueSkele.Velocity.X > 0f)
							{
								TongueSkele.Velocity.X -= 0.1f;
							}
							else
							{
								TongueSkele.Velocity.X = 0f;
							}
						}
					}
					// State 2 repeats the horizontal braking from state 1, so the skeleton keeps
					// slowing while it falls.
					if (TongueSkele.EnemyState == 2)
					{
						if (TongueSkele.Position.X > FleshTongue.Position.X + TongueSkele.Ammo - 20f)
							{
								if (TongueSkele.Velocity.X > 0f)
								{
									TongueSkele.Velocity.X -= 0.1f;
								}
								else
								{
									TongueSkele.Velocity.X = 0f;
								}
							}
						// Vertical fall only starts once X speed is under 5. Speed then grows by
						// 0.3 per frame; Y grows downward in XNA screen space.
						if (TongueSkele.Velocity.X < 5f)
						{
							if (TongueSkele.Position.Y < FleshTongue.Position.Y - 20f)
								{
									TongueSkele.Velocity.Y += 0.3f;
								}
							else
								{
									// On reaching 20 above FleshTongue, the skeleton is snapped to
									// exactly that height and stopped, so any overshoot from the
									// last velocity step is removed. It starts a 7-frame animation
									// on whatever sheet is current.
									TongueSkele.Velocity = Vector2.Zero;
									TongueSkele.EnemyState = 3;
									TongueSkele.CurrentFrame = 0;
									TongueSkele.TotalFrames = 7;
									TongueSkele.Position.Y = FleshTongue.Position.Y - 20f;
								}
						}
					}
					// State 3 has two phases. If the rise sheet is showing, it waits for the last
					// frame and then switches to idle with a 1000 ms wait. Otherwise it counts
					// AttackRate1 down and starts a burst.
					if (TongueSkele.EnemyState == 3)
					{
						if (TongueSkele.SpriteSheet == TongueSkeleRiseTexture)
						{
							if (TongueSkele.CurrentFrame >= TongueSkele.TotalFrames - 1)
							{
								TongueSkele.CurrentFrame = 0;
								TongueSkele.TotalFrames = 3;
								TongueSkele.SpriteSheet = TongueSkeleIdleTexture;
								TongueSkele.AttackRate1 = 1000f;
							}
						}
						else
						{
							// ElapsedGameTime keeps the wait in real milliseconds regardless of
							// frame rate.
							TongueSkele.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
							if (TongueSkele.AttackRate1 < 0f)
							{
								// The next idle wait is rolled here, before the burst, so it only
								// starts counting after state 4 hands back to state 3.
								TongueSkele.AttackRate1 = RandomBetween(1000, 2000);
								TongueSkele.CurrentFrame = 0;
								TongueSkele.SpriteSheet = TongueSkeleFireTexture;
								TongueSkele.TotalFrames = 3;
								TongueSkele.EnemyState = 4;
								TongueSkele.ParticleTimer2 = 80f;
								TongueSkele.Ammo = 0;
							}
						}
					}
					// State 4 fires on an 80 ms tick. Example: ticks at roughly 80, 160 and 240 ms
					// fire with Ammo 0, 1 and 2; the tick at about 320 ms sees Ammo 3 and returns
					// to idle state 3.
					if (TongueSkele.EnemyState == 4)
					{
						TongueSkele.ParticleTimer2 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
						if (TongueSkele.ParticleTimer2 < 0f)
						{
							if (TongueSkele.Ammo < 3)
							{
								// A shot is spawned only if the skeleton faces Callanix with at
								// least 10 pixels to spare. With no flip it faces negative X and
								// the muzzle is 14 to the left; flipped, it is 14 to the right.
								if (TongueSkele.Flipper == SpriteEffects.None)
								{
									if (TongueSkele.Position.X > Callanix.Position.X + 10f)
									{
										GenerateBadMGBulletTank(new Vector2(TongueSkele.Position.X - 14f, TongueSkele.Position.Y));
									}
								}
								if (TongueSkele.Flipper == SpriteEffects.FlipHorizontally)
								{
									if (TongueSkele.Position.X < Callanix.Position.X - 10f)
									{
										GenerateBadMGBulletTank(new Vector2(TongueSkele.Position.X + 14f, TongueSkele.Position.Y));
									}
								}
								// The tick and the count advance even when no shot was spawned, so
								// a badly placed skeleton still ends its burst after three ticks.
								TongueSkele.ParticleTimer2 = 80f;
								TongueSkele.Ammo++;
							}
							else
							{
								TongueSkele.CurrentFrame = 0;
								TongueSkele.SpriteSheet = TongueSkeleIdleTexture;
								TongueSkele.TotalFrames = 3;
								TongueSkele.EnemyState = 3;
							}
							
						}
						
					}
					
					// Facing follows Callanix with a 5-pixel dead zone on each side, where the
					// previous facing is kept so the sprite does not flicker. Origin.X changes
					// with the flip to keep the drawn body in place.
					if (TongueSkele.Position.X < (Callanix.Position.X - 5f))
					{
						TongueSkele.Flipper = SpriteEffects.FlipHorizontally;
						TongueSkele.Origin.X = 49f;
					}
					if (TongueSkele.Position.X > (Callanix.Position.X + 5f))
					{
						TongueSkele.Flipper = SpriteEffects.None;
						TongueSkele.Origin.X = 51f;
					}
					// Hit detection runs only in states 2 to 7, so a skeleton still in state 1
					// cannot be damaged.
					if (TongueSkele.EnemyState > 1 && TongueSkele.EnemyState < 8)
					{
					// A 34x72 box centred on Position. Projectile boxes below are instead anchored
					// at their Position as a top-left corner.
					TongueSkele.CollisionRect = new Rectangle((int)TongueSkele.Position.X - 17, (int)TongueSkele.Position.Y - 36, 34, 72);
					foreach (GameObject Bullet in Bullets)
					{
						if (Bullet.Alive)
						{
							Bullet.CollisionRect = new Rectangle((int)Bullet.Position.X, (int)Bullet.Position.Y, 11, 7);
							if (Bullet.CollisionRect.Intersects(TongueSkele.CollisionRect))
							{
								Bullet.Alive = false;
								
								TongueSkele.Health--;
								TongueSkele.ColorTint = Color.Red;
								
							}
						}
					}
					foreach (GameObject MGBullet in MGBullets)
					{
						if (MGBullet.Alive)
						{
							MGBullet.CollisionRect = new Rectangle((int)MGBullet.Position.X, (int)MGBullet.Position.Y, 25, 10);
							if (MGBullet.CollisionRect.Intersects(TongueSkele.CollisionRect))
							{
								MGBullet.Alive = false;
								
								TongueSkele.Health--;
								TongueSkele.ColorTint = Color.Red;
							}
						}
					}
					// BoomSticks take no damage from the skeleton and deal none here; touching it
					// only switches them to state 6.
					foreach (GameObject BoomStick in BoomSticks)
					{
						if (BoomStick.Alive)
						{
							if (BoomStick.CollisionRect.Intersects(TongueSkele.CollisionRect))
							{
								BoomStick.EnemyState = 6;
							}
						}
					}
					foreach (GameObject SBullet in SBullets)
					{
						if (SBullet.Alive)
						{
							SBullet.CollisionRect = new Rectangle((int)SBullet.Position.X, (int)SBullet.Position.Y, 12, 12);
							if (SBullet.CollisionRect.Intersects(TongueSkele.CollisionRect))
							{
								SBullet.Alive = false;
								
								TongueSkele.Health--;
								TongueSkele.ColorTint = Color.Red;
								
							}
						}
					}
					
					// Particles with EnemyState 70/71 (60x62 box, 1 damage) or 50 (124x126 box, 5
					// damage) set HasHit on contact. After that, none of these checks take damage
					// from them again, for this or any later enemy.
					foreach (GameObject Particle in Particles)
					{
						if (Particle.Alive) //Check for bigass explosions and kaboomsticks colliding with everything
						{
							if (!Particle.HasHit)
							{
								if (Particle.EnemyState == 70 || Particle.EnemyState == 71)
								{
									Particle.CollisionRect = new Rectangle((int)Particle.Position.X - 30, (int)Particle.Position.Y - 31, 60, 62);
									if (Particle.CollisionRect.Intersects(TongueSkele.CollisionRect))
									{
										TongueSkele.Health--;
										Particle.HasHit = true;
										TongueSkele.ColorTint = Color.Red;
										
									}
								}
								if (Particle.EnemyState == 50)
								{
									Particle.CollisionRect = new Rectangle((int)Particle.Position.X - 62, (int)Particle.Position.Y - 63, 124, 126);
									if (Particle.CollisionRect.Intersects(TongueSkele.CollisionRect))
									{
										Particle.HasHit = true;
										TongueSkele.Health -= 5;
										TongueSkele.ColorTint = Color.Red;
										
									}
								}
							}

							// Particles with EnemyState 75 or 76 are not blocked by HasHit.
							// Touching the enemy removes them and spawns effect 50 with an
							// explosion sound; they do no direct damage.
							if (Particle.EnemyState == 75 || Particle.EnemyState == 76)
							{
								Particle.CollisionRect = new Rectangle((int)Particle.Position.X - (int)Particle.Origin.X, (int)Particle.Position.Y - (int)Particle.Origin.Y, 30, 16);
								if (Particle.CollisionRect.Intersects(TongueSkele.CollisionRect))
								{
									Particle.Alive = false;
									GenerateParticleEffect(Particle.Position, 50);
									BoomStickExplodeSE.Play();
								}
							}
						}

					}

					// The health check sits inside the state 2 to 7 block, so it only fires for
					// skeletons that can be hit.
					if (TongueSkele.Health < 1)
					{
						TongueSkele.Alive = false;
						GenerateParticleEffect(TongueSkele.Position, 777);
					}
					}
					// States below 8 ride along with FleshBall's velocity. The skeleton dies when
					// FleshTongue is near the end of its retract animation or more than 800 to its
					// left.
					if (TongueSkele.EnemyState < 8)
					{
						TongueSkele.Position += FleshBall.Velocity;
						if (FleshTongue.SpriteSheet == FleshTongueRetract1Texture && FleshTongue.CurrentFrame > FleshTongue.TotalFrames - 3)
						{
							TongueSkele.Alive = false;
							GenerateParticleEffect(TongueSkele.Position, 777);
						}
						if (TongueSkele.Position.X > FleshTongue.Position.X + 800f)
						{
							TongueSkele.Alive = false;
							GenerateParticleEffect(TongueSkele.Position, 777);
						}
						// This only zeroes Health. The death itself is applied by the health check
						// on a later frame, and only once the skeleton is in states 2 to 7.
						if (!FleshTongue.Alive)
						{
							TongueSkele.Health = 0;
						}
					}
					// Own velocity is added after FleshBall's, and this runs even on the frame
					// Alive was cleared.
					TongueSkele.Position += TongueSkele.Velocity;
				TongueSkele.Update(TongueSkele.Position, TongueSkele.Rotation, TongueSkele.Origin, TongueSkele.Scale,
					               TongueSkele.Depth, TongueSkele.Flipper);
				TongueSkele.UpdateAnimation(gameTime, TongueSkele.SpriteSheet, TongueSkele.TotalFrames, TongueSkele.AnimationSpeed);
				}
			}
		}
		
		/// <summary>
		/// Drives each live Monster. States: 1 airborne, 2 landed, 3 roar, 4 idle, 5 firing, 6 fire
		/// recoil, 10 dying. Unlike the skeletons, all states below 10 are collidable, and Position
		/// also follows MainScroll.
		/// </summary>
		public void MonsterAI(GameTime gameTime)
		{
			foreach (GameObject Monster in Monsters)
			{
				if(Monster.Alive){
				if (Monster.EnemyState == 1)
					{
						Monster.AnimationSpeed = 300;
						// Gravity of 0.05 per frame. Horizontal speed bleeds off by 0.075 per
						// frame only within 300 pixels right of Callanix's left side, and only
						// while above 1.
						Monster.Velocity.Y += 0.05f;
						if (Monster.Position.X > Callanix.Position.X - 300f && Monster.Velocity.X > 1f)
						{
							Monster.Velocity.X -= 0.075f;
						}
						// The landing test uses the next Y (Position plus Velocity), so the
						// monster is clamped to 58 rather than passing through it. Landing shakes
						// the camera, plays the explosion at pitch -1, and spawns two ground
						// effects.
						if (Monster.Position.Y + Monster.Velocity.Y >= 58f)
						{
							Explosion1SE.Play(1f, -1f, 0f);
							Monster.Velocity = Vector2.Zero;
							Monster.Position.Y = 58f;
							CameraShake = true;
							Monster.EnemyState = 2;
							Monster.TotalFrames = 5;
							Monster.CurrentFrame = 1;
							Monster.Timer = 0f;
							GenerateParticleEffect(new Vector2(Monster.Position.X + 208f, Monster.Position.Y + 570f), 777);
							GenerateParticleEffect(new Vector2(Monster.Position.X + 421f, Monster.Position.Y + 570f), 777);
						}
					}
					// State 2 waits for the fifth-from-last point of the animation, frame 3 of 5.
					// Restarting a playing roar sound makes it always play from the start.
					if (Monster.EnemyState == 2)
					{
						if (Monster.CurrentFrame >= Monster.TotalFrames - 2)
						{
							Monster.SpriteSheet = MonsterRoarTexture;
							Monster.CurrentFrame = 0;
							Monster.EnemyState = 3;
							if (MonsterRoarSound.State == SoundState.Playing)
							{
								MonsterRoarSound.Stop();
							}
							MonsterRoarSound.Play();
						}
						
					}
					// TotalFrames is still 5 from state 2, so the roar hands over to idle at frame
					// 3.
					if (Monster.EnemyState == 3)
					{
						if (Monster.CurrentFrame >= Monster.TotalFrames - 2)
						{
							Monster.CurrentFrame = 0;
							Monster.TotalFrames = 3;
							Monster.AnimationSpeed = 250;
							Monster.SpriteSheet = MonsterIdleTexture;
							Monster.EnemyState = 4;
							Monster.AttackTimer1 = 150f;
						}
					}
					// In state 4, if Callanix gets more than 800 ahead or the monster scrolls past
					// -129, it leaps with velocity (10, -5) and re-enters state 1. With gravity
					// 0.05 it rises for about 100 updates before falling back to Y 58.
					if (Monster.EnemyState == 4)
					{
						if (Callanix.Position.X > Monster.Position.X + 800f || Monster.Position.X < - 129f)
						{
							Monster.CurrentFrame = 0;
							Monster.SpriteSheet = MonsterDropTexture;
							Monster.TotalFrames = 1;
							Monster.Velocity = new Vector2(10f, -5f);
							Monster.EnemyState = 1;
							// break leaves the whole Monsters loop, so this monster and any later
							// ones in the list skip movement, hit checks and animation until the
							// next call.
							break;
						}
						// AttackRate1 counts down only in state 4. The value set in state 6
						// therefore measures idle time, not time spent roaring.
						Monster.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
						if (Monster.AttackRate1 < 0f)
						{
							// AttackRate1 is reused as the firing duration of state 5: 5500 to
							// 6000 ms.
							Monster.AttackRate1 = RandomBetween(5500, 6000);
							Monster.CurrentFrame = 0;
							Monster.SpriteSheet = MonsterFireTexture;
							Monster.TotalFrames = 3;
							Monster.Timer = 0f;
							Monster.AttackTimer1 = 70f;
							Monster.AnimationSpeed = 400;
							Monster.EnemyState = 5;
						}
					}
					// Firing waits until the animation leaves frame 0. After that, CurrentFrame is
					// pinned at 1 each frame, so the firing pose is held.
					if (Monster.EnemyState == 5 && Monster.CurrentFrame > 0)
					{
						// The fire sound is restarted whenever it has stopped, so it loops for the
						// length of the burst.
						if (MonsterFireSound.State == SoundState.Stopped)
						{
							MonsterFireSound.Play();
						}
						Monster.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
						Monster.AttackTimer1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
						Monster.CurrentFrame = 1;
						// One effect 666 every 70 ms at a mouth offset that depends on the flip.
						// About 5500/70 to 6000/70, so roughly 78 to 85 spawns, per burst.
						if (Monster.AttackTimer1 < 0f)
						{
							Monster.AttackTimer1 = 70f;
							if (Monster.Flipper == SpriteEffects.None)
							{
								GenerateParticleEffect(new Vector2(Monster.Position.X + 140f, Monster.Position.Y + 252f), 666);
							}
							else
							{
								GenerateParticleEffect(new Vector2(Monster.Position.X + 364f, Monster.Position.Y + 252f), 666);
							}
						}
						if (Monster.AttackRate1 < 0f)
						{
							if (MonsterFireSound.State == SoundState.Playing)
							{
								MonsterFireSound.Stop();
							}
							Monster.CurrentFrame = 0;
							Monster.SpriteSheet = MonsterFireRevTexture;
							Monster.Timer = 0f;
							Monster.EnemyState = 6;
						}
					}
					// After the 3-frame recoil reaches its last frame, the monster goes back
					// through the roar (state 2) before idling. The next idle wait is 5000 to 6000
					// ms.
					if (Monster.EnemyState == 6 && Monster.CurrentFrame >= Monster.TotalFrames - 1)
					{
						Monster.CurrentFrame = 0;
						Monster.SpriteSheet = MonsterRoarTexture;
						Monster.TotalFrames = 5;
						Monster.Timer = 0f;
						Monster.AttackRate1 = RandomBetween(5000, 6000);
						Monster.EnemyState = 2;
					}
						// The hit box is a small 42x40 or 38x40 area far from Position and
						// mirrored by the flip, so only that part of the large sprite takes
						// damage.
						if (Monster.EnemyState < 10)
						{
					
							if (Monster.Flipper == SpriteEffects.None)
							{
								Monster.CollisionRect = new Rectangle((int)Monster.Position.X + 246, (int)Monster.Position.Y + 222, 42, 40);
							}
							else
							{
								Monster.CollisionRect = new Rectangle((int)Monster.Position.X + 218, (int)Monster.Position.Y + 220, 38, 40);
							}
							// Unlike the skeleton checks, each projectile hit on the monster also
							// calls SprayBlood at the projectile's position.
							foreach (GameObject Bullet in Bullets)
							{
								if (Bullet.Alive)
								{
									Bullet.CollisionRect = new Rectangle((int)Bullet.Position.X, (int)Bullet.Position.Y, 11, 7);
									if (Bullet.CollisionRect.Intersects(Monster.CollisionRect))
									{
										Bullet.Alive = false;
										SprayBlood(Bullet.Position, SpriteEffects.None, Color.Red);
										Monster.Health--;
										Monster.ColorTint = Color.Red;
									}
								}
							}
							foreach (GameObject MGBullet in MGBullets)
							{
								if (MGBullet.Alive)
								{
									MGBullet.CollisionRect = new Rectangle((int)MGBullet.Position.X, (int)MGBullet.Position.Y, 25, 10);
									if (MGBullet.CollisionRect.Intersects(Monster.CollisionRect))
									{
										MGBullet.Alive = false;
										SprayBlood(MGBullet.Position, SpriteEffects.None, Color.Red);
										Monster.Health--;
										Monster.ColorTint = Color.Red;
									}
								}
							}
							foreach (GameObject BoomStick in BoomSticks)
							{
								if (BoomStick.Alive)
								{
									if (BoomStick.CollisionRect.Intersects(Monster.CollisionRect))
									{
										BoomStick.EnemyState = 6;
									}
								}
							}
							foreach (GameObject SBullet in SBullets)
							{
								if (SBullet.Alive)
								{
									SBullet.CollisionRect = new Rectangle((int)SBullet.Position.X, (int)SBullet.Position.Y, 12, 12);
									if (SBullet.CollisionRect.Intersects(Monster.CollisionRect))
									{
										SBullet.Alive = false;
										SprayBlood(SBullet.Position, SpriteEffects.None, Color.Red);
										Monster.Health--;
										Monster.ColorTint = Color.Red;
									}
								}
							}
							
							foreach (GameObject Particle in Particles)
							{
								if (Particle.Alive) //Check for bigass explosions and kaboomsticks colliding with everything
								{
									if (!Particle.HasHit)
									{
										if (Particle.EnemyState == 70 || Particle.EnemyState == 71)
										{
											Particle.CollisionRect = new Rectangle((int)Particle.Position.X - 30, (int)Particle.Position.Y - 31, 60, 62);
											if (Particle.CollisionRect.Intersects(Monster.CollisionRect))
											{
												Monster.Health--;
												Particle.HasHit = true;
												Monster.ColorTint = Color.Red;
												// Fire timers are only started when the monster is
												// not already burning, so a second blast does not
												// reset them.
												if (!Monster.OnFire)
												{
													Monster.OnFire = true;
													Monster.FireGenerationTimer = 200f;
													Monster.FireLifeTimer = 7000f;
												}
											}
										}
										if (Particle.EnemyState == 50)
										{
											Particle.CollisionRect = new Rectangle((int)Particle.Position.X - 62, (int)Particle.Position.Y - 63, 124, 126);
											if (Particle.CollisionRect.Intersects(Monster.CollisionRect))
											{
												Particle.HasHit = true;
												Monster.Health -= 5;
												Monster.ColorTint = Color.Red;
											}
										}
									}

									if (Particle.EnemyState == 75 || Particle.EnemyState == 76)
									{
										Particle.CollisionRect = new Rectangle((int)Particle.Position.X - (int)Particle.Origin.X, (int)Particle.Position.Y - (int)Particle.Origin.Y, 30, 16);
										if (Particle.CollisionRect.Intersects(Monster.CollisionRect))
										{
											Particle.Alive = false;
											GenerateParticleEffect(Particle.Position, 50);
											BoomStickExplodeSE.Play();
										}
									}
								}
								
							}
							
							// Dying stops the fire loop and sets a 20000 ms limit in AttackRate1,
							// after which state 10 removes the monster. Ammo is reset to serve as
							// a once-only flag for the collapse effects.
							if (Monster.Health < 1)
							{
								if (MonsterFireSound.State == SoundState.Playing)
								{
									MonsterFireSound.Stop();
								}
								Monster.CurrentFrame = 0;
								Monster.TotalFrames = 5;
								Monster.SpriteSheet = MonsterDieTexture;
								Monster.EnemyState = 10;
								Monster.Ammo = 0;
								Monster.AttackRate1 = 20000f;
								MonsterDieSE.Play();
								Monster.AnimationSpeed = 400;
							}
						}
					if (Monster.EnemyState == 10)
					{
						Monster.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
						if (Monster.AttackRate1 < 0f)
						{
							Monster.Alive = false;
						}
						// When the die animation reaches frame 3 of 5, the shake, sound and three
						// ground effects fire once, guarded by Ammo. Movement stops and the frame
						// is pinned there, so the body stays down.
						if (Monster.CurrentFrame >= Monster.TotalFrames - 2)
						{
							if (Monster.Ammo == 0)
							{
								CameraShake = true;
								Monster.Ammo++;
								Explosion1SE.Play(1f, -1f, 0f);
								GenerateParticleEffect(new Vector2(Monster.Position.X + 15f, Monster.Position.Y + 570f), 777);
								GenerateParticleEffect(new Vector2(Monster.Position.X + 235f, Monster.Position.Y + 570f), 777);
								GenerateParticleEffect(new Vector2(Monster.Position.X + 460f, Monster.Position.Y + 570f), 777);
							}
							Monster.Velocity.X = 0f;
							Monster.CurrentFrame = Monster.TotalFrames - 2;
						}
						else if (Monster.Flipper == SpriteEffects.None)
						{
							Monster.Velocity.X = -1f;
						}
						else
						{
							Monster.Velocity.X = 1f;
						}
					}
					// Own velocity plus MainScroll, so the monster also moves with level
					// scrolling.
					Monster.Position += Monster.Velocity;
					Monster.Position.X += MainScroll;
				Monster.Update(Monster.Position, Monster.Rotation, Monster.Origin, Monster.Scale,
					                Monster.Depth, Monster.Flipper);
				Monster.UpdateAnimation(gameTime, Monster.SpriteSheet, Monster.TotalFrames, Monster.AnimationSpeed);
				}
			}
		}
		
		
		
        /// <summary>
        /// Drives each live Mortar. States: 1 emerging, 2 waiting, 3 firing, 8 sinking after death,
        /// 9 wreck. Only states 2 to 7 can be hit, and the mortar is removed once X is below -100.
        /// </summary>
        public void MortarAI(GameTime gameTime)
		{
			foreach (GameObject Mortar in Mortars)
			{
				if(Mortar.Alive){
				if (Mortar.EnemyState == 1)
				{
					// State 1 does not set Velocity; it only ends the motion. While Y is above 436
					// it shakes the camera, keeps the quake loop going, and drops three ground
					// effects at Y 632 every 200 ms.
					if (Mortar.Position.Y > 436f)
					{
						Mortar.ParticleTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
						if (Mortar.ParticleTimer < 0f)
						{
							Mortar.ParticleTimer = 200f;
							GenerateParticleEffect(new Vector2(Mortar.Position.X + 37f, 632f), 777);
							GenerateParticleEffect(new Vector2(Mortar.Position.X + 75f, 632f), 777);
							GenerateParticleEffect(new Vector2(Mortar.Position.X + 126f, 632f), 777);
						}
						CameraShake = true;
						if (QuakeLoop.State == SoundState.Stopped)
						{
							QuakeLoop.Play();
						}
					}
					else
					{
						// On reaching 436 the mortar stops, the quake loop stops, and the first
						// shot waits 2000 ms.
						Mortar.Velocity = Vector2.Zero;
						QuakeLoop.Stop();
						Mortar.EnemyState = 2;
						Mortar.AttackRate1 = 2000f;
					}
				}
				if (Mortar.EnemyState == 2)
				{
					Mortar.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
					if (Mortar.AttackRate1 < 0f)
					{
						Mortar.EnemyState = 3;
						Mortar.CurrentFrame = 0;
						Mortar.Timer = 0f;
						Mortar.SpriteSheet = MortarFireTexture;
						Mortar.TotalFrames = 3;
						Mortar.Ammo = 0;
					}
				}
				// Ammo makes state 3 spawn exactly one skull bomb per volley, on the frame the
				// state begins. The 3-frame fire animation then plays out before the cooldown.
				if (Mortar.EnemyState == 3)
				{
					
					if (Mortar.Ammo == 0)
					{
						GenerateSkullBomb(new Vector2(Mortar.Position.X + 40f, Mortar.Position.Y + 44f),
						                  Mortar.Flipper);
						Mortar.Ammo++;
					}
					if (Mortar.CurrentFrame >= Mortar.TotalFrames - 1)
					{
						// Later volleys wait 3000 to 4000 ms, compared with 2000 ms for the first.
						Mortar.AttackRate1 = RandomBetween(3000, 4000);
						Mortar.EnemyState = 2;
						Mortar.Ammo = 0;
						Mortar.CurrentFrame = 0;
						Mortar.SpriteSheet = MortarTexture;
						Mortar.TotalFrames = 1;
					}
				}
				// The 94x126 hit box shifts 12 pixels with the flip; the vertical offset is 64
				// either way.
				if (Mortar.EnemyState < 8 && Mortar.EnemyState > 1)
				{
					if (Mortar.Flipper == SpriteEffects.None)
					{
						Mortar.CollisionRect = new Rectangle((int)Mortar.Position.X + 34, (int)Mortar.Position.Y + 64, 94, 126);
					}
					else
					{
						Mortar.CollisionRect = new Rectangle((int)Mortar.Position.X + 22, (int)Mortar.Position.Y + 64, 94, 126);
					}
					foreach (GameObject Bullet in Bullets)
					{
						if (Bullet.Alive)
						{
							Bullet.CollisionRect = new Rectangle((int)Bullet.Position.X, (int)Bullet.Position.Y, 11, 7);
							if (Bullet.CollisionRect.Intersects(Mortar.CollisionRect))
							{
								Bullet.Alive = false;
								
								Mortar.Health--;
								Mortar.ColorTint = Color.Red;
								
							}
						}
					}
					foreach (GameObject MGBullet in MGBullets)
					{
						if (MGBullet.Alive)
						{
							MGBullet.CollisionRect = new Rectangle((int)MGBullet.Position.X, (int)MGBullet.Position.Y, 25, 10);
							if (MGBullet.CollisionRect.Intersects(Mortar.CollisionRect))
							{
								MGBullet.Alive = false;
								
								Mortar.Health--;
								Mortar.ColorTint = Color.Red;
							}
						}
					}
					foreach (GameObject BoomStick in BoomSticks)
					{
						if (BoomStick.Alive)
						{
							if (BoomStick.CollisionRect.Intersects(Mortar.CollisionRect))
							{
								BoomStick.EnemyState = 6;
							}
						}
					}
					foreach (GameObject SBullet in SBullets)
					{
						if (SBullet.Alive)
						{
							SBullet.CollisionRect = new Rectangle((int)SBullet.Position.X, (int)SBullet.Position.Y, 12, 12);
							if (SBullet.CollisionRect.Intersects(Mortar.CollisionRect))
							{
								SBullet.Alive = false;
								
								Mortar.Health--;
								Mortar.ColorTint = Color.Red;
								
							}
						}
					}
					
					foreach (GameObject Particle in Particles)
					{
						if (Particle.Alive) //Check for bigass explosions and kaboomsticks colliding with everything
						{
							if (!Particle.HasHit)
							{
								if (Particle.EnemyState == 70 || Particle.EnemyState == 71)
								{
									Particle.CollisionRect = new Rectangle((int)Particle.Position.X - 30, (int)Particle.Position.Y - 31, 60, 62);
									if (Particle.CollisionRect.Intersects(Mortar.CollisionRect))
									{
										Mortar.Health--;
										Particle.HasHit = true;
										Mortar.ColorTint = Color.Red;
										
									}
								}
								if (Particle.EnemyState == 50)
								{
									Particle.CollisionRect = new Rectangle((int)Particle.Position.X - 62, (int)Particle.Position.Y - 63, 124, 126);
									if (Particle.CollisionRect.Intersects(Mortar.CollisionRect))
									{
										Particle.HasHit = true;
										Mortar.Health -= 5;
										Mortar.ColorTint = Color.Red;
										
									}
								}
							}

							if (Particle.EnemyState == 75 || Particle.EnemyState == 76)
							{
								Particle.CollisionRect = new Rectangle((int)Particle.Position.X - (int)Particle.Origin.X, (int)Particle.Position.Y - (int)Particle.Origin.Y, 30, 16);
								if (Particle.CollisionRect.Intersects(Mortar.CollisionRect))
								{
									Particle.Alive = false;
									GenerateParticleEffect(Particle.Position, 50);
									BoomStickExplodeSE.Play();
								}
							}
						}
					}

					// Death does not clear Alive here. It switches to state 8, whose block runs in
					// the same frame.
					if (Mortar.Health < 1)
					{
						Mortar.EnemyState = 8;
						Mortar.SpriteSheet = MortarDieTexture;
						Mortar.CurrentFrame = 0;
						Mortar.TotalFrames = 3;
					}
					}
					// The die animation is pinned at frame 1 of 3. While Y is below 588 the mortar
					// sinks at 2 per frame with shake, quake sound and debris. From 436, that is
					// 152 pixels, about 76 updates.
					if (Mortar.EnemyState == 8)
					{
						if (Mortar.CurrentFrame >= Mortar.TotalFrames - 2)
						{
							Mortar.CurrentFrame = Mortar.TotalFrames - 2;
						}
						if (Mortar.Position.Y < 588f)
						{
								CameraShake = true;
								if (QuakeLoop.State == SoundState.Stopped)
								{
									QuakeLoop.Play();
								}
							Mortar.ParticleTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
							if (Mortar.ParticleTimer < 0f)
							{
								Mortar.ParticleTimer = 200f;
								GenerateParticleEffect(new Vector2(Mortar.Position.X + 37f, 632f), 777);
								GenerateParticleEffect(new Vector2(Mortar.Position.X + 75f, 632f), 777);
								GenerateParticleEffect(new Vector2(Mortar.Position.X + 126f, 632f), 777);
							}
							Mortar.Velocity.Y = 2f;
						}
						else
						{
							// Once sunk, the wreck stays visible for 15000 ms in state 9 before
							// being removed.
							Mortar.Velocity = Vector2.Zero;
							QuakeLoop.Stop();
							Mortar.EnemyState = 9;
							Mortar.AttackRate1 = 15000f;
						}
					}
					if (Mortar.EnemyState == 9)
					{
						if (Mortar.CurrentFrame >= Mortar.TotalFrames - 2)
						{
							Mortar.CurrentFrame = Mortar.TotalFrames - 2;
						}
						Mortar.AttackRate1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
						if (Mortar.AttackRate1 < 0f)
						{
							Mortar.Alive = false;
						}
						
					}
				// Leaving past -100 removes any mortar, in any state, but its position and
				// animation still update on this last frame.
				if (Mortar.Position.X < -100f)
				{
					Mortar.Alive = false;
				}
				
				Mortar.Position += Mortar.Velocity;
				// Mortars scroll with the level through MainScroll, on top of their own velocity.
				Mortar.Position.X += MainScroll;
				Mortar.Update(Mortar.Position, Mortar.Rotation, Mortar.Origin, Mortar.Scale,
				                Mortar.Depth, Mortar.Flipper);
				Mortar.UpdateAnimation(gameTime, Mortar.SpriteSheet, Mortar.TotalFrames, Mortar.AnimationSpeed);
				}
			}
		}
    }
}
