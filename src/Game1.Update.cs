/*
 * Advances the game by one frame, picking its work from the numeric GameStatus: 0 selects the
 * gamepad, 1 animates the title, 80 and 81 run the pause and quit-confirm menus, 2 runs the level
 * 1 intro, and 3 to 6 each run a playing level. Gamepad and media-player state are sampled once at
 * the top and kept beside last frame's values, so the menu checks can react to a button only on
 * the frame it goes from released to pressed. A shared ATimer wraps every 700 ms and gates menu
 * input. Each level frame ticks shared timers, then updates bullets, the player, enemies and
 * effects in a fixed order, and most levels then clear per-frame scroll and platform flags.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Callanix
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        protected override void UnloadContent()
        {
        }

        /// <summary>
        /// Every branch below tests GameStatus afresh, with no else. A block that changes the
        /// status therefore lets a later block for the new status run in this same frame, while a
        /// block placed earlier waits until the next frame.
        /// </summary>
        protected override void Update(GameTime gameTime)
        {
			// ATimer is a repeating clock that accumulates milliseconds and falls back to 0 once
			// past 700. The "ATimer > 50" gates below therefore pass for most of each cycle, but
			// not in the first 50 ms after a wrap or a manual reset.
			ATimer += gameTime.ElapsedGameTime.TotalMilliseconds;

			if (ATimer > 700)
			{
				ATimer = 0;
			}

			// Copying the old state before sampling the new one is what lets a pressed-now,
			// released-before test catch a single press. If these two lines were swapped, both
			// values would be equal and no press would register.
			previousGamePadState = gamePadState;
			gamePadState = GamePad.GetState(CurrentGamePad);

            // Last frame's media state is kept beside the current one, so code run later can
            // notice a change in playback state between frames.
            PreviousMediaState = CurrentMediaState;
            CurrentMediaState = MediaPlayer.State;

			// Gamepad selection runs outside the connection check, so it still runs while no pad
			// is connected. Every other status stays frozen until IsConnected is true.
			if (GameStatus == 0)
				SetGamePadIndex(gameTime);

			if (gamePadState.IsConnected)
			{
				if (GameStatus == 1)
				{
					//don't play shadow for skull animation
					TitleSkull.Shadow = Color.TransparentBlack;

					//Sort of a booming thunder/lightning that happens once in a while
					UpdateBoomLighting(gameTime);
				}

				// In quit confirmation, a new A press resets the game and a new B press returns to
				// the pause menu. B also zeroes ATimer, and the status 80 block below runs in this
				// same frame. That block then sees only one frame's time, e.g. 0 + 16.7 = 16.7 ms,
				// which fails its 50 ms gate, so the same B press cannot also resume play.
				if (GameStatus == 81)
				{
                    if (ATimer > 50)
                    {
                        if (gamePadState.Buttons.A == ButtonState.Pressed && previousGamePadState.Buttons.A == ButtonState.Released)
                        {
                            ResetGame(gameTime);
                        }

                        if (gamePadState.Buttons.B == ButtonState.Pressed && previousGamePadState.Buttons.B == ButtonState.Released)
                        {
                            ATimer = 0;
                            GameStatus = 80;
                        }
                    }
				}

                //Pause Menu Hit OK to Quit
                if (GameStatus == 80)
                {
                    // In the pause menu ATimer is advanced a second time, so here it grows by
                    // twice the frame time and reaches the 700 wrap sooner.
                    ATimer += gameTime.ElapsedGameTime.TotalMilliseconds;

					if (ATimer > 50)
					{
                        // Resuming needs Start or B pressed now while both were released last
                        // frame, so holding either button from the previous frame blocks it. Music
                        // resumes only when AllowResume is set, and play returns to whatever
                        // status PreviousGameStatus holds.
                        if (gamePadState.Buttons.Start == ButtonState.Pressed || gamePadState.Buttons.B == ButtonState.Pressed)
                            if (previousGamePadState.Buttons.B == ButtonState.Released && previousGamePadState.Buttons.Start == ButtonState.Released)
                            {
                                ATimer = 0;

                                if (AllowResume)
                                    MediaPlayer.Resume();

                                GameStatus = PreviousGameStatus;
                            }

                        // A new A press moves to quit confirmation. That block sits earlier in
                        // Update, so it first runs next frame, when this A is no longer a new
                        // press.
                        if (gamePadState.Buttons.A == ButtonState.Pressed)
                            if (previousGamePadState.Buttons.A == ButtonState.Released)
                            {
                                GameStatus = 81;
                            }
                    }
                }

                // Each playing state passes its own status number to CheckForPause: 2 here, and 3
                // to 6 in the level blocks.
                if (GameStatus == 2)
                {
                    CheckForPause(2);

					Level1Intro(gameTime);
                }

				if (GameStatus == 3)
				{
					// While DoSecondPowerUp is set, AnAwesomeTimer counts down. When it drops
					// below 0, one power-up is sent, the flag is cleared and the timer is refilled
					// to 2200 ms for its next use. Levels 4 to 6 open with the same block.
					if (DoSecondPowerUp)
					{
						AnAwesomeTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

						if (AnAwesomeTimer < 0)
						{
							SendAPowerUp(gameTime);
							DoSecondPowerUp = false;
							AnAwesomeTimer = 2200;
						}
					}
					BurnAndDismember(gameTime);

					CheckForPause(3);

					ResetEnemyColors();

					HandleGunData();

					// Each gun light flag stays on until its timer falls below 0, then switches
					// off and refills the timer to 10 ms. A light therefore lasts about 10 ms from
					// a full timer, often a single frame at 60 fps.
					if (LightGun)
					{
						LightTimerGun -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

						if (LightTimerGun < 0)
						{
							LightGun = false;
							LightTimerGun = 10;
						}
					}

					if (LightGun2)
					{
						LightTimerGun2 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

						if (LightTimerGun2 < 0)
						{
							LightGun2 = false;
							LightTimerGun2 = 10;
						}
					}

					HandlePowerUps();

					// GodTimer counts down the total god-mode time, while GodModeTimer measures
					// the flicker interval. Each time an interval runs out, the tint toggles
					// between translucent red and white and a new interval is picked: 80 ms when
					// GodTimer is between 0 and 1200, 160 ms above 1190. The second test runs
					// last, so it wins where the ranges overlap: GodTimer 1195 gives 160, and 500
					// gives 80. At GodTimer ≤ 0 the mode ends with a white tint and a 160 ms
					// interval.
					if (Callanix.GodMode)
					{
						Callanix.GodTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

						GodModeTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

						if (GodModeTimer < 0)
						{
                            if (Callanix.GodTimer > 0 && Callanix.GodTimer < (10 * 120))
                            {
                                GodModeTimer = 80;
                            }

                            if (Callanix.GodTimer > (10 * 119))
                            {
                                GodModeTimer = 160;
                            }

                            if (Callanix.ColorTint != new Color(255, 0, 0, 80))
								Callanix.ColorTint = new Color(255, 0, 0, 80);
							else
                                Callanix.ColorTint = Color.White;
						}

						if (Callanix.GodTimer <= 0)
						{
							Callanix.GodMode = false;
							GodModeTimer = 160;
							Callanix.ColorTint = Color.White;
						}
					}

					WeaponTimer += gameTime.ElapsedGameTime.TotalMilliseconds;

					ControlLevelMusic();

					// Level 1 uses ScrollTheLevel and Level1. Levels 2, 3 and 4 call their own
					// numbered scroll method and level object in this same slot.
					ScrollTheLevel();

					UpdateBullets(gameTime);

					Level1.UpdatePositions();

					HandleDeath(gameTime);

					UpdatePlatforms(gameTime);

					// Player input and event handling are skipped once Callanix.EnemyState reaches 6
					// or more. Enemy states and Callanix's update still run.
					if (Callanix.EnemyState < 6)
					{
						HandleLevel1EventStatus(gameTime);

						DoTheEvents(gameTime);

                        // isRetro chooses between two control methods, the plain one or its Mod
                        // variant. PlayerOriginAndRect runs after whichever one ran.
                        if (Callanix.isRetro)
                            PlayerControl(gameTime);
                        else
                            PlayerControlMod(gameTime);

						PlayerOriginAndRect();
					}

					HandleEnemyStates(gameTime);

					UpdateCallanix(gameTime);
					
					// Level platforms are generated once per level. The flag must be cleared
					// before the level is played again, so it is not set once a game over in
					// this frame has already reset the game.
					if (!Level1PlatformsDrawn && GameStatus == 3)
					{
						Level1PlatformsDrawn = true;
						GenerateLevelPlatforms();
					}

					GiveEnemyAI(gameTime);

					CheckForJumpDust(gameTime);

					UpdatePortals(gameTime);

					//Update our blood
					UpdateBlood(gameTime);

					//Update our enemies
					UpdateEnemies(gameTime);

					//Update our enemy projectiles
					UpdateEnemyProjectiles(gameTime);

					//Update our explosions
					UpdateExplosions(gameTime);

					//Sort of a booming thunder/lightning that happens once in a while
					UpdateBoomLighting(gameTime);

					// The five scroll amounts are zeroed after every call above, so each frame
					// starts from zero. Any scroll set during this frame is seen only by code that
					// ran earlier in it.
					MainScroll = 0;
					ForeScroll = 0;
					DistantScroll = 0;
					MidCloseScroll = 0;
					MidFarScroll = 0;

					// OnPlatform is cleared each frame. Jumping is then forced on whenever the
					// player is off StartingY, and nothing in this method sets it back to false.
					OnPlatform = false;

					if (Callanix.Position.Y != Callanix.StartingY)
						Jumping = true;
				}

				if (GameStatus == 4)
				{
					if (DoSecondPowerUp)
					{
						AnAwesomeTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

						if (AnAwesomeTimer < 0)
						{
							SendAPowerUp(gameTime);
							DoSecondPowerUp = false;
							AnAwesomeTimer = 2200;
						}
					}

					// Level 2 spawns truck dust every 40 ms. Each time, the timer is refilled to
					// 40 and GenerateParticleEffect is called with 422 at an offset of (70, 330)
					// from the truck's position.
					TruckDustTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
						
					if (TruckDustTimer < 0)
					{
						TruckDustTimer = 40;

						GenerateParticleEffect(new Vector2(Truck.Position.X + 70, Truck.Position.Y + 330), 422);
					}

					BurnAndDismember(gameTime);

					CheckForPause(4);

					ResetEnemyColors();

					HandleGunData();

					if (LightGun)
					{
						LightTimerGun -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

						if (LightTimerGun < 0)
						{
							LightGun = false;
							LightTimerGun = 10;
						}
					}

					if (LightGun2)
					{
						LightTimerGun2 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

						if (LightTimerGun2 < 0)
						{
							LightGun2 = false;
							LightTimerGun2 = 10;
						}
					}

					// EnemiesStillAlive is recomputed from TotalEnemiesAlive every frame: true for
					// any count above 0, false otherwise.
					if (TotalEnemiesAlive > 0)
						EnemiesStillAlive = true;
					else
						EnemiesStillAlive = false;

					if (Callanix.GodMode)
					{
						Callanix.GodTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

						GodModeTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

						if (GodModeTimer < 0)
						{
                            if (Callanix.GodTimer > 0 && Callanix.GodTimer < (10 * 120))
                            {
                                GodModeTimer = 80;
                            }

                            if (Callanix.GodTimer > (10 * 119))
                            {
                                GodModeTimer = 160;
                            }

                            if (Callanix.ColorTint != new Color(255, 0, 0, 80))
                                Callanix.ColorTint = new Color(255, 0, 0, 80);
                            else
                                Callanix.ColorTint = Color.White;
						}

						if (Callanix.GodTimer <= 0)
						{
							Callanix.GodMode = false;
							GodModeTimer = 160;
							Callanix.ColorTint = Color.White;
						}
					}

					HandlePowerUps();

					WeaponTimer += gameTime.ElapsedGameTime.TotalMilliseconds;

					ControlLevelMusic();

					// Level 2 makes no UpdatePlatforms or HandleEnemyStates call. It also does not
					// clear the scroll amounts or OnPlatform at the end of its frame, unlike
					// levels 1, 3 and 4.
					ScrollTheLevel2();

					UpdateBullets(gameTime);

					Level2.UpdatePositions();

					HandleDeath(gameTime);

					if (Callanix.EnemyState < 6)
					{
						HandleLevel2EventStatus(gameTime);

                        if (Callanix.isRetro)
                            PlayerControl2(gameTime);
                        else
                            PlayerControl2Mod(gameTime);
						
						PlayerOriginAndRect();
					}

					UpdateCallanix(gameTime);

					// The truck animation advances every level 2 frame, using the truck's own
					// sheet, frame count and speed.
					Truck.UpdateAnimation(gameTime, Truck.SpriteSheet, Truck.TotalFrames, Truck.AnimationSpeed);

					GiveEnemyAI(gameTime);

					//Update our portals
					UpdatePortals(gameTime);

					//Update our blood
					UpdateBlood(gameTime);

					//Update our enemies
					UpdateEnemies(gameTime);

					//Update our enemy projectiles
					UpdateEnemyProjectiles(gameTime);

					//Update our explosions
					UpdateExplosions(gameTime);
					
					//Sort of a booming thunder/lightning that happens once in a while
					UpdateBoomLighting(gameTime);
				}

				if (GameStatus == 5)
				{
					if (DoSecondPowerUp)
					{
						AnAwesomeTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

						if (AnAwesomeTimer < 0)
						{
							SendAPowerUp(gameTime);
							DoSecondPowerUp = false;
							AnAwesomeTimer = 2200;
						}
					}

					BurnAndDismember(gameTime);

					CheckForPause(5);

					ResetEnemyColors();

					HandleGunData();

					if (LightGun)
					{
						LightTimerGun -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

						if (LightTimerGun < 0)
						{
							LightGun = false;
							LightTimerGun = 10;
						}
					}

					if (LightGun2)
					{
						LightTimerGun2 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

						if (LightTimerGun2 < 0)
						{
							LightGun2 = false;
							LightTimerGun2 = 10;
						}
					}

					if (Callanix.GodMode)
					{
						Callanix.GodTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

						GodModeTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

						if (GodModeTimer < 0)
						{
                            if (Callanix.GodTimer > 0 && Callanix.GodTimer < (10 * 120))
                            {
                                GodModeTimer = 80;
                            }

                            if (Callanix.GodTimer > (10 * 119))
                            {
                                GodModeTimer = 160;
                            }

                            if (Callanix.ColorTint != new Color(255, 0, 0, 80))
                                Callanix.ColorTint = new Color(255, 0, 0, 80);
                            else
                                Callanix.ColorTint = Color.White;
						}

						if (Callanix.GodTimer <= 0)
						{
							Callanix.GodMode = false;
							GodModeTimer = 160;
							Callanix.ColorTint = Color.White;
						}
					}

					HandlePowerUps();

					WeaponTimer += gameTime.ElapsedGameTime.TotalMilliseconds;

					ControlLevelMusic();

					ScrollTheLevel3();

					UpdateBullets(gameTime);

					Level3.UpdatePositions();

					HandleDeath(gameTime);

					UpdatePlatforms(gameTime);

					if (Callanix.EnemyState < 6)
					{
						HandleLevel3EventStatus(gameTime);

                        if (Callanix.isRetro)
                            PlayerControl(gameTime);
                        else
                            PlayerControlMod(gameTime);

						PlayerOriginAndRect();
					}

					HandleEnemyStates(gameTime);

					UpdateCallanix(gameTime);
						
					// Level 3 platforms are generated the first time a level 3 frame reaches this
					// point, and the flag stops later frames from generating them again.
					if (!Level3PlatformsDrawn)
					{
						Level3PlatformsDrawn = true;
						GenerateLevelPlatforms();
					}

					GiveEnemyAI(gameTime);

					//Update our portals
					UpdatePortals(gameTime);

					//Update our blood
					UpdateBlood(gameTime);

					//Update our enemies
					UpdateEnemies(gameTime);

					//Update our enemy projectiles
					UpdateEnemyProjectiles(gameTime);

					//Update our explosions
					UpdateExplosions(gameTime);
					
					//Sort of a booming thunder/lightning that happens once in a while
					UpdateBoomLighting(gameTime);

					MainScroll = 0;
					ForeScroll = 0;
					DistantScroll = 0;
					MidCloseScroll = 0;
					MidFarScroll = 0;

					OnPlatform = false;

					if (Callanix.Position.Y != Callanix.StartingY)
						Jumping = true;
				}

				if (GameStatus == 6)
				{
					if (DoSecondPowerUp)
					{
						AnAwesomeTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

						if (AnAwesomeTimer < 0)
						{
							SendAPowerUp(gameTime);
							DoSecondPowerUp = false;
							AnAwesomeTimer = 2200;
						}
					}

					BurnAndDismember(gameTime);

					CheckForPause(6);

					ResetEnemyColors();

					HandleGunData();

					if (LightGun)
					{
						LightTimerGun -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

						if (LightTimerGun < 0)
						{
							LightGun = false;
							LightTimerGun = 10;
						}
					}

					if (LightGun2)
					{
						LightTimerGun2 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

						if (LightTimerGun2 < 0)
						{
							LightGun2 = false;
							LightTimerGun2 = 10;
						}
					}

					if (Callanix.GodMode)
					{
						Callanix.GodTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

						GodModeTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

						if (GodModeTimer < 0)
						{
                            if (Callanix.GodTimer > 0 && Callanix.GodTimer < (10 * 120))
                            {
                                GodModeTimer = 80;
                            }

                            if (Callanix.GodTimer > (10 * 119))
                            {
                                GodModeTimer = 160;
                            }

                            if (Callanix.ColorTint != new Color(255, 0, 0, 80))
                                Callanix.ColorTint = new Color(255, 0, 0, 80);
                            else
                                Callanix.ColorTint = Color.White;
						}

						if (Callanix.GodTimer <= 0)
						{
							Callanix.GodMode = false;
							GodModeTimer = 160;
							Callanix.ColorTint = Color.White;
						}
					}

					HandlePowerUps();

					WeaponTimer += gameTime.ElapsedGameTime.TotalMilliseconds;

					ControlLevelMusic();

					ScrollTheLevel4();

					UpdateBullets(gameTime);

					Level4.UpdatePositions();

					HandleDeath(gameTime);

					UpdatePlatforms(gameTime);

					if (Callanix.EnemyState < 6)
					{
						HandleLevel4EventStatus(gameTime);

						// In level 4, Truck.Ammo picks the control pair. Below 3 it uses the same
						// pair as levels 1 and 3; above 2 it uses the PlayerControl2 pair from
						// level 2. For whole numbers exactly one pair runs: Ammo 2 picks the
						// first, and 3 the second.
						if (Truck.Ammo < 3)
						{
                            if (Callanix.isRetro)
                                PlayerControl(gameTime);
                            else
                                PlayerControlMod(gameTime);
						}

						if (Truck.Ammo > 2)
						{
                            if (Callanix.isRetro)
                                PlayerControl2(gameTime);
                            else
                                PlayerControl2Mod(gameTime);
						}

						PlayerOriginAndRect();
					}

					HandleEnemyStates(gameTime);

					UpdateCallanix(gameTime);

					if (!Level4PlatformsDrawn)
					{
						Level4PlatformsDrawn = true;
						GenerateLevelPlatforms();
					}

					GiveEnemyAI(gameTime);

					//Update our portals
					UpdatePortals(gameTime);

					//Update our blood
					UpdateBlood(gameTime);

					//Update our enemies
					UpdateEnemies(gameTime);

					//Update our enemy projectiles
					UpdateEnemyProjectiles(gameTime);

					//Update our explosions
					UpdateExplosions(gameTime);

					//Sort of a booming thunder/lightning that happens once in a while
					UpdateBoomLighting(gameTime);

					// The scroll amounts are cleared only while Ammo is below 3. At 3 or more they
					// carry into the next frame, as they always do in level 2.
					if (Truck.Ammo < 3)
					{
						MainScroll = 0;
						ForeScroll = 0;
						DistantScroll = 0;
						MidCloseScroll = 0;
						MidFarScroll = 0;
					}

					OnPlatform = false;

					if (Callanix.Position.Y != Callanix.StartingY)
						Jumping = true;
				}
			}

            // base.Update runs in every state, including while no gamepad is connected.
            base.Update(gameTime);
        }

    }
}
