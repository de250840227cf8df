using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Callanix
{
    /// <summary>
    /// This is the main type for your game.
    /// </summary>
    public partial class Game1 : Game
    {
		/// <summary>
		/// Runs once per update to turn the current gamepad state into hero movement, jumping,
		/// weapon swaps, grenade throws, aiming, firing and sprite changes. gamePadState and
		/// previousGamePadState are compared for the one-shot actions (grenade, weapon swap), so
		/// both must hold this and the last update's readings before this is called. Every branch
		/// that fires a shot returns at once, so whatever comes after that branch is skipped for
		/// the update that fired.
		/// </summary>
		public void PlayerControlMod(GameTime gameTime)
		{
			// While ControlLocked is set, the whole method does nothing. Movement, jumping, aiming
			// and firing all stop, and the fire flags keep their last values.
			if (ControlLocked == false) {
				// Represents the horizonal movement of the player in X pixels per update
				Callanix.Position.X += gamePadState.ThumbSticks.Left.X * 2.5f;
				// Throws a grenade when the right trigger is pulled
				if (gamePadState.Triggers.Right >= 0.2f && previousGamePadState.Triggers.Right < 0.2f)
				{
						// With no grenades left, the pull does nothing. Ammo is only taken away
						// when it is above zero, so it never goes negative here.
						if (Callanix.GrenadeAmmo > 0)
						{
							Callanix.GrenadeAmmo -= 1; 
							// The grenade starts at the hero's X and 40 px below his Y. It uses
							// the current Flipper, so it follows the way the sprite faces, not the
							// stick.
							GenerateBoomStick(Callanix.Flipper, new Vector2(Callanix.Position.X, Callanix.Position.Y+40) );
							ShowLeftArm();
					}
				}
                // The weapon swap also reacts only to a new press, so holding the shoulder button
                // swaps once instead of every update.
                if (gamePadState.Buttons.RightShoulder == ButtonState.Pressed && previousGamePadState.Buttons.RightShoulder == ButtonState.Released)
                {
                    GunEquipSE.Play();
                    // The swap goes through TempWeapon and TempAmmo, so the steps must keep this
                    // order. Writing SecondWeapon before CurrentWeapon has been copied would lose
                    // one of the two weapons. After the swap, Temp holds the weapon that was just
                    // put away.
                    Callanix.TempWeapon = Callanix.CurrentWeapon;
                    Callanix.TempAmmo = Callanix.Ammo;
                    Callanix.CurrentWeapon = Callanix.SecondWeapon;
                    Callanix.Ammo = Callanix.SecondAmmo;
                    Callanix.SecondWeapon = Callanix.TempWeapon;
                    Callanix.SecondAmmo = Callanix.TempAmmo;
                }

                #region State:Jumping
                // When player is Jumping
                if (Jumping == true)
				{
					// Position moves by the current velocity before gravity is added, so the first
					// airborne update moves the hero by the full take-off speed. Example: starting
					// at -10, the hero rises 10 px, then -10 + Gravity px, and so on, until the
					// velocity turns positive and he falls.
					Callanix.Position.Y += JumpVelocity;
					JumpVelocity += Callanix.Gravity;

					// Caps the falling speed at 8 px per update. However long the fall lasts, the
					// hero never drops more than 8 px in one update, so the ground check at the
					// landing clamp cannot be overshot by more than that.
					if (JumpVelocity > 8f) { JumpVelocity = 8f; }

					#region Callanix: Equipped Jump
					// This section checks which gun Callanix has equipped and which states he is in
					// It calls the FireGun method with the selected arguments for each of the available states and guns
					// Such as Looking Up, Looking Down, Letting off a round (since we are an animated sprite, there is time allowed for completion of the animation.)
					if (Callanix.CurrentWeapon == 0)
					{
						// Returns to the jump texture once the firing animation ends
						if (Callanix.SpriteSheet == CallanixJumpFireTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames - 1) && FiringUp == false && FiringDown == false) {
							// Changes the texture
							Callanix.SpriteSheet = CallanixJumpTexture;
						}

						// Returns to looking up once the firing up animation ends
						if (Callanix.SpriteSheet == CallanixJumpFireUpTexture  && Callanix.CurrentFrame >= (Callanix.TotalFrames - 1) && FiringUp == true && FiringDown == false) {
							// Changes the texture
							Callanix.SpriteSheet = CallanixJumpLookUpTexture;
						}

						// Returns to looking down once the firing down animation ends
						if (Callanix.SpriteSheet == CallanixJumpFireDownTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames - 1) && FiringUp == false && FiringDown == true ) {
							// Changes the texture
							Callanix.SpriteSheet = CallanixJumpLookDownTexture;
						}

						// Firing needs both a held aim and WeaponTimer having reached BulletRate.
						// Every shot sets WeaponTimer back to 0, so shots come out at most once
						// per BulletRate however long the stick is held.
						if (isFiring && WeaponTimer >= BulletRate)
						{
							// Checks if Left and Right Firing are being done
							if (FiringUp == false && FiringDown == false && FiringDown == false && FiringUp == false)
							{
                                Callanix.SpriteSheet = CallanixJumpFireTexture;
                                Callanix.TotalFrames = 3;
                                Callanix.AnimationSpeed = 100;
                                // UpdateAnimation gets the new sheet, frame count and speed first.
                                // CurrentFrame is then forced to 0, so the firing animation always
                                // starts from its first frame and is not partway through.
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                Callanix.CurrentFrame = 0;
                                // The offset is measured from the hero's position. 80 px across
                                // puts the muzzle on the right side of the sprite; when the sprite
                                // is flipped, X moves to 20 so the shot leaves the mirrored muzzle
                                // on the left.
                                GunOffset = new Vector2(80, 38);
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally) { GunOffset.X = 20; }
                                // In the air, ProjectileVelocity is passed on as it is. The shot
                                // keeps whatever direction and speed the last assignment elsewhere
                                // in this method left in it.
                                FireGun(GunOffset, ProjectileVelocity);
                                FireGunSE.Play(.5f, 0f, 0f);
                                WeaponTimer = 0;
                                return;
                            } 
                            else if (FiringUp == true && FiringDown == false && FiringUp == true && FiringDown == false)
							{
                                Callanix.SpriteSheet = CallanixJumpFireUpTexture;
                                Callanix.TotalFrames = 3;
                                Callanix.AnimationSpeed = 100;
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                Callanix.CurrentFrame = 0;
                                // When firing up, the muzzle is near the top of the sprite (46,
                                // 6); a flipped sprite moves it to X 54.
                                GunOffset = new Vector2(46, 6);
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally) { GunOffset.X = 54; }
                                FireGun(GunOffset, ProjectileVelocity);
                                FireGunSE.Play(.5f, 0f, 0f);
                                WeaponTimer = 0;
                                return;
                            } 
                            else if (FiringUp == false && FiringDown == true && FiringUp == false && FiringDown == true)
							{
                                Callanix.SpriteSheet = CallanixJumpFireDownTexture;
                                Callanix.TotalFrames = 3;
                                Callanix.AnimationSpeed = 100;
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                Callanix.CurrentFrame = 0;
                                // When firing down, the muzzle is near the bottom of the sprite
                                // (44, 80); a flipped sprite moves it to X 54.
                                GunOffset = new Vector2(44, 80);
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally) { GunOffset.X = 54; }
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally) { GunOffset.X = 54; }
                                FireGun(GunOffset, ProjectileVelocity);
                                FireGunSE.Play(.5f, 0f, 0f);
                                WeaponTimer = 0;
                                return;
                            }
						}

						// This helps the animation from holding on a single frame on look up Idle Animation
						if (FiringUp && Callanix.SpriteSheet == CallanixJumpTexture)
						{
							Callanix.SpriteSheet = CallanixJumpLookUpTexture;
						}
						//This helps the animation from holding on single frame
						if (FiringDown && Callanix.SpriteSheet == CallanixJumpTexture)
						{
							Callanix.SpriteSheet = CallanixJumpLookDownTexture;
						}
					}

					// Weapon 1 uses the Uzi jump sheets and FireMachineGun. It uses the same
					// muzzle offsets and frame counts as weapon 0.
					if (Callanix.CurrentWeapon == 1)
					{
						if (Callanix.SpriteSheet == CallanixJumpFireUziTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames - 1) && FiringUp == false && FiringDown == false) {
							// Changes the texture
							Callanix.SpriteSheet = CallanixJumpUziTexture;
						}

						if (Callanix.SpriteSheet == CallanixJumpFireUpUziTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames - 1) && FiringUp == true && FiringDown == false) {
							// Changes the texture
							Callanix.SpriteSheet = CallanixJumpLookUpUziTexture;
						}

						if (Callanix.SpriteSheet == CallanixJumpFireDownUziTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames - 1) && FiringUp == false && FiringDown == true ) {
							// Changes the texture
							Callanix.SpriteSheet = CallanixJumpLookDownUziTexture;
						}

						if (isFiring && WeaponTimer >= BulletRate)
						{
							// Checks if Left and Right Firing are being done
							if (FiringUp == false && FiringDown == false)
							{
                                Callanix.SpriteSheet = CallanixJumpFireUziTexture;
                                Callanix.TotalFrames = 3;
                                Callanix.AnimationSpeed = 100;
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                Callanix.CurrentFrame = 0;
                                GunOffset = new Vector2(80, 38);
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally) { GunOffset.X = 20; }
                                // FireGunSE is not played on this path. Any sound for this weapon
                                // has to come from inside FireMachineGun.
                                FireMachineGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
                            else if (FiringUp == true && FiringDown == false)
							{
                                Callanix.SpriteSheet = CallanixJumpFireUpUziTexture;
                                Callanix.TotalFrames = 3;
                                Callanix.AnimationSpeed = 100;
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                Callanix.CurrentFrame = 0;
                                GunOffset = new Vector2(46, 6);
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally) { GunOffset.X = 54; }
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally) { GunOffset.X = 54; }
                                FireMachineGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
                            else if (FiringUp == false && FiringDown == true)
							{
                                Callanix.SpriteSheet = CallanixJumpFireDownUziTexture;
                                Callanix.TotalFrames = 3;
                                Callanix.AnimationSpeed = 100;
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                Callanix.CurrentFrame = 0;
                                GunOffset = new Vector2(44, 80);
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally) { GunOffset.X = 54; }
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally) { GunOffset.X = 54; }
                                FireMachineGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
						}

						// This helps the animation from holding on a single frame on look up Idle Animation
						if (FiringUp && Callanix.SpriteSheet == CallanixJumpUziTexture)
						{
							Callanix.SpriteSheet = CallanixJumpLookUpUziTexture;
						}
						//This helps the animation from holding on single frame
						if (FiringDown && Callanix.SpriteSheet == CallanixJumpUziTexture)
						{
							Callanix.SpriteSheet = CallanixJumpLookDownUziTexture;
						}
					}

					// Weapons 2, 3 and 4 reuse all the Uzi jump sheets. Only the fire method
					// differs: FireSpreadGun, FireFlameGun and FireRocketGun.
					if (Callanix.CurrentWeapon == 2)
					{
						if (Callanix.SpriteSheet == CallanixJumpFireUziTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames - 1) && FiringUp == false && FiringDown == false) {
							// Changes the texture
							Callanix.SpriteSheet = CallanixJumpUziTexture;
						}

						if (Callanix.SpriteSheet == CallanixJumpFireUpUziTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames - 1) && FiringUp == true && FiringDown == false) {
							// Changes the texture
							Callanix.SpriteSheet = CallanixJumpLookUpUziTexture;
						}

						if (Callanix.SpriteSheet == CallanixJumpFireDownUziTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames - 1) && FiringUp == false && FiringDown == true ) {
							// Changes the texture
							Callanix.SpriteSheet = CallanixJumpLookDownUziTexture;
						}

						if (isFiring && WeaponTimer >= BulletRate)
						{
							// Checks if Left and Right Firing are being done
							if (FiringUp == false && FiringDown == false) {
                                Callanix.SpriteSheet = CallanixJumpFireUziTexture;
                                Callanix.TotalFrames = 3;
                                Callanix.AnimationSpeed = 100;
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                Callanix.CurrentFrame = 0;
                                GunOffset = new Vector2(80, 38);
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally) { GunOffset.X = 20; }
                                FireSpreadGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            } else if (FiringUp == true && FiringDown == false)
							{
                                Callanix.SpriteSheet = CallanixJumpFireUpUziTexture;
                                Callanix.TotalFrames = 3;
                                Callanix.AnimationSpeed = 100;
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                Callanix.CurrentFrame = 0;
                                GunOffset = new Vector2(46, 6);
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally) { GunOffset.X = 54; }
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally) { GunOffset.X = 54; }
                                FireSpreadGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            } else if (FiringUp == false && FiringDown == true)
							{
                                Callanix.SpriteSheet = CallanixJumpFireDownUziTexture;
                                Callanix.TotalFrames = 3;
                                Callanix.AnimationSpeed = 100;
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                Callanix.CurrentFrame = 0;
                                GunOffset = new Vector2(44, 80);
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally) { GunOffset.X = 54; }
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally) { GunOffset.X = 54; }
                                FireSpreadGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
						}

						// This helps the animation from holding on a single frame on look up Idle Animation
						if (FiringUp && Callanix.SpriteSheet == CallanixJumpUziTexture)
						{
							Callanix.SpriteSheet = CallanixJumpLookUpUziTexture;
						}
						//This helps the animation from holding on single frame
						if (FiringDown && Callanix.SpriteSheet == CallanixJumpUziTexture)
						{
							Callanix.SpriteSheet = CallanixJumpLookDownUziTexture;
						}
					}

					if (Callanix.CurrentWeapon == 3)
					{
						if (Callanix.SpriteSheet == CallanixJumpFireUziTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames - 1) && FiringUp == false && FiringDown == false) {
							// Changes the texture
							Callanix.SpriteSheet = CallanixJumpUziTexture;
						}

						if (Callanix.SpriteSheet == CallanixJumpFireUpUziTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames - 1) && FiringUp == true && FiringDown == false) {
							// Changes the texture
							Callanix.SpriteSheet = CallanixJumpLookUpUziTexture;
						}

						if (Callanix.SpriteSheet == CallanixJumpFireDownUziTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames - 1) && FiringUp == false && FiringDown == true ) {
							// Changes the texture
							Callanix.SpriteSheet = CallanixJumpLookDownUziTexture;
						}

						if (isFiring && WeaponTimer >= BulletRate)
						{
							// Checks if Left and Right Firing are being done
							if (FiringUp == false && FiringDown == false) {
                                Callanix.SpriteSheet = CallanixJumpFireUziTexture;
                                Callanix.TotalFrames = 3;
                                Callanix.AnimationSpeed = 100;
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                Callanix.CurrentFrame = 0;
                                GunOffset = new Vector2(80, 38);
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally) { GunOffset.X = 20; }
                                FireFlameGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            } else if (FiringUp == true && FiringDown == false)
							{
                                Callanix.SpriteSheet = CallanixJumpFireUpUziTexture;
                                Callanix.TotalFrames = 3;
                                Callanix.AnimationSpeed = 100;
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                Callanix.CurrentFrame = 0;
                                GunOffset = new Vector2(46, 6);
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally) { GunOffset.X = 54; }
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally) { GunOffset.X = 54; }
                                FireFlameGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            } else if (FiringUp == false && FiringDown == true)
							{
                                Callanix.SpriteSheet = CallanixJumpFireDownUziTexture;
                                Callanix.TotalFrames = 3;
                                Callanix.AnimationSpeed = 100;
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                Callanix.CurrentFrame = 0;
                                GunOffset = new Vector2(44, 80);
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally) { GunOffset.X = 54; }
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally) { GunOffset.X = 54; }
                                FireFlameGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
						}

						// This helps the animation from holding on a single frame on look up Idle Animation
						if (FiringUp && Callanix.SpriteSheet == CallanixJumpUziTexture)
						{
							Callanix.SpriteSheet = CallanixJumpLookUpUziTexture;
						}
						//This helps the animation from holding on single frame
						if (FiringDown && Callanix.SpriteSheet == CallanixJumpUziTexture)
						{
							Callanix.SpriteSheet = CallanixJumpLookDownUziTexture;
						}
					}

					if (Callanix.CurrentWeapon == 4)
					{
						if (Callanix.SpriteSheet == CallanixJumpFireUziTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames - 1) && FiringUp == false && FiringDown == false) {
							// Changes the texture
							Callanix.SpriteSheet = CallanixJumpUziTexture;
						}

						if (Callanix.SpriteSheet == CallanixJumpFireUpUziTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames - 1) && FiringUp == true && FiringDown == false) {
							// Changes the texture
							Callanix.SpriteSheet = CallanixJumpLookUpUziTexture;
						}

						if (Callanix.SpriteSheet == CallanixJumpFireDownUziTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames - 1) && FiringUp == false && FiringDown == true ) {
							// Changes the texture
							Callanix.SpriteSheet = CallanixJumpLookDownUziTexture;
						}

						if (isFiring && WeaponTimer >= BulletRate)
						{
							// Checks if Left and Right Firing are being done
							if (FiringUp == false && FiringDown == false) {
                                Callanix.SpriteSheet = CallanixJumpFireUziTexture;
                                Callanix.TotalFrames = 3;
                                Callanix.AnimationSpeed = 100;
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                Callanix.CurrentFrame = 0;
                                GunOffset = new Vector2(80, 38);
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally) { GunOffset.X = 20; }
                                FireRocketGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            } else if (FiringUp == true && FiringDown == false)
							{
                                Callanix.SpriteSheet = CallanixJumpFireUpUziTexture;
                                Callanix.TotalFrames = 3;
                                Callanix.AnimationSpeed = 100;
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                Callanix.CurrentFrame = 0;
                                GunOffset = new Vector2(46, 6);
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally) { GunOffset.X = 54; }
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally) { GunOffset.X = 54; }
                                FireRocketGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            } else if (FiringUp == false && FiringDown == true)
							{
                                Callanix.SpriteSheet = CallanixJumpFireDownUziTexture;
                                Callanix.TotalFrames = 3;
                                Callanix.AnimationSpeed = 100;
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                Callanix.CurrentFrame = 0;
                                GunOffset = new Vector2(44, 80);
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally) { GunOffset.X = 54; }
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally) { GunOffset.X = 54; }
                                FireRocketGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
						}

						// This helps the animation from holding on a single frame on look up Idle Animation
						if (FiringUp && Callanix.SpriteSheet == CallanixJumpUziTexture)
						{
							Callanix.SpriteSheet = CallanixJumpLookUpUziTexture;
						}
						//This helps the animation from holding on single frame
						if (FiringDown && Callanix.SpriteSheet == CallanixJumpUziTexture)
						{
							Callanix.SpriteSheet = CallanixJumpLookDownUziTexture;
						}
					}
					#endregion
				} else {
					// Jump if player pulls the left trigger
					if (gamePadState.Triggers.Left >= 0.2f) {
						// Jumping starts only from this else branch, so pulling the trigger again
						// in mid-air has no effect until Jumping is cleared on landing. The
						// trigger is read as held, not as a new press, so holding it past 0.2
						// starts a new jump on the first update after landing.
						Jumping = true;
						// Negative Y is up on screen, so -10 starts the hero rising at 10 px per
						// update. Gravity then reduces this each update, up to the 8 px cap on the
						// fall.
						JumpVelocity = -10f;
						// The extra 10 px lift moves the hero above StartingY on the take-off
						// update itself. Without it, the landing check below (Position.Y >=
						// StartingY) would still be true in this same update and would clear
						// Jumping before the jump began.
						Callanix.Position.Y -= 10;
						Callanix.CurrentFrame = 0;
						// Weapon 0 takes off with the pistol jump sheet. Every weapon from 1 up
						// uses the Uzi jump sheet, matching the jump firing blocks above.
						if(Callanix.CurrentWeapon == 0) {
							Callanix.SpriteSheet = CallanixJumpTexture;
						}
						if(Callanix.CurrentWeapon >= 1) {
							Callanix.SpriteSheet = CallanixJumpUziTexture;
						}
						Callanix.TotalFrames = 3;
						// The take-off animation runs at 150, slower than the 100 used for firing
						// frames, so a shot in mid-air plays faster than the plain jump.
						Callanix.AnimationSpeed = 150;
						Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);

					}
				}
				#endregion

				#region Firing
				// Movement direction follows the sign of the left stick, with no dead zone. Any
				// reading other than exactly 0 counts as moving, so a slightly off-centre stick
				// keeps the running animation going.
				if (gamePadState.ThumbSticks.Left.X < 0)
				{
					MovingLeft = true;
					MovingRight = false;
				}

				if (gamePadState.ThumbSticks.Left.X > 0)
				{
					MovingRight = true;
					MovingLeft = false;
				}
				// Only an exact 0 clears both flags. Between them, these three checks always leave
				// at most one of MovingLeft and MovingRight set.
				if (gamePadState.ThumbSticks.Left.X == 0)
				{
					MovingLeft = false;
					MovingRight = false;
				}

				// Right Thumb Stick Pressing Down check - North naming convention
				if (gamePadState.ThumbSticks.Right.Y < -.5)
				{
					Ducking = true;
					LookingUp = false;
				}

				// Right Thumb Stick Pressing Down check - South naming convention
				if (gamePadState.ThumbSticks.Right.Y > -.5)
				{
					Ducking = false;
				}


				// Right Thumb Stick Pressing Up check
				if (gamePadState.ThumbSticks.Right.Y > .5)
				{
					Ducking = false;
					LookingUp = true;
				}

				// Stops looking up unless the Left Thumb Stick is pushed up
				if (gamePadState.ThumbSticks.Left.Y < .5)
				{
					LookingUp = false;
				}
					

				// Jump and fall
				if (Callanix.Position.Y != Callanix.StartingY && OnPlatform == false) {
					Jumping = true;
				}
					
				// Landing snaps the hero back to exactly StartingY and ends the jump. The check
				// also catches falls that overshoot by up to one update's movement (at most 8 px).
				if (Callanix.Position.Y >= Callanix.StartingY) {
					Callanix.Position.Y = Callanix.StartingY;
					Jumping = false;
				}

				// Firing Left
				if (gamePadState.ThumbSticks.Right.X <= -.5f)
				{
					FiringLeft = true;
					FiringRight = false;
				}
				// Firing Right
				if (gamePadState.ThumbSticks.Right.X >= .5f)
				{
					FiringRight = true;
					FiringLeft = false;
				}
				// With the stick between -0.5 and 0.5, neither horizontal fire flag stays set, so
				// a light touch on the stick never fires sideways.
				if (gamePadState.ThumbSticks.Right.X < .5f
					&& gamePadState.ThumbSticks.Right.X > -.5f)

				{
					FiringLeft = false;
					FiringRight = false;

				}
				//Firing Down
				if (gamePadState.ThumbSticks.Right.Y <= -.5f)
				{
					FiringDown = true;
				}
				else
				{
					FiringDown = false;
				}
				// FiringUp and FiringDown cannot both be true, because they need the stick above
				// 0.5 and below -0.5 at the same time.
				if (gamePadState.ThumbSticks.Right.Y >= .5f)
				{
					FiringUp = true;
				}
				else
				{
					FiringUp = false;
				}

				// isFiring is true exactly when at least one of the four fire directions is set.
				// The two checks between them cover every case.
				if (FiringUp == false && FiringRight == false && FiringLeft == false && FiringDown == false)
				{
					isFiring = false;
				}

				if (FiringUp == true || FiringRight == true || FiringLeft == true || FiringDown == true)
				{
					isFiring = true;
				}

				// Flip the sprite based on left/right firing
				if (gamePadState.ThumbSticks.Right.X <= -.1f)
				{
					Callanix.Flipper = SpriteEffects.FlipHorizontally;
				}
				else if (gamePadState.ThumbSticks.Right.X >= .1f)
				{
					Callanix.Flipper = SpriteEffects.None;
				}
				#endregion

				if (Callanix.CurrentWeapon == 0)
				{
					// Pistol ammo is set back to 5 on every update while weapon 0 is held, so
					// firing it never runs the count down.
					Callanix.Ammo = 5;
					#region When on the ground
					// Checks we are not trying to jump, duck, or shooting up or down
					if (Jumping == false && Ducking == false && FiringDown == false && FiringUp == false)
					{
						// Moving Left
						if (MovingLeft == true && isFiring == false)
						{
							// The run sheet only takes over once the running fire animation has
							// reached its last frame. A shot is never cut off partway by movement.
							if (Callanix.SpriteSheet != CallanixRunFireTexture || (Callanix.SpriteSheet == CallanixRunFireTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames) - 1)) {
								Callanix.SpriteSheet = CallanixRunTexture;
								Callanix.TotalFrames = 5;
								// While running without firing, facing follows the movement
								// direction. This overrides the right-stick facing set above for
								// this update.
								Callanix.Flipper = SpriteEffects.FlipHorizontally;
							}
							
						}

						// Putting this here will keep the Flipper from running away
						if (MovingRight == true && isFiring == false)
						{
							if (Callanix.SpriteSheet != CallanixRunFireTexture || (Callanix.SpriteSheet == CallanixRunFireTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames) - 1)) {
								Callanix.SpriteSheet = CallanixRunTexture;
								Callanix.TotalFrames = 5;
								Callanix.Flipper = SpriteEffects.None;
							}
							
						}

						// Helps end the firing animation if player stops trying to fire and is not moving
						if (MovingLeft == false && MovingRight == false && isFiring == false)
						{
							// This uses == and not >=, so the standing fire animation hands back
							// to idle only when it is exactly on its last frame.
							if ((Callanix.SpriteSheet == CallanixFireTexture && Callanix.CurrentFrame == Callanix.TotalFrames - 1) || (Callanix.SpriteSheet != CallanixFireTexture)) {
								Callanix.CurrentFrame = 0;
								Callanix.AnimationSpeed = 150;
								Callanix.SpriteSheet = CallanixRunTexture;
								// A single frame of the run sheet is used as the standing idle
								// pose.
								Callanix.TotalFrames = 1;
							}
						}

						// Fires the gun
						if (isFiring && WeaponTimer >= BulletRate)
						{
							// This checks if we are firing left or right while moving
							if (MovingLeft == true || MovingRight == true)
							{
								// The running fire sheet keeps the current TotalFrames, which the
								// run branch sets to 5. Only the standing fire sheet sets its own
								// count (6).
								Callanix.SpriteSheet = CallanixRunFireTexture;
								Callanix.CurrentFrame = 0;
								Callanix.AnimationSpeed = 100;
							}
                            if (MovingLeft == false && MovingRight == false)
                            {
                                Callanix.SpriteSheet = CallanixFireTexture;
                                Callanix.CurrentFrame = 0;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 6;
                                // IsRepeating is turned off so the fire animation plays once. The
                                // last-frame checks above then hand control back to the run or
                                // idle sheet.
                                Callanix.IsRepeating = false;
                            }

                            // Checks what direction we are looking so when firing left or right its out the right spot
                            GunOffset = new Vector2(80, 38);
                            // Same muzzle rule as in the air: X 80 facing right, 20 when flipped.
                            // Y 38 is level with the gun.
                            if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
							{
								GunOffset.X = 20;
							}
							FireGun(GunOffset, ProjectileVelocity);
                            FireGunSE.Play(.5f, 0f, 0f);
                            WeaponTimer = 0;
                            return;
                        }
					}
					#endregion

					#region Ducking
					// Ducking and Firing
					if (Jumping == false && Ducking == true)
					{
						// Checking to see if we are moving so that we reset the sprite sheet and total frames
						if (MovingLeft == false && MovingRight == false)
						{
							// The ducking idle sheet returns only after a duck shot has reached
							// its last frame, or if another sheet is showing. It stays on one
							// frame while standing still.
							if ((Callanix.SpriteSheet == CallanixDuckFireTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames) - 1) || (Callanix.SpriteSheet != CallanixDuckFireTexture)) {
								if (isFiring == false) {
									Callanix.SpriteSheet = CallanixRunDuckTexture;
									Callanix.TotalFrames = 1;
								}
							}

							// Allow for the new animation to take place
							if (isFiring && WeaponTimer >= BulletRate)
							{
								Callanix.SpriteSheet = CallanixDuckFireTexture;
								Callanix.CurrentFrame = 0;
								Callanix.AnimationSpeed = 100;
								Callanix.TotalFrames = 3;
								Callanix.IsRepeating = false;
								// Duck shots leave lower on the sprite (Y 62), with X 76, or 24
								// when flipped.
								GunOffset = new Vector2(76, 62);
								if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
								{
									GunOffset.X = 24;
								}
								FireGun(GunOffset, ProjectileVelocity);
                                FireGunSE.Play(.5f, 0f, 0f);
                                WeaponTimer = 0;
                                return;
							}
						}

						// Moving and Ducking
						if (MovingLeft == true || MovingRight == true)
						{
							if ((Callanix.SpriteSheet == CallanixDuckRunFireTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames) - 1) || (Callanix.SpriteSheet != CallanixDuckRunFireTexture)) {
								if (isFiring == false) {
									Callanix.SpriteSheet = CallanixRunDuckTexture;
									// Moving while ducking plays a 6-frame duck-run cycle at 150,
									// slower than the 100 used for fire frames.
									Callanix.TotalFrames = 6;
									Callanix.AnimationSpeed = 150;
								}
							}
							// Allow for the new animation to take place
							if (isFiring && WeaponTimer >= BulletRate)
							{
								Callanix.SpriteSheet = CallanixDuckRunFireTexture;
								Callanix.CurrentFrame = 0;
								Callanix.AnimationSpeed = 100;
								Callanix.TotalFrames = 3;
								Callanix.IsRepeating = false;
								GunOffset = new Vector2(76, 62);
								if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
								{
									GunOffset.X = 24;
									ProjectileVelocity.X = -ProjectileVelocity.X;
								}
								FireGun(GunOffset, ProjectileVelocity);
                                FireGunSE.Play(.5f, 0f, 0f);
                                WeaponTimer = 0;
                                return;
                            }
						}
					}
					#endregion

					#region Looking Up
					// Looking Up and Firing
					if (FiringUp == true && Jumping == false)
					{
						// Checking to see if we are moving so that we reset the sprite sheet and total frames
						if (MovingLeft == true || MovingRight == true)
						{
							// While running and aiming up, the look-up run sheet waits for the
							// up-fire animation to finish its last frame before taking over.
							if ((Callanix.SpriteSheet == CallanixRunFireUpTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames) - 1) || (Callanix.SpriteSheet != CallanixRunFireUpTexture)) {

								if (isFiring == false) {
									Callanix.SpriteSheet = CallanixRunLookUpTexture;
									Callanix.IsRepeating = true;
									Callanix.TotalFrames = 5;
									Callanix.AnimationSpeed = 100;
									// Facing follows movement here as well, so the look-up run
									// faces the way the hero is running.
									if (MovingLeft == true)
									{
										Callanix.Flipper = SpriteEffects.FlipHorizontally;
									}
									if (MovingRight == true)
									{
										Callanix.Flipper = SpriteEffects.None;
									}
								}
							}
							// Allow for the new animation to take place
							if (isFiring && WeaponTimer >= BulletRate)
							{
								Callanix.SpriteSheet = CallanixRunFireUpTexture;
								Callanix.CurrentFrame = 0;
								Callanix.AnimationSpeed = 100;
								Callanix.TotalFrames = 5;
								Callanix.IsRepeating = false;
								// The up shot leaves near the top of the sprite (42, 8). When
								// flipped, X ends at 58.
								GunOffset = new Vector2(42, 8);
								if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
								{
									GunOffset.X = 54;
								}
								if (Callanix.Flipper == SpriteEffects.FlipHorizontally) { GunOffset.X = 58; }
								FireGun(GunOffset, ProjectileVelocity);
                                FireGunSE.Play(.5f, 0f, 0f);
                                WeaponTimer = 0;
                                return;
                            }
						}

						// Checking to see if we are not moving so that we reset the sprite sheet and total frames
						if (MovingLeft == false && MovingRight == false)
						{
							if ((Callanix.SpriteSheet == CallanixFireUpTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames) - 1) || (Callanix.SpriteSheet != CallanixFireUpTexture)) {
								if (isFiring == false) {
									Callanix.SpriteSheet = CallanixRunLookUpTexture;
									Callanix.CurrentFrame = 0;
									Callanix.TotalFrames = 1;
									Callanix.AnimationSpeed = 100;
								}
							}
							// Allow for the new animation to take place
							if (isFiring && WeaponTimer >= BulletRate)
							{
								Callanix.SpriteSheet = CallanixFireUpTexture;
								Callanix.CurrentFrame = 0;
								Callanix.AnimationSpeed = 100;
								// A standing up shot plays 4 frames; the running one plays 5.
								Callanix.TotalFrames = 4;
								Callanix.IsRepeating = false;
								GunOffset = new Vector2(42, 8);
								if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
								{
									GunOffset.X = 54;
								}
								if (Callanix.Flipper == SpriteEffects.FlipHorizontally) { GunOffset.X = 58; }
								FireGun(GunOffset, ProjectileVelocity);
                                FireGunSE.Play(.5f, 0f, 0f);
                                WeaponTimer = 0;
                                return;
                            }
						}
					}
					#endregion
				}

				// Weapons 1 to 4 use the Uzi sheets throughout. Each block differs only in which
				// fire method it calls and in a few muzzle offsets.
				if (Callanix.CurrentWeapon == 1)
				{
					#region When on the ground
					// Checks we are not trying to jump, duck, or shooting up or down
					if (Jumping == false && FiringDown == false && Ducking == false && FiringUp == false)
					{
						// Moving Left
						if (MovingLeft == true && isFiring == false)
						{
							if (Callanix.SpriteSheet != CallanixRunFireUziTexture || (Callanix.SpriteSheet == CallanixRunFireUziTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames) - 1)) {
								Callanix.SpriteSheet = CallanixRunUziTexture;
								Callanix.TotalFrames = 5;
								Callanix.Flipper = SpriteEffects.FlipHorizontally;
							}
							
						}

						// Putting this here will keep the Flipper from running away
						if (MovingRight == true && isFiring == false)
						{
							if (Callanix.SpriteSheet != CallanixRunFireUziTexture || (Callanix.SpriteSheet == CallanixRunFireUziTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames) - 1)) {
								Callanix.SpriteSheet = CallanixRunUziTexture;
								Callanix.TotalFrames = 5;
								Callanix.Flipper = SpriteEffects.None;
							}
							
						}

						// Helps end the firing animation if player stops trying to fire and is not moving
						if (MovingLeft == false && MovingRight == false && isFiring == false)
						{
							if ((Callanix.SpriteSheet == CallanixFireUziTexture && Callanix.CurrentFrame == Callanix.TotalFrames - 1) || (Callanix.SpriteSheet != CallanixFireUziTexture)) {
								Callanix.CurrentFrame = 0;
								Callanix.AnimationSpeed = 150;
								Callanix.SpriteSheet = CallanixRunUziTexture;
								Callanix.TotalFrames = 1;
							}
						}

						// Fires the gun
						if (isFiring && WeaponTimer >= BulletRate)
						{
							// This checks if we are firing left or right while moving
							if (MovingLeft == true || MovingRight == true)
							{
								Callanix.SpriteSheet = CallanixRunFireUziTexture;
								Callanix.AnimationSpeed = 100;
							}
							if (MovingLeft == false && MovingRight == false)
							{
								Callanix.SpriteSheet = CallanixFireUziTexture;
								Callanix.AnimationSpeed = 100;
								Callanix.TotalFrames = 6;
								Callanix.IsRepeating = false;
							}

							// Checks what direction we are looking so when firing left or right its out the right spot
							GunOffset = new Vector2(80, 33);
							// Velocity is rebuilt from scratch for each shot, 10 px per update
							// sideways. Its sign is negated when the sprite is flipped, so the
							// shot always travels the way the hero faces.
							ProjectileVelocity = new Vector2(10, 0);
							if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
							{
								GunOffset.X = 0;
								ProjectileVelocity.X = -ProjectileVelocity.X;
							}
							FireMachineGun(GunOffset, ProjectileVelocity);
							// We need to reset the WeaponTimer
							WeaponTimer = 0;
							return;
						}
					}
					#endregion

					#region Ducking
					// Ducking and Firing
					if (Jumping == false && Ducking == true)
					{
						// Checking to see if we are moving so that we reset the sprite sheet and total frames
						if (MovingLeft == false && MovingRight == false)
						{
							if ((Callanix.SpriteSheet == CallanixDuckFireUziTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames) - 1) || (Callanix.SpriteSheet != CallanixDuckFireUziTexture)) {
								if (isFiring == false) {
									Callanix.SpriteSheet = CallanixRunDuckUziTexture;
									Callanix.TotalFrames = 1;
								}
							}

							// Allow for the new animation to take place
							if (isFiring && WeaponTimer >= BulletRate)
							{
								Callanix.SpriteSheet = CallanixDuckFireUziTexture;
								Callanix.AnimationSpeed = 100;
								Callanix.TotalFrames = 3;
								Callanix.IsRepeating = false;
								// Ducking machine gun shots leave at Y 56 and get the same 10 px
								// sideways speed, reversed when facing left.
								GunOffset = new Vector2(76, 56);
								ProjectileVelocity = new Vector2(10, 0);
								if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
								{
									GunOffset.X = 0;
									ProjectileVelocity.X = -ProjectileVelocity.X;
								}
								FireMachineGun(GunOffset, ProjectileVelocity);
                                // We need to reset the WeaponTimer
                                WeaponTimer = 0;
                                return;
							}
						}

						// Moving and Ducking
						if (MovingLeft == true || MovingRight == true)
						{
							if ((Callanix.SpriteSheet == CallanixDuckRunFireUziTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames) - 1) || (Callanix.SpriteSheet != CallanixDuckRunFireUziTexture)) {
								Callanix.SpriteSheet = CallanixRunDuckUziTexture;
								Callanix.TotalFrames = 6;
								Callanix.AnimationSpeed = 150;
							}
							// Allow for the new animation to take place
							if (isFiring && WeaponTimer >= BulletRate)
							{
								Callanix.SpriteSheet = CallanixDuckRunFireUziTexture;
								Callanix.AnimationSpeed = 100;
								Callanix.TotalFrames = 3;
								Callanix.IsRepeating = false;
								GunOffset = new Vector2(76, 56);
								ProjectileVelocity = new Vector2(10, 0);
								if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
								{
									GunOffset.X = 0;
									ProjectileVelocity.X = -ProjectileVelocity.X;
								}
								FireMachineGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
						}
					}
					#endregion

					#region Looking Up
					// Looking Up and Firing
					if (FiringUp == true && Jumping == false)
					{
						// Checking to see if we are moving so that we reset the sprite sheet and total frames
						if (MovingLeft == true || MovingRight == true)
						{
							if ((Callanix.SpriteSheet == CallanixRunFireUpUziTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames) - 1) || (Callanix.SpriteSheet != CallanixRunFireUpUziTexture)) {

								if (isFiring == false) {
									Callanix.SpriteSheet = CallanixRunLookUpUziTexture;
									Callanix.IsRepeating = true;
									Callanix.TotalFrames = 5;
									Callanix.AnimationSpeed = 100;
									if (MovingLeft == true)
									{
										Callanix.Flipper = SpriteEffects.FlipHorizontally;
									}
									if (MovingRight == true)
									{
										Callanix.Flipper = SpriteEffects.None;
									}
								}
							}
							// Allow for the new animation to take place
							if (isFiring && WeaponTimer >= BulletRate)
							{
								Callanix.SpriteSheet = CallanixRunFireUpUziTexture;
								Callanix.AnimationSpeed = 100;
								Callanix.TotalFrames = 5;
								Callanix.IsRepeating = false;
								GunOffset = new Vector2(42, 8);
								// Up shots are created at 10 px per update upward. Negative Y is
								// up on screen.
								ProjectileVelocity = new Vector2(0, -10);
								// While running and firing up, pushing the left stick past 0.5
								// either way adds a 10 px sideways part, so the shot flies
								// diagonally at (±10, -10).
								if (gamePadState.ThumbSticks.Left.X < -.5) 
								{
									ProjectileVelocity.X = -10;
								}
								if (gamePadState.ThumbSticks.Left.X > .5)
								{
									ProjectileVelocity.X = 10;
								}
								if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
								{
									GunOffset.X = 58;
								}
								FireMachineGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
						}

						// Checking to see if we are not moving so that we reset the sprite sheet and total frames
						if (MovingLeft == false && MovingRight == false)
						{
							if ((Callanix.SpriteSheet == CallanixFireUpUziTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames) - 1) || (Callanix.SpriteSheet != CallanixFireUpUziTexture)) {
								if (isFiring == false) {
									Callanix.SpriteSheet = CallanixRunLookUpUziTexture;
									Callanix.CurrentFrame = 0;
									Callanix.TotalFrames = 1;
									Callanix.AnimationSpeed = 100;
								}
							}
							// Allow for the new animation to take place
							if (isFiring && WeaponTimer >= BulletRate)
							{
								Callanix.SpriteSheet = CallanixFireUpUziTexture;
								Callanix.AnimationSpeed = 100;
								Callanix.TotalFrames = 4;
								Callanix.IsRepeating = false;
								GunOffset = new Vector2(42, 8);
								// A standing up shot has no sideways part and always goes straight
								// up.
								ProjectileVelocity = new Vector2(0, -10);
								if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
								{
									GunOffset.X = 58;
								}
								FireMachineGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
						}
					}
					#endregion
				}

				if (Callanix.CurrentWeapon == 2)
				{
					#region When on the ground
					// Checks we are not trying to jump, duck, or shooting up or down
					if (Jumping == false && FiringUp == false && Ducking == false && FiringDown == false)
					{
						// Moving Left
						if (MovingLeft == true && isFiring == false)
						{
							if (Callanix.SpriteSheet != CallanixRunFireUziTexture || (Callanix.SpriteSheet == CallanixRunFireUziTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames) - 1)) {
								Callanix.SpriteSheet = CallanixRunUziTexture;
								Callanix.TotalFrames = 5;
								Callanix.Flipper = SpriteEffects.FlipHorizontally;
							}
							
						}

						// Putting this here will keep the Flipper from running away
						if (MovingRight == true && isFiring == false)
						{
							if (Callanix.SpriteSheet != CallanixRunFireUziTexture || (Callanix.SpriteSheet == CallanixRunFireUziTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames) - 1)) {
								Callanix.SpriteSheet = CallanixRunUziTexture;
								Callanix.TotalFrames = 5;
								Callanix.Flipper = SpriteEffects.None;
							}
							
						}

						// Helps end the firing animation if player stops trying to fire and is not moving
						if (MovingLeft == false && MovingRight == false && isFiring == false)
						{
							if ((Callanix.SpriteSheet == CallanixFireUziTexture && Callanix.CurrentFrame == Callanix.TotalFrames - 1) || (Callanix.SpriteSheet != CallanixFireUziTexture)) {
								Callanix.CurrentFrame = 0;
								Callanix.AnimationSpeed = 150;
								Callanix.SpriteSheet = CallanixRunUziTexture;
								Callanix.TotalFrames = 1;
							}
						}

						// Fires the gun
						if (isFiring && WeaponTimer >= BulletRate)
						{
							// This checks if we are firing left or right while moving
							if (MovingLeft == true || MovingRight == true)
							{
								Callanix.SpriteSheet = CallanixRunFireUziTexture;
								Callanix.AnimationSpeed = 100;
							}
							if (MovingLeft == false && MovingRight == false)
							{
								Callanix.SpriteSheet = CallanixFireUziTexture;
								Callanix.AnimationSpeed = 100;
								Callanix.TotalFrames = 6;
								Callanix.IsRepeating = false;
							}

							// Checks what direction we are looking so when firing left or right its out the right spot
							GunOffset = new Vector2(80, 38);
							// Spread gun sideways shots use muzzle Y 38, the pistol's height,
							// instead of the Uzi's 33.
							ProjectileVelocity = new Vector2(10, 0);
							if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
							{
								GunOffset.X = 0;
								ProjectileVelocity.X = -ProjectileVelocity.X;
							}
							FireSpreadGun(GunOffset, ProjectileVelocity);
                            WeaponTimer = 0;
                            return;
                        }
					}
					#endregion

					#region Ducking
					// Ducking and Firing
					if (Jumping == false && Ducking == true)
					{
						// Checking to see if we are moving so that we reset the sprite sheet and total frames
						if (MovingLeft == false && MovingRight == false)
						{
							if ((Callanix.SpriteSheet == CallanixDuckFireUziTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames) - 1) || (Callanix.SpriteSheet != CallanixDuckFireUziTexture)) {
								if (isFiring == false) {
									Callanix.SpriteSheet = CallanixRunDuckUziTexture;
									Callanix.TotalFrames = 1;
								}
							}

							// Allow for the new animation to take place
							if (isFiring && WeaponTimer >= BulletRate)
							{
								Callanix.SpriteSheet = CallanixDuckFireUziTexture;
								Callanix.AnimationSpeed = 100;
								Callanix.TotalFrames = 3;
								Callanix.IsRepeating = false;
								// Ducking spread gun shots leave at Y 62, the pistol's duck
								// height.
								GunOffset = new Vector2(76, 62);
								ProjectileVelocity = new Vector2(10, 0);
								if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
								{
									GunOffset.X = 0;
									ProjectileVelocity.X = -ProjectileVelocity.X;
								}
								FireSpreadGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
						}

						// Moving and Ducking
						if (MovingLeft == true || MovingRight == true)
						{
							if ((Callanix.SpriteSheet == CallanixDuckRunFireUziTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames) - 1) || (Callanix.SpriteSheet != CallanixDuckRunFireUziTexture)) {
								if (isFiring == false) {
									Callanix.SpriteSheet = CallanixRunDuckUziTexture;
									Callanix.TotalFrames = 6;
									Callanix.AnimationSpeed = 150;
								}
							}
							// Allow for the new animation to take place
							if (isFiring && WeaponTimer >= BulletRate)
							{
								Callanix.SpriteSheet = CallanixDuckRunFireUziTexture;
								Callanix.AnimationSpeed = 100;
								Callanix.TotalFrames = 3;
								Callanix.IsRepeating = false;
								GunOffset = new Vector2(76, 62);
								ProjectileVelocity = new Vector2(10, 0);
								if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
								{
									GunOffset.X = 0;
									ProjectileVelocity.X = -ProjectileVelocity.X;
								}
								FireSpreadGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
						}
					}
					#endregion

					#region Looking Up
					// Looking Up and Firing
					if (FiringUp == true && Jumping == false)
					{
						// Checking to see if we are moving so that we reset the sprite sheet and total frames
						if (MovingLeft == true || MovingRight == true)
						{
							if ((Callanix.SpriteSheet == CallanixRunFireUpUziTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames) - 1) || (Callanix.SpriteSheet != CallanixRunFireUpUziTexture)) {

								if (isFiring == false) {
									Callanix.SpriteSheet = CallanixRunLookUpUziTexture;
									Callanix.IsRepeating = true;
									Callanix.TotalFrames = 5;
									Callanix.AnimationSpeed = 100;
									if (MovingLeft == true)
									{
										Callanix.Flipper = SpriteEffects.FlipHorizontally;
									}
									if (MovingRight == true)
									{
										Callanix.Flipper = SpriteEffects.None;
									}
								}
							}
							// Allow for the new animation to take place
							if (isFiring && WeaponTimer >= BulletRate)
							{
								Callanix.SpriteSheet = CallanixRunFireUpUziTexture;
								Callanix.AnimationSpeed = 100;
								Callanix.TotalFrames = 5;
								Callanix.IsRepeating = false;
								GunOffset = new Vector2(42, 8);
								ProjectileVelocity = new Vector2(0, -10);
								// For the spread gun, the diagonal up shot needs only 0.4 on the
								// left stick instead of the 0.5 used for the other weapons.
								if (gamePadState.ThumbSticks.Left.X < -.4)
								{
									ProjectileVelocity.X = -10;
								}
								if (gamePadState.ThumbSticks.Left.X > .4)
								{
									ProjectileVelocity.X = 10;
								}
								if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
								{
									GunOffset.X = 58;
								}
								FireSpreadGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
						}

						// Checking to see if we are not moving so that we reset the sprite sheet and total frames
						if (MovingLeft == false && MovingRight == false)
						{
							if ((Callanix.SpriteSheet == CallanixFireUpUziTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames) - 1) || (Callanix.SpriteSheet != CallanixFireUpUziTexture)) {
								if (isFiring == false) {
									Callanix.SpriteSheet = CallanixRunLookUpUziTexture;
									Callanix.CurrentFrame = 0;
									Callanix.TotalFrames = 1;
									Callanix.AnimationSpeed = 100;
								}
							}
							// Allow for the new animation to take place
							if (isFiring && WeaponTimer >= BulletRate)
							{
								Callanix.SpriteSheet = CallanixFireUpUziTexture;
								Callanix.AnimationSpeed = 100;
								Callanix.TotalFrames = 4;
								Callanix.IsRepeating = false;
								GunOffset = new Vector2(42, 8);
								ProjectileVelocity = new Vector2(0, -10);
								if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
								{
									GunOffset.X = 58;
								}
								FireSpreadGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
						}
					}
					#endregion
				}

				// The flame gun block follows the machine gun layout, with the same offsets (33
				// standing, 56 ducking), and calls FireFlameGun.
				if (Callanix.CurrentWeapon == 3)
				{
					#region When on the ground
					// Checks we are not trying to jump, duck, or shooting up or down
					if (Jumping == false && FiringUp == false && Ducking == false && FiringDown == false)
					{
						// Moving Left
						if (MovingLeft == true && isFiring == false)
						{
							if (Callanix.SpriteSheet != CallanixRunFireUziTexture || (Callanix.SpriteSheet == CallanixRunFireUziTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames) - 1)) {
								Callanix.SpriteSheet = CallanixRunUziTexture;
								Callanix.TotalFrames = 5;
								Callanix.Flipper = SpriteEffects.FlipHorizontally;
							}
							
						}

						// Putting this here will keep the Flipper from running away
						if (MovingRight == true && isFiring == false)
						{
							if (Callanix.SpriteSheet != CallanixRunFireUziTexture || (Callanix.SpriteSheet == CallanixRunFireUziTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames) - 1)) {
								Callanix.SpriteSheet = CallanixRunUziTexture;
								Callanix.TotalFrames = 5;
								Callanix.Flipper = SpriteEffects.None;
							}
							
						}

						// Helps end the firing animation if player stops trying to fire and is not moving
						if (MovingLeft == false && MovingRight == false && isFiring == false)
						{
							if ((Callanix.SpriteSheet == CallanixFireUziTexture && Callanix.CurrentFrame == Callanix.TotalFrames - 1) || (Callanix.SpriteSheet != CallanixFireUziTexture)) {
								Callanix.CurrentFrame = 0;
								Callanix.AnimationSpeed = 150;
								Callanix.SpriteSheet = CallanixRunUziTexture;
								Callanix.TotalFrames = 1;
							}
						}

						// Fires the gun
						if (isFiring && WeaponTimer >= BulletRate)
						{
							// This checks if we are firing left or right while moving
							if (MovingLeft == true || MovingRight == true)
							{
								Callanix.SpriteSheet = CallanixRunFireUziTexture;
								Callanix.AnimationSpeed = 100;
							}
							if (MovingLeft == false && MovingRight == false)
							{
								Callanix.SpriteSheet = CallanixFireUziTexture;
								Callanix.AnimationSpeed = 100;
								Callanix.TotalFrames = 6;
								Callanix.IsRepeating = false;
							}

							// Checks what direction we are looking so when firing left or right its out the right spot
							GunOffset = new Vector2(80, 33);
							// Flame shots start at 10 px per update sideways, reversed when facing
							// left.
							ProjectileVelocity = new Vector2(10, 0);
							if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
							{
								GunOffset.X = 0;
								ProjectileVelocity.X = -ProjectileVelocity.X;
							}
							FireFlameGun(GunOffset, ProjectileVelocity);
                            WeaponTimer = 0;
                            return;
                        }
					}
					#endregion

					#region Ducking
					// Ducking and Firing
					if (Jumping == false && Ducking == true)
					{
						// Checking to see if we are moving so that we reset the sprite sheet and total frames
						if (MovingLeft == false && MovingRight == false)
						{
							if ((Callanix.SpriteSheet == CallanixDuckFireUziTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames) - 1) || (Callanix.SpriteSheet != CallanixDuckFireUziTexture)) {
								if (isFiring == false) {
									Callanix.SpriteSheet = CallanixRunDuckUziTexture;
									Callanix.TotalFrames = 1;
								}
							}

							// Allow for the new animation to take place
							if (isFiring && WeaponTimer >= BulletRate)
							{
								Callanix.SpriteSheet = CallanixDuckFireUziTexture;
								Callanix.AnimationSpeed = 100;
								Callanix.TotalFrames = 3;
								Callanix.IsRepeating = false;
								GunOffset = new Vector2(76, 56);
								ProjectileVelocity = new Vector2(10, 0);
								if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
								{
									GunOffset.X = 0;
									ProjectileVelocity.X = -ProjectileVelocity.X;
								}
								FireFlameGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
						}

						// Moving and Ducking
						if (MovingLeft == true || MovingRight == true)
						{
							if ((Callanix.SpriteSheet == CallanixDuckRunFireUziTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames) - 1) || (Callanix.SpriteSheet != CallanixDuckRunFireUziTexture)) {
								if (isFiring == false) {
									Callanix.SpriteSheet = CallanixRunDuckUziTexture;
									Callanix.TotalFrames = 6;
									Callanix.AnimationSpeed = 150;
								}
							}
							// Allow for the new animation to take place
							if (isFiring && WeaponTimer >= BulletRate)
							{
								Callanix.SpriteSheet = CallanixDuckRunFireUziTexture;
								Callanix.AnimationSpeed = 100;
								Callanix.TotalFrames = 3;
								Callanix.IsRepeating = false;
								GunOffset = new Vector2(76, 56);
								ProjectileVelocity = new Vector2(10, 0);
								if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
								{
									GunOffset.X = 0;
									ProjectileVelocity.X = -ProjectileVelocity.X;
								}
								FireFlameGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
						}
					}
					#endregion

					#region Looking Up
					// Looking Up and Firing
					if (FiringUp == true && Jumping == false)
					{
						// Checking to see if we are moving so that we reset the sprite sheet and total frames
						if (MovingLeft == true || MovingRight == true)
						{
							if ((Callanix.SpriteSheet == CallanixRunFireUpUziTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames) - 1) || (Callanix.SpriteSheet != CallanixRunFireUpUziTexture)) {

								if (isFiring == false) {
									Callanix.SpriteSheet = CallanixRunLookUpUziTexture;
									Callanix.IsRepeating = true;
									Callanix.TotalFrames = 5;
									Callanix.AnimationSpeed = 100;
									if (MovingLeft == true)
									{
										Callanix.Flipper = SpriteEffects.FlipHorizontally;
									}
									if (MovingRight == true)
									{
										Callanix.Flipper = SpriteEffects.None;
									}
								}
							}
							// Allow for the new animation to take place
							if (isFiring && WeaponTimer >= BulletRate)
							{
								Callanix.SpriteSheet = CallanixRunFireUpUziTexture;
								Callanix.AnimationSpeed = 100;
								Callanix.TotalFrames = 5;
								Callanix.IsRepeating = false;
								GunOffset = new Vector2(42, 8);
								ProjectileVelocity = new Vector2(0, -10);
								// Running flame shots aimed up go diagonal when the left stick is
								// past 0.5.
								if (gamePadState.ThumbSticks.Left.X < -.5)
								{
									ProjectileVelocity.X = -10;
								}
								if (gamePadState.ThumbSticks.Left.X > .5)
								{
									ProjectileVelocity.X = 10;
								}
								if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
								{
									GunOffset.X = 58;
								}
								FireFlameGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
						}

						// Checking to see if we are not moving so that we reset the sprite sheet and total frames
						if (MovingLeft == false && MovingRight == false)
						{
							if ((Callanix.SpriteSheet == CallanixFireUpUziTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames) - 1) || (Callanix.SpriteSheet != CallanixFireUpUziTexture)) {
								if (isFiring == false) {
									Callanix.SpriteSheet = CallanixRunLookUpUziTexture;
									Callanix.CurrentFrame = 0;
									Callanix.TotalFrames = 1;
									Callanix.AnimationSpeed = 100;
								}
							}
							// Allow for the new animation to take place
							if (isFiring && WeaponTimer >= BulletRate)
							{
								Callanix.SpriteSheet = CallanixFireUpUziTexture;
								Callanix.AnimationSpeed = 100;
								Callanix.TotalFrames = 4;
								Callanix.IsRepeating = false;
								GunOffset = new Vector2(42, 8);
								ProjectileVelocity = new Vector2(0, -10);
								if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
								{
									GunOffset.X = 58;
								}
								FireFlameGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
						}
					}
					#endregion
				}

				// The rocket block uses the same sheets and offsets as the machine gun and calls
				// FireRocketGun.
				if (Callanix.CurrentWeapon == 4)
				{
					#region When on the ground
					// Checks we are not trying to jump, duck, or shooting up or down
					if (Jumping == false && FiringDown == false && Ducking == false && FiringUp == false)
					{
						// Moving Left
						if (MovingLeft == true && isFiring == false)
						{
							if (Callanix.SpriteSheet != CallanixRunFireUziTexture || (Callanix.SpriteSheet == CallanixRunFireUziTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames) - 1)) {
								Callanix.SpriteSheet = CallanixRunUziTexture;
								Callanix.TotalFrames = 5;
								Callanix.Flipper = SpriteEffects.FlipHorizontally;
							}
							
						}

						// Putting this here will keep the Flipper from running away
						if (MovingRight == true && isFiring == false)
						{
							if (Callanix.SpriteSheet != CallanixRunFireUziTexture || (Callanix.SpriteSheet == CallanixRunFireUziTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames) - 1)) {
								Callanix.SpriteSheet = CallanixRunUziTexture;
								Callanix.TotalFrames = 5;
								Callanix.Flipper = SpriteEffects.None;
							}
							
						}

						// Helps end the firing animation if player stops trying to fire and is not moving
						if (MovingLeft == false && MovingRight == false && isFiring == false)
						{
							if ((Callanix.SpriteSheet == CallanixFireUziTexture && Callanix.CurrentFrame == Callanix.TotalFrames - 1) || (Callanix.SpriteSheet != CallanixFireUziTexture)) {
								Callanix.CurrentFrame = 0;
								Callanix.AnimationSpeed = 150;
								Callanix.SpriteSheet = CallanixRunUziTexture;
								Callanix.TotalFrames = 1;
							}
						}

						// Fires the gun
						if (isFiring && WeaponTimer >= BulletRate)
						{
							// This checks if we are firing left or right while moving
							if (MovingLeft == true || MovingRight == true)
							{
								Callanix.SpriteSheet = CallanixRunFireUziTexture;
								Callanix.AnimationSpeed = 100;
							}
							if (MovingLeft == false && MovingRight == false)
							{
								Callanix.SpriteSheet = CallanixFireUziTexture;
								Callanix.AnimationSpeed = 100;
								Callanix.TotalFrames = 6;
								Callanix.IsRepeating = false;
							}

							// Checks what direction we are looking so when firing left or right its out the right spot
							GunOffset = new Vector2(80, 33);
							// Rockets start at 10 px per update sideways, reversed when facing
							// left.
							ProjectileVelocity = new Vector2(10, 0);
							if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
							{
								GunOffset.X = 0;
								ProjectileVelocity.X = -ProjectileVelocity.X;
							}
							FireRocketGun(GunOffset, ProjectileVelocity);
                            WeaponTimer = 0;
                            return;
                        }
					}
					#endregion

					#region Ducking
					// Ducking and Firing
					if (Jumping == false && Ducking == true)
					{
						// Checking to see if we are moving so that we reset the sprite sheet and total frames
						if (MovingLeft == false && MovingRight == false)
						{
							if ((Callanix.SpriteSheet == CallanixDuckFireUziTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames) - 1) || (Callanix.SpriteSheet != CallanixDuckFireUziTexture)) {
								if (isFiring == false) {
									Callanix.SpriteSheet = CallanixRunDuckUziTexture;
									Callanix.TotalFrames = 1;
								}
							}

							// Allow for the new animation to take place
							if (isFiring && WeaponTimer >= BulletRate)
							{
								Callanix.SpriteSheet = CallanixDuckFireUziTexture;
								Callanix.AnimationSpeed = 100;
								Callanix.TotalFrames = 3;
								Callanix.IsRepeating = false;
								GunOffset = new Vector2(76, 56);
								ProjectileVelocity = new Vector2(10, 0);
								if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
								{
									GunOffset.X = 0;
									ProjectileVelocity.X = -ProjectileVelocity.X;
								}
								FireRocketGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
						}

						// Moving and Ducking
						if (MovingLeft == true || MovingRight == true)
						{
							if ((Callanix.SpriteSheet == CallanixDuckRunFireUziTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames) - 1) || (Callanix.SpriteSheet != CallanixDuckRunFireUziTexture)) {
								if (isFiring == false) {
									Callanix.SpriteSheet = CallanixRunDuckUziTexture;
									Callanix.TotalFrames = 6;
									Callanix.AnimationSpeed = 150;
								}
							}
							// Allow for the new animation to take place
							if (isFiring && WeaponTimer >= BulletRate)
							{
								Callanix.SpriteSheet = CallanixDuckRunFireUziTexture;
								Callanix.AnimationSpeed = 100;
								Callanix.TotalFrames = 3;
								Callanix.IsRepeating = false;
								GunOffset = new Vector2(76, 56);
								ProjectileVelocity = new Vector2(10, 0);
								if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
								{
									GunOffset.X = 0;
									ProjectileVelocity.X = -ProjectileVelocity.X;
								}
								FireRocketGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
						}
					}
					#endregion

					#region Looking Up
					// Looking Up and Firing
					if (FiringUp == true && Jumping == false)
					{
						// Checking to see if we are moving so that we reset the sprite sheet and total frames
						if (MovingLeft == true || MovingRight == true)
						{
							if ((Callanix.SpriteSheet == CallanixRunFireUpUziTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames) - 1) || (Callanix.SpriteSheet != CallanixRunFireUpUziTexture)) {

								if (isFiring == false) {
									Callanix.SpriteSheet = CallanixRunLookUpUziTexture;
									Callanix.IsRepeating = true;
									Callanix.TotalFrames = 5;
									Callanix.AnimationSpeed = 100;
									if (MovingLeft == true)
									{
										Callanix.Flipper = SpriteEffects.FlipHorizontally;
									}
									if (MovingRight == true)
									{
										Callanix.Flipper = SpriteEffects.None;
									}
								}
							}
							// Allow for the new animation to take place
							if (isFiring && WeaponTimer >= BulletRate)
							{
								Callanix.SpriteSheet = CallanixRunFireUpUziTexture;
								Callanix.AnimationSpeed = 100;
								Callanix.TotalFrames = 5;
								Callanix.IsRepeating = false;
								GunOffset = new Vector2(42, 8);
								ProjectileVelocity = new Vector2(0, -10);
								// A running rocket shot aimed up goes diagonal with the left stick
								// past 0.5.
								if (gamePadState.ThumbSticks.Left.X < -.5)
								{
									ProjectileVelocity.X = -10;
								}
								if (gamePadState.ThumbSticks.Left.X > .5)
								{
									ProjectileVelocity.X = 10;
								}
								if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
								{
									GunOffset.X = 58;
								}
								FireRocketGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
						}

						// Checking to see if we are not moving so that we reset the sprite sheet and total frames
						if (MovingLeft == false && MovingRight == false)
						{
							if ((Callanix.SpriteSheet == CallanixFireUpUziTexture && Callanix.CurrentFrame >= (Callanix.TotalFrames) - 1) || (Callanix.SpriteSheet != CallanixFireUpUziTexture)) {
								if (isFiring == false) {
									Callanix.SpriteSheet = CallanixRunLookUpUziTexture;
									Callanix.CurrentFrame = 0;
									Callanix.TotalFrames = 1;
									Callanix.AnimationSpeed = 100;
								}
							}
							// Allow for the new animation to take place
							if (isFiring && WeaponTimer >= BulletRate)
							{
								Callanix.SpriteSheet = CallanixFireUpUziTexture;
								Callanix.AnimationSpeed = 100;
								Callanix.TotalFrames = 4;
								Callanix.IsRepeating = false;
								GunOffset = new Vector2(42, 8);
								// A standing rocket shot aimed up has no sideways part and goes
								// straight up.
								ProjectileVelocity = new Vector2(0, -10);
								if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
								{
									GunOffset.X = 58;
								}
								FireRocketGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                            }
						}
					}
					#endregion
				}
			}
		}
	}
}
