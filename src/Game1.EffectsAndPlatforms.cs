/*
 * Spawns particle bursts by numeric type code, draws lights and glowing particles in separate
 * alpha and additive sprite-batch passes, runs a timed camera shake, and manages the pooled bail
 * platforms the player can land on. It also handles a few player effects: jump and running dust,
 * the left-arm overlay and thrown boom sticks. Objects come from preallocated lists and are reused
 * by flipping Alive, so a spawn does nothing once its list has no dead entry. DrawBoomLighting and
 * DrawTruckLight expect spriteBatch to be open, switch its blend mode, and leave it open in
 * alpha-blend mode so callers can keep drawing. A type 5200 effect sets CameraShake, which
 * HandleCameraShake then plays out and clears over later frames.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace Callanix
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
		#region Declarations
		/// <summary>
		/// Maps an effect type code to a burst size and passes each particle to GenerateParticle
		/// with the same code, mostly at the same point. The ifs test different values, so at most
		/// one branch runs, and an unlisted code spawns nothing. For example, type 0 makes 25
		/// particles and type 3 makes 30.
		/// </summary>
		public void GenerateParticleEffect(Vector2 Where, int Type)
		{
			if (Type == 0)
			{
				for (int i = 0; i < 25; i++)
				{
					GenerateParticle(Where, Type);
				}
			}
			if (Type == 989)
			{
				for (int i = 0; i < 3; i++)
				{
					GenerateParticle(Where, Type);
				}
			}
			if (Type == 777)
			{
				for (int i = 0; i < 6; i++)
				{
					GenerateParticle(Where, Type);
				}
			}
			if (Type == 666)
			{
				for (int i = 0; i < 3; i++)
				{
					GenerateParticle(Where, Type);
				}
			}
			if (Type == 5200)
			{
				for (int i = 0; i < 2; i++)
				{
					GenerateParticle(Where, Type);
				}
				// Type 5200 spreads its seven particles for a wider blast: two at the centre,
				// three 65 to 78 units to the left and two 65 to 78 units to the right.
				for (int i = 0; i < 3; i++)
				{
					GenerateParticle(new Vector2(Where.X - RandomBetween(65, 78), Where.Y), Type);
				}
				for (int i = 0; i < 2; i++)
				{
					GenerateParticle(new Vector2(Where.X + RandomBetween(65, 78), Where.Y), Type);
				}

				// Starts the shake that HandleCameraShake runs each frame until its timer expires.
				CameraShake = true;

				// SoundEffect.Play takes volume, pitch and pan: full volume, pitch lowered by 0.6
				// on the -1 to 1 octave scale, and panned slightly right.
				Explosion2SE.Play(1f, -0.6f, 0.1f);
			}
			if (Type == 5001)
			{
				for (int i = 0; i < 8; i++)
				{
					GenerateParticle(Where, Type);
				}
			}
			if (Type == 8708)
			{
				GenerateParticle(Where, Type);
				// Type 8708 places one particle at Where and jitters the other two, by up to 50
				// units sideways and 12 vertically.
				GenerateParticle(new Vector2(Where.X + RandomBetween(-50, 50), Where.Y + RandomBetween(-8, 8)), Type);
				GenerateParticle(new Vector2(Where.X + RandomBetween(-30, 30), Where.Y + RandomBetween(-12, 12)), Type);
			}
			if (Type == 172)
			{
				for (int i = 0; i < 5; i++)
				{
					GenerateParticle(Where, Type);
				}
			}
			if (Type == 447)
			{
				for (int i = 0; i < 5; i++)
				{
					GenerateParticle(Where, Type);
				}
			}
			if (Type == 3)
			{
				for (int i = 0; i < 30; i++)
				{
					GenerateParticle(Where, Type);
				}
			}
			if (Type == 422)
			{
				GenerateParticle(Where, Type);
			}
			if (Type == 431)
			{
				for (int i = 0; i < 4; i++)
				{
					GenerateParticle(Where, Type);
				}
			}
			if (Type == 438)
			{
				for (int i = 0; i < 5; i++)
				{
					// Each of the five particles is placed at a random integer point within 10
					// units horizontally and 5 units vertically of Where. The casts truncate the
					// float coordinates first.
					GenerateParticle(new Vector2(RandomBetween((int)Where.X - 10, (int)Where.X + 10), RandomBetween((int)Where.Y - 5, (int)Where.Y + 5)), 438);
				}
			}
			if (Type == 442 || Type == 446)
			{
				for (int i = 0; i < 4; i++)
				{
					// Types 442 and 446 share this wide scatter of up to 100 units sideways and 50
					// units up or down, and each passes its own code through.
					GenerateParticle(new Vector2(RandomBetween((int)Where.X - 100, (int)Where.X + 100), RandomBetween((int)Where.Y - 50, (int)Where.Y + 50)), Type);
				}
			}
			if (Type == 4)
			{
				for (int i = 0; i < 3; i++)
				{
					GenerateParticle(Where, Type);
				}
			}
			if (Type == 5)
			{
				for (int i = 0; i < 4; i++)
				{
					GenerateParticle(Where, Type);
				}
			}
			if (Type == 1)
			{
				for (int i = 0; i < 4; i++)
				{
					GenerateParticle(Where, Type);
				}
			}
			if (Type == 25)
			{
				for (int i = 0; i < 4; i++)
				{
					GenerateParticle(Where, Type);
				}
			}
			if (Type == 14)
			{
				for (int i = 0; i < 5; i++)
				{
					GenerateParticle(Where, Type);
				}
			}
			if (Type == 50)
			{
				for (int i = 0; i < 3; i++)
				{
					GenerateParticle(Where, Type);
				}
			}
		}
		/// <summary>
		/// Spawns ground debris. Some types use a random count and others use fixed offsets from
		/// Where. As in GenerateParticleEffect, an unlisted type spawns nothing.
		/// </summary>
		public void GenerateDebrisParticleEffect(Vector2 Where, int Type)
		{
			if (Type == 266)
			{
				// The burst size is drawn from RandomBetween on every call, so repeated type 266
				// hits vary in density.
				int Amt266 = RandomBetween(6, 10);
				for (int i = 0; i < Amt266; i++)
				{
					GenerateParticle(Where, Type);
				}

				int Amtz = RandomBetween(6, 10);
				for (int i = 0; i < Amt266; i++)
				{
					GenerateParticle(Where, 276);
				}
			}
			if (Type == 21)
			{
				GenerateParticle(Where, Type);
			}
			if (Type == 23)
			{
				for (int i = 0; i < 3; i++)
				{
					GenerateParticle(Where, Type);
				}
			}
			// One call makes four particles of two codes, 27 and 28, placed 12 units off Where
			// horizontally. CheckForJumpDust uses this for the landing puff at the feet.
			if (Type == 27)
			{
				GenerateParticle(new Vector2(Where.X - 12, Where.Y), 27);
				GenerateParticle(new Vector2(Where.X - 12, Where.Y), 27);
				GenerateParticle(new Vector2(Where.X + 12, Where.Y), 28);
				GenerateParticle(new Vector2(Where.X + -12, Where.Y), 28);
			}
			if (Type == 29)
			{
				GenerateParticle(Where, 29);
			}
			if (Type == 433)
			{
				for (int i = 0; i < 2; i++)
				{
					GenerateParticle(Where, Type);
				}
			}
			if (Type == 30)
			{
				GenerateParticle(Where, 30);
			}
			// Three pairs spaced 70 units apart form a 140-unit-wide line of debris centred on
			// Where.
			if (Type == 47)
			{
				GenerateParticle(new Vector2(Where.X, Where.Y), 47);
				GenerateParticle(new Vector2(Where.X, Where.Y), 47);
				GenerateParticle(new Vector2(Where.X + 70, Where.Y), 47);
				GenerateParticle(new Vector2(Where.X + 70, Where.Y), 47);
				GenerateParticle(new Vector2(Where.X - 70, Where.Y), 47);
				GenerateParticle(new Vector2(Where.X - 70, Where.Y), 47);
			}
			if (Type == 100)
			{
				int Amt100 = RandomBetween(3, 6);
				for (int i = 0; i < Amt100; i++)
				{
					GenerateParticle(Where, 100);
				}
			}
		}
		/// <summary>
		/// Draws particles in two blend passes around the BoomLightings glows. The first loop draws
		/// into the batch the caller already opened. The batch is then ended and reopened in
		/// additive mode for the lights and glowing particle states, and finally reopened in
		/// alpha-blend mode.
		/// </summary>
		public void DrawBoomLighting()
		{
			foreach (GameObject x in Particles)
			{
				// Particles in state 0 or above 4, except the codes listed next, get ordinary
				// alpha blending. States 1 to 4 and the excluded codes are drawn later in the
				// additive pass or by other methods, such as state 422 in DrawTruckLight.
				if (x.EnemyState == 0 || x.EnemyState > 4)
				{
					if (x.EnemyState != 70 && x.EnemyState != 71 && x.EnemyState != 50 &&
						x.EnemyState != 100 && x.EnemyState != 83 && x.EnemyState != 333 &&
						x.EnemyState != 422 && x.EnemyState != 431 && x.EnemyState != 172 &&
						x.EnemyState != 438 && x.EnemyState != 447 && x.EnemyState != 8708 &&
						x.EnemyState != 3073 && x.EnemyState != 3074 && x.EnemyState != 3075 &&
						x.EnemyState != 2222 && x.EnemyState != 7304 && x.EnemyState != 7308 &&
						x.EnemyState != 666 && x.EnemyState != 5200)
					{
						x.Draw(spriteBatch);
					}
				}
			}

			spriteBatch.End();
			// Additive blending adds each sprite's colour onto what is already drawn, so
			// overlapping glows brighten rather than cover each other.
			spriteBatch.Begin(SpriteBlendMode.Additive);

			foreach (GameObject x in BoomLightings)
			{
				x.Draw(spriteBatch);
			}

			// This second walk over Particles picks states 1 to 4 and the listed codes for
			// additive drawing.
			foreach (GameObject x in Particles)
			{
				if (x.EnemyState > 0 && x.EnemyState < 5)
				{
					x.Draw(spriteBatch);
				}
				if (x.EnemyState == 21)
				{
					x.Draw(spriteBatch);
				}
				if (x.EnemyState == 70 || x.EnemyState == 71)
				{
					x.Draw(spriteBatch);
				}
				if (x.EnemyState == 50)
				{
					x.Draw(spriteBatch);
				}
				if (x.EnemyState == 2222)
				{
					x.Draw(spriteBatch);
				}
				if (x.EnemyState == 100)
				{
					x.Draw(spriteBatch);
				}
				if (x.EnemyState == 83)
				{
					x.Draw(spriteBatch);
				}
				if (x.EnemyState == 333)
				{
					x.Draw(spriteBatch);
				}
				if (x.EnemyState == 431)
				{
					x.Draw(spriteBatch);
				}
				if (x.EnemyState == 438 || x.EnemyState == 447)
				{
					x.Draw(spriteBatch);
				}
				if (x.EnemyState == 7304 || x.EnemyState == 7308)
				{
					x.Draw(spriteBatch);
				}
				if (x.EnemyState == 666)
				{
					x.Draw(spriteBatch);
				}
				if (x.EnemyState == 5200)
				{
					x.Draw(spriteBatch);
				}
			}

			spriteBatch.End();
			// Reopening in alpha-blend mode restores the state the caller expects for the sprites
			// it draws after this method.
			spriteBatch.Begin(SpriteBlendMode.AlphaBlend);
		}
		/// <summary>
		/// Draws the truck's headlight, a tail light and the biker lights additively. It then
		/// reopens the batch in alpha-blend mode and draws state-422 particles, so they sit over
		/// the lights.
		/// </summary>
		public void DrawTruckLight()
		{
			spriteBatch.End();
			spriteBatch.Begin(SpriteBlendMode.Additive);

			// The headlight sits at a fixed offset of (210, 100) from the truck's position, so it
			// moves with the truck each frame.
			spriteBatch.Draw(HeadLightTexture, new Vector2(Truck.Position.X + 210, Truck.Position.Y + 100), Color.White);

			// The tail light is drawn only while the stored gamePadState shows the left thumbstick
			// pushed left.
			if (gamePadState.ThumbSticks.Left.X < 0)
			{
				spriteBatch.Draw(TailLightTexture, new Vector2(Truck.Position.X - 20, Truck.Position.Y + 225), Color.White);
			}

			foreach (GameObject x in Bikers)
			{
				// Live bikers in states 2 to 7 get a light 90 units above their position. Under
				// additive blending, the alpha of 150 scales the light to about 150/255 of full
				// strength.
				if (x.Alive == true && x.EnemyState > 1 && x.EnemyState < 8)
				{
					spriteBatch.Draw(BikerLightTexture, new Vector2(x.Position.X + 8, x.Position.Y - 90), new Color((byte)255, (byte)255, (byte)255, (byte)150));
				}
				if (x.Alive == true && x.EnemyState == 1)
				{
					// Bikers in state 1 get the same texture scaled three times and shifted 100
					// units right. The 0.5 layer depth has no effect, because Begin with only a
					// blend mode uses deferred sorting.
					spriteBatch.Draw(BikerLightTexture, new Vector2(x.Position.X + 100, x.Position.Y), null, new Color((byte)255, (byte)255, (byte)255, (byte)150), 0.0f, Vector2.Zero, 3, SpriteEffects.None, 0.5f);
				}
			}

			spriteBatch.End();
			spriteBatch.Begin(SpriteBlendMode.AlphaBlend);

			foreach (GameObject x in Particles)
			{
				if (x.EnemyState == 422)
				{
					x.Draw(spriteBatch);
				}
			}

		}
		/// <summary>
		/// While CameraShake is set, counts both timers down in milliseconds and moves CameraX and
		/// CameraY by CameraVelocity each frame, reversing every 50 ms. From the reset values 400,
		/// 50 and 2, with frames of about 16.7 ms, the offset goes 2, then 4. On the third frame
		/// the velocity flips and the offset drops back to 2. The whole shake lasts about 24
		/// frames.
		/// </summary>
		public void HandleCameraShake(GameTime gameTime)
		{
			if (CameraShake == true)
			{
				CameraShakeTimer = CameraShakeTimer - gameTime.ElapsedGameTime.TotalMilliseconds;
				CameraDirectionTimer = CameraDirectionTimer - gameTime.ElapsedGameTime.TotalMilliseconds;

				// The end check runs first and returns before moving. On the final frame both
				// offsets go to zero and the timers reload for the next shake, instead of taking
				// one more step.
				if (CameraShakeTimer < 1)
				{
					CameraShake = false;
					CameraShakeTimer = 400;
					CameraDirectionTimer = 50;
					CameraVelocity = 2;
					CameraX = 0;
					CameraY = 0;
					return;
				}
				else if (CameraDirectionTimer < 1)
				{
					CameraVelocity = -CameraVelocity;
					CameraDirectionTimer = 50;
				}

				// X and Y share one velocity, so the screen jitters along a diagonal rather than
				// along one axis.
				CameraX = CameraX + CameraVelocity;
				CameraY = CameraY + CameraVelocity;
			}
		}
		/// <summary>
		/// Draws every entry of the five bail platform lists, long platforms first.
		/// </summary>
		public void DrawPlatforms()
		{
			foreach (GameObject x in BailLong1s)
			{
				x.Draw(spriteBatch);
			}
			foreach (GameObject x in BailLong2s)
			{
				x.Draw(spriteBatch);
			}
			foreach (GameObject x in BailShort1s)
			{
				x.Draw(spriteBatch);
			}
			foreach (GameObject x in BailShort2s)
			{
				x.Draw(spriteBatch);
			}
			foreach (GameObject x in BailShort3s)
			{
				x.Draw(spriteBatch);
			}
		}
		/// <summary>
		/// For each live platform, lands Callanix on its thin top strip, scrolls it with the level and
		/// retires it once it is 1000 units off the left edge.
		/// </summary>
		public void UpdatePlatforms(GameTime gameTime)
		{
			foreach (GameObject x in BailLong1s)
			{
				if (x.Alive)
				{
					// Only a 4-unit-high strip is solid, 134 units below the sprite's top, inset
					// 22 units and 154 wide. A platform at (1600, 434) gets a strip from x 1622 to
					// 1776 with its top at 568.
					x.CollisionRect = new Rectangle((int)x.Position.X + 22, (int)x.Position.Y + 134, 154, 4);

					// The horizontal test treats Callanix's Position.X as a single point and uses
					// strict comparisons, so a point exactly on a strip edge does not count.
					if (Callanix.Position.X > x.CollisionRect.Left && Callanix.Position.X < x.CollisionRect.Right)
					{
						// Callanix's feet are Position.Y + 96. If this frame's fall would carry them
						// past the top, the velocity is clamped so they end exactly on it, which
						// lets the equality test below hold.
						if (Callanix.Position.Y + 96 < x.CollisionRect.Top && JumpVelocity + (Callanix.Position.Y + 96) > x.CollisionRect.Top)
						{
							JumpVelocity = x.CollisionRect.Top - (Callanix.Position.Y + 96);
						}
						if (Callanix.Position.Y + 96 == x.CollisionRect.Top && JumpVelocity >= 0)
						{
							JumpVelocity = 0;
							Jumping = false;
							// This method sets OnPlatform but does not clear it.
							OnPlatform = true;
						}
					}

					// Collision is tested before the platform moves, so landing uses the
					// platform's position from the start of this frame. The move then applies the
					// level scroll and the platform's own Velocity.
					x.Position.X = x.Position.X + MainScroll;
					x.Position = x.Position + x.Velocity;
					// Once a platform is more than 1000 units past the left edge, it is marked
					// dead and GeneratePlatform can reuse it. It still finishes this frame's
					// update.
					if (x.Position.X < -1000)
					{
						x.Alive = false;
					}
					x.Update(x.Position, x.Rotation, x.Origin, x.Scale, x.Depth, x.Flipper);
					x.UpdateAnimation(gameTime, x.SpriteSheet, x.TotalFrames, x.AnimationSpeed);
				}
			}
			foreach (GameObject x in BailLong2s)
			{
				if (x.Alive)
				{
					// This is the same logic as BailLong1s, but the strip is 76 units below the
					// top, 58 units higher than a long platform at the same position.
					x.CollisionRect = new Rectangle((int)x.Position.X + 22, (int)x.Position.Y + 76, 154, 4);

					if (Callanix.Position.X > x.CollisionRect.Left && Callanix.Position.X < x.CollisionRect.Right)
					{
						if (Callanix.Position.Y + 96 < x.CollisionRect.Top && JumpVelocity + (Callanix.Position.Y + 96) > x.CollisionRect.Top)
						{
							JumpVelocity = x.CollisionRect.Top - (Callanix.Position.Y + 96);
						}
						if (Callanix.Position.Y + 96 == x.CollisionRect.Top && JumpVelocity >= 0)
						{
							JumpVelocity = 0;
							Jumping = false;
							OnPlatform = true;
						}
					}

					x.Position.X = x.Position.X + MainScroll;
					x.Position = x.Position + x.Velocity;
					if (x.Position.X < -1000)
					{
						x.Alive = false;
					}
					x.Update(x.Position, x.Rotation, x.Origin, x.Scale, x.Depth, x.Flipper);
					x.UpdateAnimation(gameTime, x.SpriteSheet, x.TotalFrames, x.AnimationSpeed);
				}
			}
			foreach (GameObject x in BailShort1s)
			{
				if (x.Alive)
				{
					// Short platforms use a 70-wide strip starting 108 units in, so a short
					// platform at (1600, 434) is solid from x 1708 to 1778 with its top at 568.
					x.CollisionRect = new Rectangle((int)x.Position.X + 108, (int)x.Position.Y + 134, 70, 4);

					if (Callanix.Position.X > x.CollisionRect.Left && Callanix.Position.X < x.CollisionRect.Right)
					{
						if (Callanix.Position.Y + 96 < x.CollisionRect.Top && JumpVelocity + (Callanix.Position.Y + 96) > x.CollisionRect.Top)
						{
							JumpVelocity = x.CollisionRect.Top - (Callanix.Position.Y + 96);
						}
						if (Callanix.Position.Y + 96 == x.CollisionRect.Top && JumpVelocity >= 0)
						{
							JumpVelocity = 0;
							Jumping = false;
							OnPlatform = true;
						}
					}

					x.Position.X = x.Position.X + MainScroll;
					x.Position = x.Position + x.Velocity;
					if (x.Position.X < -1000)
					{
						x.Alive = false;
					}
					x.Update(x.Position, x.Rotation, x.Origin, x.Scale, x.Depth, x.Flipper);
					x.UpdateAnimation(gameTime, x.SpriteSheet, x.TotalFrames, x.AnimationSpeed);
				}
			}
			foreach (GameObject x in BailShort2s)
			{
				if (x.Alive)
				{
					x.CollisionRect = new Rectangle((int)x.Position.X + 108, (int)x.Position.Y + 76, 70, 4);

					if (Callanix.Position.X > x.CollisionRect.Left && Callanix.Position.X < x.CollisionRect.Right)
					{
						if (Callanix.Position.Y + 96 < x.CollisionRect.Top && JumpVelocity + (Callanix.Position.Y + 96) > x.CollisionRect.Top)
						{
							JumpVelocity = x.CollisionRect.Top - (Callanix.Position.Y + 96);
						}
						if (Callanix.Position.Y + 96 == x.CollisionRect.Top && JumpVelocity >= 0)
						{
							JumpVelocity = 0;
							Jumping = false;
							OnPlatform = true;
						}
					}

					x.Position.X = x.Position.X + MainScroll;
					x.Position = x.Position + x.Velocity;
					if (x.Position.X < -1000)
					{
						x.Alive = false;
					}
					x.Update(x.Position, x.Rotation, x.Origin, x.Scale, x.Depth, x.Flipper);
					x.UpdateAnimation(gameTime, x.SpriteSheet, x.TotalFrames, x.AnimationSpeed);
				}
			}
			foreach (GameObject x in BailShort3s)
			{
				if (x.Alive)
				{
					// BailShort3s puts the strip only 22 units below the top, 112 units higher
					// than BailShort1s at the same position.
					x.CollisionRect = new Rectangle((int)x.Position.X + 108, (int)x.Position.Y + 22, 70, 4);

					if (Callanix.Position.X > x.CollisionRect.Left && Callanix.Position.X < x.CollisionRect.Right)
					{
						if (Callanix.Position.Y + 96 < x.CollisionRect.Top && JumpVelocity + (Callanix.Position.Y + 96) > x.CollisionRect.Top)
						{
							JumpVelocity = x.CollisionRect.Top - (Callanix.Position.Y + 96);
						}
						if (Callanix.Position.Y + 96 == x.CollisionRect.Top && JumpVelocity >= 0)
						{
							JumpVelocity = 0;
							Jumping = false;
							OnPlatform = true;
						}
					}

					x.Position.X = x.Position.X + MainScroll;
					x.Position = x.Position + x.Velocity;
					if (x.Position.X < -1000)
					{
						x.Alive = false;
					}
					x.Update(x.Position, x.Rotation, x.Origin, x.Scale, x.Depth, x.Flipper);
					x.UpdateAnimation(gameTime, x.SpriteSheet, x.TotalFrames, x.AnimationSpeed);
				}
			}
		}
		/// <summary>
		/// Revives the first dead object in the list chosen by Type at Where: 1 to 3 select
		/// BailShort1s to BailShort3s, and 4 and 5 select BailLong1s and BailLong2s. If every
		/// object in that list is alive, or Type is outside 1 to 5, nothing is spawned and no error
		/// is raised.
		/// </summary>
		public void GeneratePlatform(int Type, int LevelByGameStatus, Vector2 Where)
		{
			if (Type == 1)
			{
				foreach (GameObject x in BailShort1s)
				{
					if (x.Alive == false)
					{
						x.Shadow = Color.TransparentBlack;
						x.Alive = true;
						x.Position = Where;
						x.TotalFrames = 1;

						// A texture is assigned only for LevelByGameStatus 3, 5 or 6. Any other
						// value keeps whatever SpriteSheet the reused object already held.
						if (LevelByGameStatus == 3)
						{
							x.SpriteSheet = BailShort1Texture;
						}
						if (LevelByGameStatus == 5)
						{
							x.SpriteSheet = BailShort1Texture;
						}
						if (LevelByGameStatus == 6)
						{
							x.SpriteSheet = BailShort1Texture;
						}
						
						// Break stops at the first reused object, so one call places one platform.
						break;
					}
				}
			}
			if (Type == 2)
			{
				foreach (GameObject x in BailShort2s)
				{
					if (x.Alive == false)
					{
						x.Shadow = Color.TransparentBlack;
						x.Alive = true;
						x.Position = Where;
						x.TotalFrames = 1;

						if (LevelByGameStatus == 3)
						{
							x.SpriteSheet = BailShort2Texture;
						}
						if (LevelByGameStatus == 5)
						{
							x.SpriteSheet = BailShort2Texture;
						}
						if (LevelByGameStatus == 6)
						{
							x.SpriteSheet = BailShort2Texture;
						}

						break;
					}
				}
			}
			if (Type == 3)
			{
				foreach (GameObject x in BailShort3s)
				{
					if (x.Alive == false)
					{
						x.Shadow = Color.TransparentBlack;
						x.Alive = true;
						x.Position = Where;
						x.TotalFrames = 1;

						if (LevelByGameStatus == 3)
						{
							x.SpriteSheet = BailShort3Texture;
						}
						if (LevelByGameStatus == 5)
						{
							x.SpriteSheet = BailShort3Texture;
						}
						if (LevelByGameStatus == 6)
						{
							x.SpriteSheet = BailShort3Texture;
						}

						break;
					}
				}
			}
			if (Type == 4)
			{
				foreach (GameObject x in BailLong1s)
				{
					if (x.Alive == false)
					{
						x.Shadow = Color.TransparentBlack;
						x.Alive = true;
						x.Position = Where;
						x.TotalFrames = 1;

						if (LevelByGameStatus == 3)
						{
							x.SpriteSheet = BailLong1Texture;
						}
						if (LevelByGameStatus == 5)
						{
							x.SpriteSheet = BailLong1Texture;
						}
						if (LevelByGameStatus == 6)
						{
							x.SpriteSheet = BailLong1Texture;
						}

						break;
					}
				}
			}
			if (Type == 5)
			{
				foreach (GameObject x in BailLong2s)
				{
					if (x.Alive == false)
					{
						x.Shadow = Color.TransparentBlack;
						x.Alive = true;
						x.Position = Where;
						x.TotalFrames = 1;

						if (LevelByGameStatus == 3)
						{
							x.SpriteSheet = BailLong2Texture;
						}
						if (LevelByGameStatus == 5)
						{
							x.SpriteSheet = BailLong2Texture;
						}
						if (LevelByGameStatus == 6)
						{
							x.SpriteSheet = BailLong2Texture;
						}

						break;
					}
				}
			}
		}
		/// <summary>
		/// Lays out the level's platforms far to the right, from x 1600 to 5300, and
		/// UpdatePlatforms scrolls them in. Nothing is placed unless GameStatus is 3. Type 1 is
		/// requested four times, so BailShort1s needs four dead entries or the later placements are
		/// dropped.
		/// </summary>
		public void GenerateLevelPlatforms()
		{
			if (GameStatus == 3)
			{
				GeneratePlatform(1, 3, new Vector2(1600, 434));
				GeneratePlatform(3, 3, new Vector2(1700, 434));
				GeneratePlatform(4, 3, new Vector2(3200, 434));
				GeneratePlatform(2, 3, new Vector2(3320, 434));
				GeneratePlatform(5, 3, new Vector2(4800, 434));
				GeneratePlatform(1, 3, new Vector2(4620, 434));

				GeneratePlatform(1, 3, new Vector2(2000, 434));
				GeneratePlatform(5, 3, new Vector2(2100, 434));
				GeneratePlatform(4, 3, new Vector2(3800, 434));
				GeneratePlatform(2, 3, new Vector2(3920, 434));
				GeneratePlatform(1, 3, new Vector2(5300, 434));
				GeneratePlatform(3, 3, new Vector2(5120, 434));
			}
		}
		/// <summary>
		/// Places two short platforms near the left edge, at x 100 and 200, with the level-3
		/// textures. GameStatus is not checked.
		/// </summary>
		public void GenerateBoss1Platforms()
		{
			GeneratePlatform(1, 3, new Vector2(100, 434));
			GeneratePlatform(3, 3, new Vector2(200, 434));
		}
		/// <summary>
		/// Tower soldiers are drawn before towers, and throwers after them. Towers in state 1 or
		/// below are skipped.
		/// </summary>
		public void DrawStructures()
		{
			foreach (GameObject x in TowerSoldiers)
			{
				x.Draw(spriteBatch);
			}
			foreach (GameObject x in Towers)
			{
				if (x.EnemyState > 1)
				{
					x.Draw(spriteBatch);
				}
			}
			foreach (GameObject x in TowerThrowers)
			{
				x.Draw(spriteBatch);
			}
		}
		/// <summary>
		/// Emits landing dust on the frame Jumping turns from true to false, and running dust every
		/// 100 ms while Callanix is grounded and not ducking. PreviouslyJumping is updated after
		/// the check; updating it before would hide the landing.
		/// </summary>
		public void CheckForJumpDust(GameTime gameTime)
		{
			if (Jumping == true)
			{
				CurrentlyJumping = true;
			}
			else
			{
				CurrentlyJumping = false;
			}

			if (CurrentlyJumping == false && PreviouslyJumping == true)
			{
				// Y + 94 is two units above the feet offset of 96 that UpdatePlatforms uses for
				// landing.
				this.GenerateDebrisParticleEffect(new Vector2(Callanix.Position.X, Callanix.Position.Y + 94), 27);
			}
			PreviouslyJumping = CurrentlyJumping;

			if (Ducking == false && Jumping == false)
			{
				// The timer runs down only while Callanix is grounded and not ducking, so it keeps
				// its leftover value through a jump.
				Callanix.ParticleTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

				if (Callanix.ParticleTimer < 0)
				{
					if (MovingLeft == true)
					{
						this.GenerateDebrisParticleEffect(new Vector2(Callanix.Position.X, Callanix.Position.Y + 94), 29);
					}
					if (MovingRight == true)
					{
						this.GenerateDebrisParticleEffect(new Vector2(Callanix.Position.X, Callanix.Position.Y + 94), 30);
					}
					// The timer is reset even when neither direction flag is set, so a standing
					// player cycles it without making dust. If both flags are set, both puffs
					// spawn.
					Callanix.ParticleTimer = 100;
				}
			}
		}
		/// <summary>
		/// Shows the arm overlay by copying Callanix's position, origin and flip, then restarting a
		/// four-frame animation. These values are copied once, so call this after Callanix's
		/// position for the frame is set.
		/// </summary>
		public void ShowLeftArm()
		{
			LeftArm.Alive = true;
			LeftArm.Origin = Callanix.Origin;
			LeftArm.EnemyState = 1;
			LeftArm.TotalFrames = 4;
			LeftArm.CurrentFrame = 0;
			LeftArm.AnimationSpeed = 80;
			LeftArm.ColorTint = new Color((byte)200, (byte)200, (byte)200, (byte)255);

			LeftArm.Position = Callanix.Position;
			LeftArm.Flipper = Callanix.Flipper;
		}
		/// <summary>
		/// Throws a boom stick from the first dead object in BoomSticks. If none is free, nothing
		/// is thrown.
		/// </summary>
		public void GenerateBoomStick(SpriteEffects Flip, Vector2 Where)
		{
			foreach (GameObject x in BoomSticks)
			{
				if (x.Alive == false)
				{
					// The collision box starts parked far from the play area at (8000, -8000), one
					// unit square.
					x.CollisionRect = new Rectangle(8000, -8000, 1, 1);
					x.EnemyState = 1;
					x.Alive = true;
					x.TotalFrames = 1;
					x.CurrentFrame = 0;
					x.Ammo = 0;
					// When the stick is flipped horizontally, the origin moves 20 units, from (60,
					// 40) to (40, 40), to go with the mirrored sprite.
					x.Origin = new Vector2(60, 40);
					x.Flipper = Flip;
					if (Flip == SpriteEffects.FlipHorizontally)
					{
						x.Origin = new Vector2(40, 40);
					}

					x.Position = Where;
					x.ColorTint = Color.White;
					x.AttackRate1 = 100; x.AttackTimer1 = 2200; x.Rotation = 0;
					// The starting velocity is 7 right and 4 up, since negative Y points up on
					// screen. Flipped throws negate X and travel left at the same speed.
					x.Velocity = new Vector2(7, -4);
					if (Flip == SpriteEffects.FlipHorizontally)
					{
						x.Velocity.X = -x.Velocity.X;
					}

					break;
				}
			}
		}
		#endregion
    }
}
