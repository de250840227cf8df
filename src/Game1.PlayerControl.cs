/*
 * Turns one call's gamepad input into the player's movement, jumping, weapon swaps, grenade throws
 * and gunfire, and picks the sprite sheet, frame count and animation speed that match the pose.
 * PlayerControl compares gamePadState with previousGamePadState to find fresh presses, moves
 * Callanix directly, and passes each shot to a Fire method as a muzzle offset plus a projectile
 * velocity. Its state lives in Game1 fields that persist between calls (Jumping, JumpVelocity,
 * Ducking, LookingUp, MovingLeft, MovingRight, WeaponTimer), so each call builds on what the
 * previous one left. The order is fixed: jump physics and mid-air shots first, then the stick is
 * read into the direction and pose flags, then the ledge and landing checks, then one ground block
 * for each CurrentWeapon value from 0 to 4. Firing resets WeaponTimer and usually returns at once,
 * so one call fires at most one shot.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Callanix
{
    public partial class Game1 : Game
    {
        /// <summary>
        /// Runs once per call with the frame's GameTime, which is only handed on to
        /// UpdateAnimation. Nothing here scales by elapsed time: movement, the jump and the fall
        /// change by fixed amounts per call. Shot spacing comes from WeaponTimer, which this method
        /// only compares with BulletRate and resets to 0. Callanix is read and written throughout,
        /// so its sprite fields hold whatever the last branch to run set.
        /// </summary>
        public void PlayerControl(GameTime gameTime) {
            // With ControlLocked set, the whole body is skipped. That includes gravity and the
            // landing snap, so a jump in progress hangs at its current height and velocity until
            // control comes back, and no animation fields change.
            if (!ControlLocked)
            {
                // Move left/right
                Callanix.Position.X += gamePadState.ThumbSticks.Left.X * 2.5f;

                // Fire grenade
                if (gamePadState.Buttons.Y == ButtonState.Pressed && previousGamePadState.Buttons.Y == ButtonState.Released && Callanix.GrenadeAmmo > 0)
                {
                    Callanix.GrenadeAmmo--;
                    // The facing value Flipper and a point 40 units below Position (screen Y grows
                    // downward) are handed to GenerateBoomStick. This happens after GrenadeAmmo is
                    // decremented.
                    GenerateBoomStick(Callanix.Flipper, new Vector2(Callanix.Position.X, Callanix.Position.Y + 40));
                    ShowLeftArm();
                }

                // Switch weapons
                if (gamePadState.Buttons.B == ButtonState.Pressed && previousGamePadState.Buttons.B == ButtonState.Released)
                {
                    // B is edge-triggered like Y, so one press makes one swap, and holding B
                    // doesn't toggle every call. The equip sound plays on each swap.
                    GunEquipSE.Play();
                    // TempWeapon and TempAmmo are only scratch space for the swap. Example:
                    // CurrentWeapon 1 with Ammo 40 and SecondWeapon 0 with SecondAmmo 5 becomes
                    // CurrentWeapon 0 with 5 and SecondWeapon 1 with 40, and a second press
                    // restores the first state. Because this runs before the weapon blocks, the
                    // rest of the call already uses the new weapon.
                    Callanix.TempWeapon = Callanix.CurrentWeapon;
                    Callanix.TempAmmo = Callanix.Ammo;
                    Callanix.CurrentWeapon = Callanix.SecondWeapon;
                    Callanix.Ammo = Callanix.SecondAmmo;
                    Callanix.SecondWeapon = Callanix.TempWeapon;
                    Callanix.SecondAmmo = Callanix.TempAmmo;
                }

                #region Jump
                // Jumping
                if (Jumping == true)
                {
                    // Position moves by the current velocity before Gravity is added, so the first
                    // airborne call moves a full -10 (upward, since screen Y grows downward). Each
                    // later call adds Gravity, which slows the rise, stops it and turns it into a
                    // fall.
                    Callanix.Position.Y += JumpVelocity;
                    JumpVelocity += Callanix.Gravity;

                    // The fall speed is capped at 8 units per call, so a long drop never speeds up
                    // past that. The rise has no cap here; its size is set by the -10 launch
                    // value. The capped value stays in JumpVelocity after landing.
                    if (JumpVelocity > 8.0f) {
                        JumpVelocity = 8.0f;
                    }

                    // Weapon 0 in the air works in three steps: return a finished fire clip to the
                    // matching jump pose, handle a new shot, then fit the plain jump pose to the
                    // look direction. Ducking and LookingUp here still hold the values from the
                    // previous call, because the stick is read further down.
                    if (Callanix.CurrentWeapon == 0)
                    {
                        // CurrentFrame >= TotalFrames - 1 means the 3-frame fire clip has reached
                        // its last index, 2. Only then does the pose go back, so each shot's clip
                        // plays out. The pose must also still match the look direction the shot
                        // used. If the stick has moved on, the fire sheet stays until a matching
                        // state comes back or a new shot replaces it.
                        if (Callanix.SpriteSheet == CallanixJumpFireTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1 && LookingUp == false && Ducking == false)
                        {
                            Callanix.SpriteSheet = CallanixJumpTexture;
                        }
                        // Same rule for the upward fire clip: it drops back to the look-up jump
                        // sheet only at its last frame and only while LookingUp is set without
                        // Ducking.
                        if (Callanix.SpriteSheet == CallanixJumpFireUpTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1 && LookingUp == true && Ducking == false)
                        {
                            Callanix.SpriteSheet = CallanixJumpLookUpTexture;
                        }
                        // Same rule for the downward fire clip: it goes back to the look-down jump
                        // sheet at its last frame while Ducking is set.
                        if (Callanix.SpriteSheet == CallanixJumpFireDownTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1 && LookingUp == false && Ducking == true)
                        {
                            Callanix.SpriteSheet = CallanixJumpLookDownTexture;
                        }

                        // Weapon 0 needs a fresh press of X for each shot. Holding X fires once,
                        // then waits for a release and a new press. Weapons 1 to 4 below fire for
                        // as long as X is held.
                        if (gamePadState.Buttons.X == ButtonState.Pressed && previousGamePadState.Buttons.X == ButtonState.Released)    // Fires while in mid-air
                        {
                            // WeaponTimer is reset to 0 by every shot in this method, and a shot
                            // needs it back at BulletRate or above. A press that arrives early is
                            // not stored, so for weapon 0 it is lost and the player must press
                            // again.
                            if (WeaponTimer >= BulletRate)
                            {
                                // The stick section never leaves Ducking and LookingUp both true.
                                // So the three branches below cover every state: neither set, up
                                // only, or down only.
                                if (LookingUp == false && Ducking == false)     // Firing in mid-air while standing
                                {
                                    Callanix.SpriteSheet = CallanixJumpFireTexture;
                                    Callanix.TotalFrames = 3;
                                    Callanix.AnimationSpeed = 100;
                                    // UpdateAnimation gets the new sheet with 3 frames at speed
                                    // 100. CurrentFrame is then forced to 0 after that call, so
                                    // the fire clip always starts at its first frame, whatever
                                    // frame the update left.
                                    Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                    Callanix.CurrentFrame = 0;

                                    // The offsets and velocities are for a sprite facing right:
                                    // the muzzle is 80 across and 38 down from the sprite's
                                    // reference point, and the shot moves along +X at 10.
                                    GunOffset = new Vector2(80, 38);
                                    ProjectileVelocity = new Vector2(10, 0);

                                    // Facing left moves the muzzle to X 20, which mirrors 80 about
                                    // the sprite, and negates the velocity, so (10, 0) becomes
                                    // (-10, 0). The Y offset of 38 is kept.
                                    if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                    {
                                        GunOffset.X = 20;
                                        ProjectileVelocity.X = -ProjectileVelocity.X;
                                    }

                                    // FireGun spawns the shot. The sound uses XNA's
                                    // SoundEffect.Play(volume, pitch, pan) with half volume and no
                                    // pitch or pan change.
                                    FireGun(GunOffset, ProjectileVelocity);
                                    FireGunSE.Play(0.5f, 0.0f, 0.0f);
                                    WeaponTimer = 0;
                                    // Resetting WeaponTimer starts the cooldown. The return ends
                                    // the call here, so the movement flags, the stick-to-pose
                                    // reading and the ledge and landing checks below wait for the
                                    // next call. Gravity has already been applied above.
                                    return;
                                }

                                if (LookingUp == true && Ducking == false)      // Firing in mid-air while pointing up
                                {
                                    Callanix.SpriteSheet = CallanixJumpFireUpTexture;
                                    Callanix.TotalFrames = 3;
                                    Callanix.AnimationSpeed = 100;
                                    Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                    Callanix.CurrentFrame = 0;

                                    // The upward shot leaves near the top of the sprite at (46, 6)
                                    // and moves straight up at (0, -10), because negative Y is up
                                    // on screen.
                                    GunOffset = new Vector2(46, 6);
                                    ProjectileVelocity = new Vector2(0, -10);

                                    // A tilt past 0.4 either way adds a sideways part and makes
                                    // the shot diagonal. A tilt of -0.6 gives (-10, -10) and 0.7
                                    // gives (10, -10). Between -0.4 and 0.4 the shot stays
                                    // vertical.
                                    if (gamePadState.ThumbSticks.Left.X < -0.4)
                                    {
                                        ProjectileVelocity.X = -10;
                                    }
                                    if (gamePadState.ThumbSticks.Left.X > 0.4)
                                    {
                                        ProjectileVelocity.X = 10;
                                    }
                                    // For up and down shots, facing left only moves the muzzle to
                                    // X 54. The velocity is not mirrored, because its sideways
                                    // part comes from the stick and not from Flipper.
                                    if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                    {
                                        GunOffset.X = 54;
                                    }

                                    // The up shot gets the same sound, cooldown reset and early
                                    // return as the level shot.
                                    FireGun(GunOffset, ProjectileVelocity);
                                    FireGunSE.Play(0.5f, 0.0f, 0.0f);
                                    WeaponTimer = 0;
                                    return;
                                }

                                if (LookingUp == false && Ducking == true)      // Firing in mid-air while ducking down
                                {
                                    // This is the 3-frame downward fire sheet, started with the
                                    // same update-then-reset-to-frame-0 order as the other mid-air
                                    // shots.
                                    Callanix.SpriteSheet = CallanixJumpFireDownTexture;
                                    Callanix.TotalFrames = 3;
                                    Callanix.AnimationSpeed = 100;
                                    Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                    Callanix.CurrentFrame = 0;

                                    // The downward shot leaves near the bottom of the sprite at
                                    // (44, 80) and moves at (0, 10), straight down the screen.
                                    GunOffset = new Vector2(44, 80);
                                    ProjectileVelocity = new Vector2(0, 10);

                                    // The same 0.4 tilt rule gives a diagonal: tilt 0.7 yields
                                    // (10, 10) and -0.5 yields (-10, 10).
                                    if (gamePadState.ThumbSticks.Left.X < -0.4)
                                    {
                                        ProjectileVelocity.X = -10;
                                    }
                                    if (gamePadState.ThumbSticks.Left.X > 0.4)
                                    {
                                        ProjectileVelocity.X = 10;
                                    }
                                    if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                    {
                                        GunOffset.X = 54;
                                    }
                                    if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                    {
                                        GunOffset.X = 54;
                                    }

                                    // The down shot ends the call the same way as the others:
                                    // FireGun, the sound at half volume, the timer reset, then the
                                    // return.
                                    FireGun(GunOffset, ProjectileVelocity);
                                    FireGunSE.Play(0.5f, 0.0f, 0.0f);
                                    WeaponTimer = 0;
                                    return;
                                }
                            }
                        }

                        // For normal jumping
                        if (Callanix.CurrentWeapon == 0 && LookingUp == true && Callanix.SpriteSheet == CallanixJumpTexture)
                        {
                            // These only run when no shot fired this call, because a shot returns
                            // earlier. The plain jump sheet switches to the look-up or look-down
                            // version. A fire clip still playing is left alone, because the test
                            // requires CallanixJumpTexture to be the current sheet.
                            Callanix.SpriteSheet = CallanixJumpLookUpTexture;
                        }
                        if (Callanix.CurrentWeapon == 0 && Ducking == true && Callanix.SpriteSheet == CallanixJumpTexture)
                        {
                            // The switch only goes one way. Once the look-down sheet is in,
                            // nothing in this block turns it back to the plain jump sheet while
                            // airborne if the stick returns to centre.
                            Callanix.SpriteSheet = CallanixJumpLookDownTexture;
                        }
                    }

                    // Weapon 1 in the air follows the same three steps as weapon 0, but draws the
                    // Uzi sheets and fires through FireMachineGun.
                    if (Callanix.CurrentWeapon == 1)
                    {
                        // A finished Uzi fire clip goes back to the Uzi jump pose for its
                        // direction, with the same last-frame test as weapon 0: frame index 2 of
                        // 3.
                        if (Callanix.SpriteSheet == CallanixJumpFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1 && LookingUp == false && Ducking == false)
                        {
                            Callanix.SpriteSheet = CallanixJumpUziTexture;
                        }
                        if (Callanix.SpriteSheet == CallanixJumpFireUpUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1 && LookingUp == true && Ducking == false)
                        {
                            Callanix.SpriteSheet = CallanixJumpLookUpUziTexture;
                        }
                        if (Callanix.SpriteSheet == CallanixJumpFireDownUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1 && LookingUp == false && Ducking == true)
                        {
                            Callanix.SpriteSheet = CallanixJumpLookDownUziTexture;
                        }

                        // No previous-state check here: holding X keeps this true on every call,
                        // and the WeaponTimer test below is what spaces the shots. Example: with
                        // BulletRate at 5 timer units, a held button fires each time the timer
                        // climbs back to 5.
                        if (gamePadState.Buttons.X == ButtonState.Pressed)    // Fires while in mid-air
                        {
                            if (WeaponTimer >= BulletRate)
                            {
                                if (LookingUp == false && Ducking == false)     // Firing in mid-air while standing
                                {
                                    // The sheet change uses the same order as weapon 0: set the
                                    // sheet, 3 frames, speed 100, update, then force frame 0.
                                    Callanix.SpriteSheet = CallanixJumpFireUziTexture;
                                    Callanix.TotalFrames = 3;
                                    Callanix.AnimationSpeed = 100;
                                    Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                    Callanix.CurrentFrame = 0;

                                    // The muzzle and velocity match weapon 0's level mid-air shot.
                                    // Facing left gives (20, 38) and (-10, 0).
                                    GunOffset = new Vector2(80, 38);
                                    ProjectileVelocity = new Vector2(10, 0);

                                    if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                    {
                                        GunOffset.X = 20;
                                        ProjectileVelocity.X = -ProjectileVelocity.X;
                                    }

                                    // FireMachineGun gets the offset and velocity. No sound is
                                    // played in this method for this weapon, unlike the weapon 0
                                    // path.
                                    FireMachineGun(GunOffset, ProjectileVelocity);
                                    WeaponTimer = 0;
                                    // The return skips the rest of the call, as for weapon 0.
                                    // Holding X therefore delays the stick and landing updates
                                    // only on the calls where a shot actually fires.
                                    return;
                                }

                                if (LookingUp == true && Ducking == false)      // Firing in mid-air while pointing up
                                {
                                    Callanix.SpriteSheet = CallanixJumpFireUpUziTexture;
                                    Callanix.TotalFrames = 3;
                                    Callanix.AnimationSpeed = 100;
                                    Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                    Callanix.CurrentFrame = 0;

                                    GunOffset = new Vector2(46, 6);
                                    // Same aim rules as weapon 0's up shot: straight up at 10,
                                    // plus a sideways 10 when the stick is tilted past 0.4.
                                    ProjectileVelocity = new Vector2(0, -10);

                                    if (gamePadState.ThumbSticks.Left.X < -0.4)
                                    {
                                        ProjectileVelocity.X = -10;
                                    }
                                    if (gamePadState.ThumbSticks.Left.X > 0.4)
                                    {
                                        ProjectileVelocity.X = 10;
                                    }
                                    if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                    {
                                        GunOffset.X = 54;
                                    }
                                    if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                    {
                                        GunOffset.X = 54;
                                    }

                                    // The up shot for weapon 1 goes to FireMachineGun with the
                                    // timer reset and return.
                                    FireMachineGun(GunOffset, ProjectileVelocity);
                                    WeaponTimer = 0;
                                    return;
                                }

                                if (LookingUp == false && Ducking == true)      // Firing in mid-air while ducking down
                                {
                                    Callanix.SpriteSheet = CallanixJumpFireDownUziTexture;
                                    Callanix.TotalFrames = 3;
                                    Callanix.AnimationSpeed = 100;
                                    Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                    Callanix.CurrentFrame = 0;

                                    GunOffset = new Vector2(44, 80);
                                    // Same downward muzzle (44, 80) and velocity (0, 10) as weapon
                                    // 0, with the same 0.4 diagonal rule.
                                    ProjectileVelocity = new Vector2(0, 10);

                                    if (gamePadState.ThumbSticks.Left.X < -0.4)
                                    {
                                        ProjectileVelocity.X = -10;
                                    }
                                    if (gamePadState.ThumbSticks.Left.X > 0.4)
                                    {
                                        ProjectileVelocity.X = 10;
                                    }
                                    if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                    {
                                        GunOffset.X = 54;
                                    }
                                    if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                    {
                                        GunOffset.X = 54;
                                    }

                                    // The down shot for weapon 1 ends the call in the same way.
                                    FireMachineGun(GunOffset, ProjectileVelocity);
                                    WeaponTimer = 0;
                                    return;
                                }
                            }
                        }

                        // For normal jumping
                        if (Callanix.CurrentWeapon == 1 && LookingUp == true && Callanix.SpriteSheet == CallanixJumpUziTexture)
                        {
                            // With no shot this call, the plain Uzi jump sheet changes to the
                            // look-up or look-down Uzi sheet to match the previous call's stick
                            // state.
                            Callanix.SpriteSheet = CallanixJumpLookUpUziTexture;
                        }
                        if (Callanix.CurrentWeapon == 1 && Ducking == true && Callanix.SpriteSheet == CallanixJumpUziTexture)
                        {
                            Callanix.SpriteSheet = CallanixJumpLookDownUziTexture;
                        }
                    }

                    // Weapon 2 in the air reuses every Uzi sheet and aim value from weapon 1. Only
                    // the fire method differs: FireSpreadGun.
                    if (Callanix.CurrentWeapon == 2)
                    {
                        // A finished fire clip reverts to the Uzi jump pose, as in the weapon 1
                        // block. The 3-frame length and last-index test are the same.
                        if (Callanix.SpriteSheet == CallanixJumpFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1 && LookingUp == false && Ducking == false)
                        {
                            Callanix.SpriteSheet = CallanixJumpUziTexture;
                        }
                        if (Callanix.SpriteSheet == CallanixJumpFireUpUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1 && LookingUp == true && Ducking == false)
                        {
                            Callanix.SpriteSheet = CallanixJumpLookUpUziTexture;
                        }
                        if (Callanix.SpriteSheet == CallanixJumpFireDownUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1 && LookingUp == false && Ducking == true)
                        {
                            Callanix.SpriteSheet = CallanixJumpLookDownUziTexture;
                        }

                        // The press and cooldown tests are joined in one condition. That behaves
                        // like weapon 1's nested tests, and held X fires again whenever the timer
                        // allows.
                        if (gamePadState.Buttons.X == ButtonState.Pressed && WeaponTimer >= BulletRate)    // Fires while in mid-air
                        {
                            if (LookingUp == false && Ducking == false)     // Firing in mid-air while standing
                            {
                                // Level mid-air shot for weapon 2: the Uzi fire sheet starts at
                                // frame 0 after the update call.
                                Callanix.SpriteSheet = CallanixJumpFireUziTexture;
                                Callanix.TotalFrames = 3;
                                Callanix.AnimationSpeed = 100;
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                Callanix.CurrentFrame = 0;

                                GunOffset = new Vector2(80, 38);
                                ProjectileVelocity = new Vector2(10, 0);

                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 20;
                                    ProjectileVelocity.X = -ProjectileVelocity.X;
                                }

                                // FireSpreadGun gets the same offset and velocity that a weapon 1
                                // shot would get here: (80, 38) with (10, 0), or (20, 38) with
                                // (-10, 0) when facing left.
                                FireSpreadGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }

                            if (LookingUp == true && Ducking == false)      // Firing in mid-air while pointing up
                            {
                                Callanix.SpriteSheet = CallanixJumpFireUpUziTexture;
                                Callanix.TotalFrames = 3;
                                Callanix.AnimationSpeed = 100;
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                Callanix.CurrentFrame = 0;

                                GunOffset = new Vector2(46, 6);
                                // The up shot aims straight up at (0, -10). A tilt past 0.4 adds a
                                // sideways 10 for a diagonal, for example (10, -10).
                                ProjectileVelocity = new Vector2(0, -10);

                                if (gamePadState.ThumbSticks.Left.X < -0.4)
                                {
                                    ProjectileVelocity.X = -10;
                                }
                                if (gamePadState.ThumbSticks.Left.X > 0.4)
                                {
                                    ProjectileVelocity.X = 10;
                                }
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 54;
                                }
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 54;
                                }

                                // The weapon 2 up shot goes to FireSpreadGun, then the timer reset
                                // and return.
                                FireSpreadGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }

                            if (LookingUp == false && Ducking == true)      // Firing in mid-air while ducking down
                            {
                                Callanix.SpriteSheet = CallanixJumpFireDownUziTexture;
                                Callanix.TotalFrames = 3;
                                Callanix.AnimationSpeed = 100;
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                Callanix.CurrentFrame = 0;

                                GunOffset = new Vector2(44, 80);
                                // The down shot starts from (44, 80) at (0, 10), with the same
                                // diagonal rule.
                                ProjectileVelocity = new Vector2(0, 10);

                                if (gamePadState.ThumbSticks.Left.X < -0.4)
                                {
                                    ProjectileVelocity.X = -10;
                                }
                                if (gamePadState.ThumbSticks.Left.X > 0.4)
                                {
                                    ProjectileVelocity.X = 10;
                                }
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 54;
                                }
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 54;
                                }

                                // The weapon 2 down shot goes to FireSpreadGun and ends the call.
                                FireSpreadGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
                        }

                        // For normal jumping
                        if (Callanix.CurrentWeapon == 2 && LookingUp == true && Callanix.SpriteSheet == CallanixJumpUziTexture)
                        {
                            // Without a shot this call, the plain Uzi jump sheet changes to the
                            // look-up or look-down version, as for weapon 1.
                            Callanix.SpriteSheet = CallanixJumpLookUpUziTexture;
                        }
                        if (Callanix.CurrentWeapon == 2 && Ducking == true && Callanix.SpriteSheet == CallanixJumpUziTexture)
                        {
                            Callanix.SpriteSheet = CallanixJumpLookDownUziTexture;
                        }
                    }

                    // Weapon 3 in the air repeats the weapon 1 layout with the Uzi sheets. Its
                    // shots go to FireFlameGun.
                    if (Callanix.CurrentWeapon == 3)
                    {
                        // Same return of a finished fire clip to the Uzi jump pose for the current
                        // look direction.
                        if (Callanix.SpriteSheet == CallanixJumpFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1 && LookingUp == false && Ducking == false)
                        {
                            Callanix.SpriteSheet = CallanixJumpUziTexture;
                        }
                        if (Callanix.SpriteSheet == CallanixJumpFireUpUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1 && LookingUp == true && Ducking == false)
                        {
                            Callanix.SpriteSheet = CallanixJumpLookUpUziTexture;
                        }
                        if (Callanix.SpriteSheet == CallanixJumpFireDownUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1 && LookingUp == false && Ducking == true)
                        {
                            Callanix.SpriteSheet = CallanixJumpLookDownUziTexture;
                        }

                        // Held X with the cooldown met fires. The press and timer are tested
                        // together, as for weapon 2.
                        if (gamePadState.Buttons.X == ButtonState.Pressed && WeaponTimer >= BulletRate)    // Fires while in mid-air
                        {
                            if (LookingUp == false && Ducking == false)     // Firing in mid-air while standing
                            {
                                Callanix.SpriteSheet = CallanixJumpFireUziTexture;
                                Callanix.TotalFrames = 3;
                                Callanix.AnimationSpeed = 100;
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                Callanix.CurrentFrame = 0;

                                GunOffset = new Vector2(80, 38);
                                ProjectileVelocity = new Vector2(10, 0);

                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 20;
                                    ProjectileVelocity.X = -ProjectileVelocity.X;
                                }

                                // FireFlameGun gets the level offset (80, 38), or (20, 38) facing
                                // left, with the mirrored velocity.
                                FireFlameGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }

                            if (LookingUp == true && Ducking == false)      // Firing in mid-air while pointing up
                            {
                                Callanix.SpriteSheet = CallanixJumpFireUpUziTexture;
                                Callanix.TotalFrames = 3;
                                Callanix.AnimationSpeed = 100;
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                Callanix.CurrentFrame = 0;

                                GunOffset = new Vector2(46, 6);
                                // Up shot: (0, -10), plus ±10 sideways when the stick tilt is past
                                // 0.4.
                                ProjectileVelocity = new Vector2(0, -10);

                                if (gamePadState.ThumbSticks.Left.X < -0.4)
                                {
                                    ProjectileVelocity.X = -10;
                                }
                                if (gamePadState.ThumbSticks.Left.X > 0.4)
                                {
                                    ProjectileVelocity.X = 10;
                                }
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 54;
                                }
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 54;
                                }

                                // The weapon 3 up shot goes to FireFlameGun and ends the call.
                                FireFlameGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }

                            if (LookingUp == false && Ducking == true)      // Firing in mid-air while ducking down
                            {
                                Callanix.SpriteSheet = CallanixJumpFireDownUziTexture;
                                Callanix.TotalFrames = 3;
                                Callanix.AnimationSpeed = 100;
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                Callanix.CurrentFrame = 0;

                                GunOffset = new Vector2(44, 80);
                                // Down shot: (0, 10) from (44, 80), plus ±10 sideways past a 0.4
                                // tilt.
                                ProjectileVelocity = new Vector2(0, 10);

                                if (gamePadState.ThumbSticks.Left.X < -0.4)
                                {
                                    ProjectileVelocity.X = -10;
                                }
                                if (gamePadState.ThumbSticks.Left.X > 0.4)
                                {
                                    ProjectileVelocity.X = 10;
                                }
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 54;
                                }
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 54;
                                }

                                // The weapon 3 down shot goes to FireFlameGun and ends the call.
                                FireFlameGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
                        }

                        // For normal jumping
                        if (Callanix.CurrentWeapon == 3 && LookingUp == true && Callanix.SpriteSheet == CallanixJumpUziTexture)
                        {
                            // The jump pose follows the look direction when no shot was fired this
                            // call.
                            Callanix.SpriteSheet = CallanixJumpLookUpUziTexture;
                        }
                        if (Callanix.CurrentWeapon == 3 && Ducking == true && Callanix.SpriteSheet == CallanixJumpUziTexture)
                        {
                            Callanix.SpriteSheet = CallanixJumpLookDownUziTexture;
                        }
                    }

                    // Weapon 4 in the air is laid out the same as weapons 1 to 3 and draws the
                    // same Uzi sheets. Its shots go to FireRocketGun.
                    if (Callanix.CurrentWeapon == 4)
                    {
                        // A finished fire clip goes back to the Uzi jump pose, checked against the
                        // last of its 3 frames.
                        if (Callanix.SpriteSheet == CallanixJumpFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1 && LookingUp == false && Ducking == false)
                        {
                            Callanix.SpriteSheet = CallanixJumpUziTexture;
                        }
                        if (Callanix.SpriteSheet == CallanixJumpFireUpUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1 && LookingUp == true && Ducking == false)
                        {
                            Callanix.SpriteSheet = CallanixJumpLookUpUziTexture;
                        }
                        if (Callanix.SpriteSheet == CallanixJumpFireDownUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1 && LookingUp == false && Ducking == true)
                        {
                            Callanix.SpriteSheet = CallanixJumpLookDownUziTexture;
                        }

                        // Held X fires whenever WeaponTimer has reached BulletRate, so BulletRate
                        // alone sets the rate of fire here.
                        if (gamePadState.Buttons.X == ButtonState.Pressed && WeaponTimer >= BulletRate)    // Fires while in mid-air
                        {
                            if (LookingUp == false && Ducking == false)     // Firing in mid-air while standing
                            {
                                Callanix.SpriteSheet = CallanixJumpFireUziTexture;
                                Callanix.TotalFrames = 3;
                                Callanix.AnimationSpeed = 100;
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                Callanix.CurrentFrame = 0;

                                GunOffset = new Vector2(80, 38);
                                ProjectileVelocity = new Vector2(10, 0);

                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 20;
                                    ProjectileVelocity.X = -ProjectileVelocity.X;
                                }

                                // FireRocketGun gets the level shot: (80, 38) moving at (10, 0),
                                // or mirrored to (20, 38) and (-10, 0) when facing left.
                                FireRocketGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }

                            if (LookingUp == true && Ducking == false)      // Firing in mid-air while pointing up
                            {
                                Callanix.SpriteSheet = CallanixJumpFireUpUziTexture;
                                Callanix.TotalFrames = 3;
                                Callanix.AnimationSpeed = 100;
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                Callanix.CurrentFrame = 0;

                                GunOffset = new Vector2(46, 6);
                                // Up shot straight up at 10, plus ±10 sideways past a 0.4 tilt.
                                ProjectileVelocity = new Vector2(0, -10);

                                if (gamePadState.ThumbSticks.Left.X < -0.4)
                                {
                                    ProjectileVelocity.X = -10;
                                }
                                if (gamePadState.ThumbSticks.Left.X > 0.4)
                                {
                                    ProjectileVelocity.X = 10;
                                }
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 54;
                                }
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 54;
                                }

                                // The weapon 4 up shot goes to FireRocketGun and returns.
                                FireRocketGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }

                            if (LookingUp == false && Ducking == true)      // Firing in mid-air while ducking down
                            {
                                Callanix.SpriteSheet = CallanixJumpFireDownUziTexture;
                                Callanix.TotalFrames = 3;
                                Callanix.AnimationSpeed = 100;
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                Callanix.CurrentFrame = 0;

                                GunOffset = new Vector2(44, 80);
                                // Down shot from (44, 80) at (0, 10), with the same diagonal rule.
                                ProjectileVelocity = new Vector2(0, 10);

                                if (gamePadState.ThumbSticks.Left.X < -0.4)
                                {
                                    ProjectileVelocity.X = -10;
                                }
                                if (gamePadState.ThumbSticks.Left.X > 0.4)
                                {
                                    ProjectileVelocity.X = 10;
                                }
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 54;
                                }
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 54;
                                }

                                // The weapon 4 down shot goes to FireRocketGun and returns.
                                FireRocketGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
                        }

                        // For normal jumping
                        if (Callanix.CurrentWeapon == 4 && LookingUp == true && Callanix.SpriteSheet == CallanixJumpUziTexture)
                        {
                            // A plain Uzi jump pose switches to look-up or look-down when no shot
                            // fired this call.
                            Callanix.SpriteSheet = CallanixJumpLookUpUziTexture;
                        }
                        if (Callanix.CurrentWeapon == 4 && Ducking == true && Callanix.SpriteSheet == CallanixJumpUziTexture)
                        {
                            Callanix.SpriteSheet = CallanixJumpLookDownUziTexture;
                        }
                    }
                }
                else
                {
                    // Jump
                    if (gamePadState.Buttons.A == ButtonState.Pressed)
                    {
                        // Only the current state of A is read, not the previous one. Holding A
                        // therefore starts a new jump on any call where Jumping is false, such as
                        // the first call after landing.
                        Jumping = true;
                        // The launch velocity is -10, which moves upward because screen Y grows
                        // downward. The next airborne call moves by this full -10 before Gravity
                        // starts to reduce it.
                        JumpVelocity = -10;
                        // The instant 10-unit lift takes a player on the StartingY line above it.
                        // Without it, the landing check later in this same call (Y >= StartingY)
                        // would clear Jumping straight away.
                        Callanix.Position.Y -= 10;
                        // The jump clip restarts at frame 0 so the take-off always shows from its
                        // first frame.
                        Callanix.CurrentFrame = 0;

                        if (Callanix.CurrentWeapon == 0)
                        {
                            // Weapon 0 takes off with its own jump sheet. Every other weapon
                            // number uses the Uzi jump sheet below, which matches the sheets the
                            // mid-air blocks expect.
                            Callanix.SpriteSheet = CallanixJumpTexture;
                        }

                        // The test is >= 1, so any weapon number above 0 falls here, including all
                        // of 1 to 4.
                        if (Callanix.CurrentWeapon >= 1)
                        {
                            Callanix.SpriteSheet = CallanixJumpUziTexture;
                        }

                        // The take-off clip has 3 frames at speed 150. UpdateAnimation gets the
                        // new values at once, while the CurrentFrame of 0 set above picks the
                        // starting frame.
                        Callanix.TotalFrames = 3;
                        Callanix.AnimationSpeed = 150;
                        Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                    }
                }
                #endregion

                #region Left and right movement
                // Any nonzero tilt sets a direction, however small. An X of -0.01 sets MovingLeft
                // even though it moves the player only 0.025 units. Only exactly 0 clears both
                // flags.
                if (gamePadState.ThumbSticks.Left.X < 0.0f)
                {
                    MovingLeft = true;
                    MovingRight = false;
                }
                // The left and right tests can't both match, because X can't be both below and
                // above 0. So at most one of MovingLeft and MovingRight is true after this
                // section.
                if (gamePadState.ThumbSticks.Left.X > 0.0f)
                {
                    MovingRight = true;
                    MovingLeft = false;
                }
                if (gamePadState.ThumbSticks.Left.X == 0.0f)
                {
                    MovingLeft = false;
                    MovingRight = false;
                }
                #endregion

                #region Ducking

                // XNA thumbsticks report up as positive Y. A stick held below -0.5 ducks, and
                // ducking also clears LookingUp so the two poses never overlap.
                if (gamePadState.ThumbSticks.Left.Y < -0.5)
                {
                    Ducking = true;
                    LookingUp = false;
                }
                // This test is strict: at exactly -0.5 neither test matches and Ducking keeps its
                // earlier value.
                if (gamePadState.ThumbSticks.Left.Y > -0.5)
                {
                    Ducking = false;
                }
                #endregion

                #region Looking up
                // A tilt above 0.5 looks up and clears Ducking. Together with the tests above, the
                // two flags never end up both true: at -0.5 LookingUp is cleared by the next test,
                // and at 0.5 Ducking was cleared by the one above.
                if (gamePadState.ThumbSticks.Left.Y > 0.5)
                {
                    Ducking = false;
                    LookingUp = true;
                }
                // At exactly 0.5 LookingUp keeps its earlier value. Between -0.5 and 0.5 both
                // flags end up false.
                if (gamePadState.ThumbSticks.Left.Y < 0.5)
                {
                    LookingUp = false;
                }
                #endregion

                // So that Callanix can walk off and fall off a ledge
                if (Callanix.Position.Y != Callanix.StartingY && OnPlatform == false)
                {
                    // A position off the ground line with no platform support means the player is
                    // unsupported, so Jumping is set. The next call then applies gravity starting
                    // from whatever JumpVelocity still holds, often the 8 left from the last fall.
                    Jumping = true;
                }

                // StartingY is the ground line. Anything at or below it (Y at least StartingY) is
                // snapped back onto it and the jump ends. Example: a fall step of 8 that ends 3
                // past StartingY is moved back by 3.
                if (Callanix.Position.Y >= Callanix.StartingY)
                {
                    Callanix.Position.Y = Callanix.StartingY;
                    Jumping = false;
                }

                #region Starting weapon animations (normal)

                // Weapon 0 ground block. It runs after the landing check, so Jumping here already
                // reflects a landing in this call. Its branches cover three cases: upright,
                // ducking, and looking up.
                if (Callanix.CurrentWeapon == 0)
                {
                    // Ammo is forced to 5 on every call that reaches this point with weapon 0
                    // equipped, whatever the swap left in it.
                    Callanix.Ammo = 5;

                    // Animations
                    if (Jumping == false && Shooting == false && Ducking == false && LookingUp == false)
                    {
                        // Grounded, not Shooting, and neither ducking nor looking up: the
                        // direction flags pick between the run pose and the idle pose. Shooting is
                        // only read in this method, never set.
                        if (MovingLeft == true)
                        {
                            // The run pose and the facing are applied only when the run-fire clip
                            // isn't playing or is on its last frame. So a shot's clip plays out
                            // before Flipper can turn the sprite.
                            if (Callanix.SpriteSheet != CallanixRunFireTexture || Callanix.SpriteSheet == CallanixRunFireTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1)
                            {
                                Callanix.SpriteSheet = CallanixRunTexture;
                                Callanix.TotalFrames = 5;
                                // Flipper decides both how the sprite is drawn and which side the
                                // muzzle offsets use when a shot is fired.
                                Callanix.Flipper = SpriteEffects.FlipHorizontally;
                            }
                        }

                        if (MovingRight == true)
                        {
                            if (Callanix.SpriteSheet != CallanixRunFireTexture || Callanix.SpriteSheet == CallanixRunFireTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1)
                            {
                                Callanix.SpriteSheet = CallanixRunTexture;
                                Callanix.TotalFrames = 5;
                                Callanix.Flipper = SpriteEffects.None;
                            }
                        }

                        if (MovingLeft == false && MovingRight == false)
                        {
                            // The idle pose is frame 0 of the run sheet, held as a 1-frame clip at
                            // speed 150. It replaces the standing fire clip only once that clip is
                            // on its last frame, index 5 of 6.
                            if (Callanix.SpriteSheet == CallanixFireTexture && Callanix.CurrentFrame == Callanix.TotalFrames - 1 || Callanix.SpriteSheet != CallanixFireTexture)
                            {
                                Callanix.CurrentFrame = 0;
                                Callanix.AnimationSpeed = 150;
                                Callanix.SpriteSheet = CallanixRunTexture;
                                Callanix.TotalFrames = 1;
                            }
                        }

                        // Ground shots for weapon 0 need a fresh press of X, the same as its
                        // mid-air shots.
                        if (gamePadState.Buttons.X == ButtonState.Pressed && previousGamePadState.Buttons.X == ButtonState.Released)
                        {
                            if (WeaponTimer >= BulletRate)
                            {
                                // A running shot swaps in the run-fire sheet at frame 0 and speed
                                // 100. TotalFrames keeps the 5 set by the run pose, so the fire
                                // clip is treated as 5 frames.
                                if (MovingLeft == true || MovingRight == true)
                                {
                                    Callanix.SpriteSheet = CallanixRunFireTexture;
                                    Callanix.CurrentFrame = 0;
                                    Callanix.AnimationSpeed = 100;
                                }

                                if (MovingLeft == false && MovingRight == false)
                                {
                                    // A standing shot plays a 6-frame clip that does not repeat.
                                    // The idle test above waits for its last frame before it
                                    // restores the idle pose.
                                    Callanix.SpriteSheet = CallanixFireTexture;
                                    Callanix.CurrentFrame = 0;
                                    Callanix.AnimationSpeed = 100;
                                    Callanix.TotalFrames = 6;
                                    Callanix.IsRepeating = false;
                                }

                                // The ground level shot uses the same muzzle and velocity as the
                                // mid-air one: (80, 38) with (10, 0), or (20, 38) with (-10, 0)
                                // when facing left.
                                GunOffset = new Vector2(80, 38);
                                ProjectileVelocity = new Vector2(10, 0);

                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 20;
                                    ProjectileVelocity.X = -ProjectileVelocity.X;
                                }

                                FireGun(GunOffset, ProjectileVelocity);
                                FireGunSE.Play(0.5f, 0.0f, 0.0f);
                                WeaponTimer = 0;
                                // After the sound and the timer reset, the return skips the
                                // ducking and looking-up branches for the rest of this call.
                                return;
                            }
                        }
                    }

                    // The ducking pose on the ground has no Shooting check. Stick X picks between
                    // crouching still and crawling.
                    if (Jumping == false && Ducking == true)
                    {
                        if (MovingLeft == false && MovingRight == false)
                        {
                            // Crouching still shows one frame of CallanixRunDuckTexture once any
                            // duck-fire clip has finished.
                            if (Callanix.SpriteSheet != CallanixDuckFireTexture || Callanix.SpriteSheet == CallanixDuckFireTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1)
                            {
                                Callanix.SpriteSheet = CallanixRunDuckTexture;
                                Callanix.TotalFrames = 1;
                            }

                            // A crouched shot needs a fresh press of X and the cooldown met, then
                            // plays a 3-frame duck-fire clip that does not repeat, starting at
                            // frame 0.
                            if (gamePadState.Buttons.X == ButtonState.Pressed && previousGamePadState.Buttons.X == ButtonState.Released)
                            {
                                if (WeaponTimer >= BulletRate)
                                {
                                    Callanix.SpriteSheet = CallanixDuckFireTexture;
                                    Callanix.CurrentFrame = 0;
                                    Callanix.AnimationSpeed = 100;
                                    Callanix.TotalFrames = 3;
                                    Callanix.IsRepeating = false;

                                    // Crouched shots leave lower than standing ones: Y 62 instead
                                    // of 38, at X 76. Facing left uses X 24 and reverses the
                                    // velocity to (-10, 0).
                                    GunOffset = new Vector2(76, 62);
                                    ProjectileVelocity = new Vector2(10, 0);

                                    if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                    {
                                        GunOffset.X = 24;
                                        ProjectileVelocity.X = -ProjectileVelocity.X;
                                    }

                                    FireGun(GunOffset, ProjectileVelocity);
                                    FireGunSE.Play(0.5f, 0.0f, 0.0f);
                                    WeaponTimer = 0;
                                    return;
                                }
                            }
                        }

                        // Operator precedence makes this MovingLeft || (MovingRight == true), so
                        // it is true whenever either direction is set.
                        if (MovingLeft || MovingRight == true)
                        {
                            // The crawl pose is reapplied on each call unless the crawl-fire clip
                            // is still playing. This also restores TotalFrames to 6 after a
                            // 3-frame shot clip ends.
                            if (Callanix.SpriteSheet != CallanixDuckRunFireTexture || Callanix.SpriteSheet == CallanixDuckRunFireTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1)
                            {
                                Callanix.SpriteSheet = CallanixRunDuckTexture;
                                // Crawling reuses CallanixRunDuckTexture as a 6-frame clip at speed
                                // 150.
                                Callanix.TotalFrames = 6;
                                Callanix.AnimationSpeed = 150;
                            }

                            if (gamePadState.Buttons.X == ButtonState.Pressed && previousGamePadState.Buttons.X == ButtonState.Released)
                            {
                                if (WeaponTimer >= BulletRate)
                                {
                                    // The crawl-fire clip is 3 frames that do not repeat, starting
                                    // at frame 0. Its muzzle and velocity are the same as the
                                    // crouched shot's.
                                    Callanix.SpriteSheet = CallanixDuckRunFireTexture;
                                    Callanix.CurrentFrame = 0;
                                    Callanix.AnimationSpeed = 100;
                                    Callanix.TotalFrames = 3;
                                    Callanix.IsRepeating = false;

                                    // (76, 62) facing right; (24, 62) with velocity (-10, 0)
                                    // facing left.
                                    GunOffset = new Vector2(76, 62);
                                    ProjectileVelocity = new Vector2(10, 0);

                                    if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                    {
                                        GunOffset.X = 24;
                                        ProjectileVelocity.X = -ProjectileVelocity.X;
                                    }
                                    FireGun(GunOffset, ProjectileVelocity);
                                    FireGunSE.Play(0.5f, 0.0f, 0.0f);
                                    WeaponTimer = 0;
                                    return;
                                }
                            }
                        }
                    }

                    // Looking up on the ground: running uses a looping 5-frame look-up run, and
                    // standing still holds one frame of that same sheet.
                    if (LookingUp == true && Jumping == false)
                    {
                        if (MovingLeft == true || MovingRight == true)
                        {
                            // Facing only follows the stick inside this test, so it stays fixed
                            // while the run-fire-up clip is playing.
                            if (Callanix.SpriteSheet != CallanixRunFireUpTexture || Callanix.SpriteSheet == CallanixRunFireUpTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1)
                            {
                                Callanix.SpriteSheet = CallanixRunLookUpTexture;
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

                            // A running up-shot needs a fresh press of X. It plays a 5-frame clip
                            // that does not repeat, from frame 0.
                            if (gamePadState.Buttons.X == ButtonState.Pressed && previousGamePadState.Buttons.X == ButtonState.Released)
                            {
                                if (WeaponTimer >= BulletRate)
                                {
                                    Callanix.SpriteSheet = CallanixRunFireUpTexture;
                                    Callanix.CurrentFrame = 0;
                                    Callanix.AnimationSpeed = 100;
                                    Callanix.TotalFrames = 5;
                                    Callanix.IsRepeating = false;

                                    // Muzzle (42, 8), velocity (0, -10). A tilt past 0.4 turns it
                                    // into a diagonal such as (-10, -10).
                                    GunOffset = new Vector2(42, 8);
                                    ProjectileVelocity = new Vector2(0, -10);

                                    if (gamePadState.ThumbSticks.Left.X < -0.4)
                                    {
                                        ProjectileVelocity.X = -10;
                                    }
                                    if (gamePadState.ThumbSticks.Left.X > 0.4)
                                    {
                                        ProjectileVelocity.X = 10;
                                    }
                                    if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                    {
                                        GunOffset.X = 54;
                                    }
                                    if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                    {
                                        GunOffset.X = 58;
                                    }

                                    // FireGun with the half-volume sound, then the timer reset and
                                    // return, as on the other weapon 0 paths.
                                    FireGun(GunOffset, ProjectileVelocity);
                                    FireGunSE.Play(0.5f, 0.0f, 0.0f);
                                    WeaponTimer = 0;
                                    return;
                                }
                            }
                        }

                        if (MovingLeft == false && MovingRight == false)
                        {
                            if (Callanix.SpriteSheet != CallanixFireUpTexture || Callanix.SpriteSheet == CallanixFireUpTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1)
                            {
                                // Standing still and looking up shows frame 0 of
                                // CallanixRunLookUpTexture. It is reset each frame once no fire-up
                                // clip is still playing.
                                Callanix.SpriteSheet = CallanixRunLookUpTexture;
                                Callanix.CurrentFrame = 0;
                                Callanix.TotalFrames = 1;
                                Callanix.AnimationSpeed = 100;
                            }

                            // A standing up-shot plays a 4-frame clip that does not repeat, from
                            // frame 0, with the same muzzle and velocity rules as the running one.
                            if (gamePadState.Buttons.X == ButtonState.Pressed && previousGamePadState.Buttons.X == ButtonState.Released)
                            {
                                if (WeaponTimer >= BulletRate)
                                {
                                    Callanix.SpriteSheet = CallanixFireUpTexture;
                                    Callanix.CurrentFrame = 0;
                                    Callanix.AnimationSpeed = 100;
                                    Callanix.TotalFrames = 4;
                                    Callanix.IsRepeating = false;

                                    // The same up-shot values: (42, 8) and (0, -10).
                                    GunOffset = new Vector2(42, 8);
                                    ProjectileVelocity = new Vector2(0, -10);

                                    if (gamePadState.ThumbSticks.Left.X < -0.4)
                                    {
                                        ProjectileVelocity.X = -10;
                                    }
                                    if (gamePadState.ThumbSticks.Left.X > 0.4)
                                    {
                                        ProjectileVelocity.X = 10;
                                    }
                                    if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                    {
                                        GunOffset.X = 54;
                                    }
                                    if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                    {
                                        GunOffset.X = 58;
                                    }

                                    // This is the last shot path for weapon 0. It ends the call
                                    // the same way as the rest.
                                    FireGun(GunOffset, ProjectileVelocity);
                                    FireGunSE.Play(0.5f, 0.0f, 0.0f);
                                    WeaponTimer = 0;
                                    return;
                                }
                            }
                        }
                    }
                }

                #endregion

                #region Starting weapon animations (uzi)

                // Weapon 1 ground block: the same layout as weapon 0, but with Uzi sheets, firing
                // while X is held, FireMachineGun, no sound call here, and no reset of Ammo.
                if (Callanix.CurrentWeapon == 1)
                {
                    // Animations
                    if (Jumping == false && Shooting == false && Ducking == false && LookingUp == false)
                    {
                        if (MovingLeft == true)
                        {
                            // The run pose and facing wait for the Uzi run-fire clip to reach its
                            // last frame, as for weapon 0.
                            if (Callanix.SpriteSheet != CallanixRunFireUziTexture || Callanix.SpriteSheet == CallanixRunFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1)
                            {
                                Callanix.SpriteSheet = CallanixRunUziTexture;
                                Callanix.TotalFrames = 5;
                                Callanix.Flipper = SpriteEffects.FlipHorizontally;
                            }
                        }

                        if (MovingRight == true)
                        {
                            if (Callanix.SpriteSheet != CallanixRunFireUziTexture || Callanix.SpriteSheet == CallanixRunFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1)
                            {
                                Callanix.SpriteSheet = CallanixRunUziTexture;
                                Callanix.TotalFrames = 5;
                                Callanix.Flipper = SpriteEffects.None;
                            }
                        }

                        if (MovingLeft == false && MovingRight == false)
                        {
                            // The idle Uzi pose is frame 0 of the Uzi run sheet as a 1-frame clip.
                            // It takes over once the standing fire clip is on index 5 of 6.
                            if (Callanix.SpriteSheet == CallanixFireUziTexture && Callanix.CurrentFrame == Callanix.TotalFrames - 1 || Callanix.SpriteSheet != CallanixFireUziTexture)
                            {
                                Callanix.CurrentFrame = 0;
                                Callanix.AnimationSpeed = 150;
                                Callanix.SpriteSheet = CallanixRunUziTexture;
                                Callanix.TotalFrames = 1;
                            }
                        }

                        // Held X fires whenever the cooldown allows. The press and the cooldown
                        // are tested in one condition.
                        if (gamePadState.Buttons.X == ButtonState.Pressed && WeaponTimer >= BulletRate)
                        {
                            // Neither pose here sets CurrentFrame, so the fire sheet takes over at
                            // whatever frame index the previous sheet had reached. Running also
                            // keeps TotalFrames at the run pose's 5.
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

                            // The Uzi muzzle sits at (80, 33), 5 units higher than weapon 0's 38.
                            // Facing left moves it to X 0 and reverses the velocity to (-10, 0).
                            GunOffset = new Vector2(80, 33);
                            ProjectileVelocity = new Vector2(10, 0);

                            if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                            {
                                GunOffset.X = 0;
                                ProjectileVelocity.X = -ProjectileVelocity.X;
                            }

                            // FireMachineGun, then the timer reset and return. With X held, this
                            // path repeats every time WeaponTimer reaches BulletRate.
                            FireMachineGun(GunOffset, ProjectileVelocity);
                            WeaponTimer = 0;
                            return;
                        }
                    }

                    if (Jumping == false && Ducking == true)
                    {
                        if (MovingLeft == false && MovingRight == false)
                        {
                            // A crouched Uzi shows one frame of the Uzi duck sheet unless the
                            // duck-fire clip is still playing.
                            if (Callanix.SpriteSheet != CallanixDuckFireUziTexture || Callanix.SpriteSheet == CallanixDuckFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1)
                            {
                                Callanix.SpriteSheet = CallanixRunDuckUziTexture;
                                Callanix.TotalFrames = 1;
                            }

                            // A crouched Uzi shot: a 3-frame clip that does not repeat, started
                            // without resetting CurrentFrame.
                            if (gamePadState.Buttons.X == ButtonState.Pressed && WeaponTimer >= BulletRate)
                            {
                                Callanix.SpriteSheet = CallanixDuckFireUziTexture;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 3;
                                Callanix.IsRepeating = false;

                                // The crouched Uzi muzzle is (76, 56). Facing left uses X 0 and
                                // reverses the velocity.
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

                        // Either direction set means crawling; the precedence reads as MovingLeft
                        // || (MovingRight == true).
                        if (MovingLeft || MovingRight == true)
                        {
                            // The Uzi crawl pose, 6 frames at speed 150, is reapplied each call
                            // unless the crawl-fire clip is still playing.
                            if (Callanix.SpriteSheet != CallanixDuckRunFireUziTexture || Callanix.SpriteSheet == CallanixDuckRunFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1)
                            {
                                Callanix.SpriteSheet = CallanixRunDuckUziTexture;
                                Callanix.TotalFrames = 6;
                                Callanix.AnimationSpeed = 150;
                            }

                            if (gamePadState.Buttons.X == ButtonState.Pressed && WeaponTimer >= BulletRate)
                            {
                                Callanix.SpriteSheet = CallanixDuckRunFireUziTexture;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 3;
                                Callanix.IsRepeating = false;

                                // The crawl-fire shot uses the crouched muzzle (76, 56) and
                                // velocity (10, 0), mirrored when facing left.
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

                    if (LookingUp == true && Jumping == false)
                    {
                        if (MovingLeft == true || MovingRight == true)
                        {
                            // A running look-up pose with the Uzi: a looping 5-frame sheet whose
                            // facing follows the stick only while no fire-up clip is playing.
                            if (Callanix.SpriteSheet != CallanixRunFireUpUziTexture || Callanix.SpriteSheet == CallanixRunFireUpUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1)
                            {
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

                            // A running up-shot with the Uzi fires while X is held, playing a
                            // 5-frame clip that does not repeat.
                            if (gamePadState.Buttons.X == ButtonState.Pressed && WeaponTimer >= BulletRate)
                            {
                                Callanix.SpriteSheet = CallanixRunFireUpUziTexture;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 5;
                                Callanix.IsRepeating = false;

                                GunOffset = new Vector2(42, 8);
                                ProjectileVelocity = new Vector2(0, -10);

                                // Here the sideways part needs a tilt past 0.5, not 0.4. A tilt of
                                // 0.45 still fires straight up, while 0.6 gives (10, -10).
                                if (gamePadState.ThumbSticks.Left.X < -0.5)
                                {
                                    ProjectileVelocity.X = -10;
                                }
                                if (gamePadState.ThumbSticks.Left.X > 0.5)
                                {
                                    ProjectileVelocity.X = 10;
                                }
                                // Facing left moves the muzzle to X 58 only; the velocity keeps
                                // whatever sideways part the stick gave it.
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 58;
                                }

                                FireMachineGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
                        }

                        if (MovingLeft == false && MovingRight == false)
                        {
                            // Standing while looking up holds frame 0 of the Uzi look-up run sheet
                            // as a 1-frame clip once no fire-up clip is playing.
                            if (Callanix.SpriteSheet != CallanixFireUpUziTexture || Callanix.SpriteSheet == CallanixFireUpUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1)
                            {
                                Callanix.SpriteSheet = CallanixRunLookUpUziTexture;
                                Callanix.CurrentFrame = 0;
                                Callanix.TotalFrames = 1;
                                Callanix.AnimationSpeed = 100;
                            }

                            // A standing up-shot goes straight up at (0, -10). MovingLeft and
                            // MovingRight are both false here, so stick X is exactly 0 and no
                            // sideways part is added.
                            if (gamePadState.Buttons.X == ButtonState.Pressed && WeaponTimer >= BulletRate)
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

                                // FireMachineGun with the up-shot values, then the timer reset and
                                // return.
                                FireMachineGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
                        }
                    }
                }

                #endregion

                #region Starting weapon animations (spread)

                // Weapon 2 ground block: the same poses and Uzi sheets as weapon 1, with every
                // shot sent to FireSpreadGun.
                if (Callanix.CurrentWeapon == 2)
                {
                    // Animations
                    if (Jumping == false && Shooting == false && Ducking == false && LookingUp == false)
                    {
                        if (MovingLeft == true)
                        {
                            if (Callanix.SpriteSheet != CallanixRunFireUziTexture || Callanix.SpriteSheet == CallanixRunFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1)
                            {
                                Callanix.SpriteSheet = CallanixRunUziTexture;
                                Callanix.TotalFrames = 5;
                                Callanix.Flipper = SpriteEffects.FlipHorizontally;
                            }
                        }

                        if (MovingRight == true)
                        {
                            if (Callanix.SpriteSheet != CallanixRunFireUziTexture || Callanix.SpriteSheet == CallanixRunFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1)
                            {
                                Callanix.SpriteSheet = CallanixRunUziTexture;
                                Callanix.TotalFrames = 5;
                                Callanix.Flipper = SpriteEffects.None;
                            }
                        }

                        if (MovingLeft == false && MovingRight == false)
                        {
                            // The idle pose comes back once the standing fire clip is on its last
                            // frame, index 5 of 6.
                            if (Callanix.SpriteSheet == CallanixFireUziTexture && Callanix.CurrentFrame == Callanix.TotalFrames - 1 || Callanix.SpriteSheet != CallanixFireUziTexture)
                            {
                                Callanix.CurrentFrame = 0;
                                Callanix.AnimationSpeed = 150;
                                Callanix.SpriteSheet = CallanixRunUziTexture;
                                Callanix.TotalFrames = 1;
                            }
                        }

                        // Held X fires whenever WeaponTimer has reached BulletRate.
                        if (gamePadState.Buttons.X == ButtonState.Pressed && WeaponTimer >= BulletRate)
                        {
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

                            // The level muzzle here is (80, 38) rather than weapon 1's (80, 33).
                            // Facing left uses X 0 and velocity (-10, 0).
                            GunOffset = new Vector2(80, 38);
                            ProjectileVelocity = new Vector2(10, 0);

                            if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                            {
                                GunOffset.X = 0;
                                ProjectileVelocity.X = -ProjectileVelocity.X;
                            }

                            // FireSpreadGun, the timer reset, then return.
                            FireSpreadGun(GunOffset, ProjectileVelocity);
                            WeaponTimer = 0;
                            return;
                        }
                    }

                    if (Jumping == false && Ducking == true)
                    {
                        if (MovingLeft == false && MovingRight == false)
                        {
                            if (Callanix.SpriteSheet != CallanixDuckFireUziTexture || Callanix.SpriteSheet == CallanixDuckFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1)
                            {
                                Callanix.SpriteSheet = CallanixRunDuckUziTexture;
                                Callanix.TotalFrames = 1;
                            }

                            if (gamePadState.Buttons.X == ButtonState.Pressed && WeaponTimer >= BulletRate)
                            {
                                Callanix.SpriteSheet = CallanixDuckFireUziTexture;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 3;
                                Callanix.IsRepeating = false;

                                // The crouched muzzle for this weapon is (76, 62), the same height
                                // as weapon 0 and lower than weapon 1's 56. Facing left uses X 0.
                                GunOffset = new Vector2(76, 62);
                                ProjectileVelocity = new Vector2(10, 0);

                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 0;
                                    ProjectileVelocity.X = -ProjectileVelocity.X;
                                }
                                // FireSpreadGun for the crouched shot, then the timer reset and
                                // return.
                                FireSpreadGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
                        }

                        if (MovingLeft || MovingRight == true)
                        {
                            if (Callanix.SpriteSheet != CallanixDuckRunFireUziTexture || Callanix.SpriteSheet == CallanixDuckRunFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1)
                            {
                                // The crawl pose, 6 frames at speed 150, is restored once the
                                // crawl-fire clip ends.
                                Callanix.SpriteSheet = CallanixRunDuckUziTexture;
                                Callanix.TotalFrames = 6;
                                Callanix.AnimationSpeed = 150;
                            }

                            if (gamePadState.Buttons.X == ButtonState.Pressed && WeaponTimer >= BulletRate)
                            {
                                Callanix.SpriteSheet = CallanixDuckRunFireUziTexture;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 3;
                                Callanix.IsRepeating = false;

                                // A crawling shot uses the same (76, 62) muzzle as the crouched
                                // one.
                                GunOffset = new Vector2(76, 62);
                                ProjectileVelocity = new Vector2(10, 0);

                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 0;
                                    ProjectileVelocity.X = -ProjectileVelocity.X;
                                }
                                // FireSpreadGun for the crawling shot, then the timer reset and
                                // return.
                                FireSpreadGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
                        }
                    }

                    if (LookingUp == true && Jumping == false)
                    {
                        if (MovingLeft == true || MovingRight == true)
                        {
                            if (Callanix.SpriteSheet != CallanixRunFireUpUziTexture || Callanix.SpriteSheet == CallanixRunFireUpUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1)
                            {
                                // The looping 5-frame look-up run. Facing is set only here, while
                                // no fire-up clip is playing.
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

                            if (gamePadState.Buttons.X == ButtonState.Pressed && WeaponTimer >= BulletRate)
                            {
                                Callanix.SpriteSheet = CallanixRunFireUpUziTexture;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 5;
                                Callanix.IsRepeating = false;

                                // A running up-shot from (42, 8) at (0, -10). A tilt past 0.4 adds
                                // ±10 sideways, so 0.45 already gives (10, -10) for this weapon.
                                GunOffset = new Vector2(42, 8);
                                ProjectileVelocity = new Vector2(0, -10);

                                if (gamePadState.ThumbSticks.Left.X < -0.4)
                                {
                                    ProjectileVelocity.X = -10;
                                }
                                if (gamePadState.ThumbSticks.Left.X > 0.4)
                                {
                                    ProjectileVelocity.X = 10;
                                }
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    // Facing left moves the muzzle to X 58 and leaves the velocity
                                    // as is.
                                    GunOffset.X = 58;
                                }

                                // FireSpreadGun, then the timer reset and return.
                                FireSpreadGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
                        }

                        if (MovingLeft == false && MovingRight == false)
                        {
                            if (Callanix.SpriteSheet != CallanixFireUpUziTexture || Callanix.SpriteSheet == CallanixFireUpUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1)
                            {
                                // Standing while looking up holds a single frame at index 0 once
                                // no fire-up clip is playing.
                                Callanix.SpriteSheet = CallanixRunLookUpUziTexture;
                                Callanix.CurrentFrame = 0;
                                Callanix.TotalFrames = 1;
                                Callanix.AnimationSpeed = 100;
                            }

                            if (gamePadState.Buttons.X == ButtonState.Pressed && WeaponTimer >= BulletRate)
                            {
                                Callanix.SpriteSheet = CallanixFireUpUziTexture;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 4;
                                Callanix.IsRepeating = false;

                                // A standing up-shot: straight up from (42, 8), or (58, 8) when
                                // facing left.
                                GunOffset = new Vector2(42, 8);
                                ProjectileVelocity = new Vector2(0, -10);

                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 58;
                                }

                                // FireSpreadGun, then the timer reset and return.
                                FireSpreadGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
                        }
                    }
                }

                #endregion

                #region Starting weapon animations (flame)

                // Weapon 3 ground block: the same layout and Uzi sheets as weapon 1, including its
                // (80, 33) and (76, 56) muzzles and the 0.5 diagonal threshold, with shots sent to
                // FireFlameGun.
                if (Callanix.CurrentWeapon == 3)
                {
                    // Animations
                    if (Jumping == false && Shooting == false && Ducking == false && LookingUp == false)
                    {
                        if (MovingLeft == true)
                        {
                            if (Callanix.SpriteSheet != CallanixRunFireUziTexture || Callanix.SpriteSheet == CallanixRunFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1)
                            {
                                Callanix.SpriteSheet = CallanixRunUziTexture;
                                Callanix.TotalFrames = 5;
                                Callanix.Flipper = SpriteEffects.FlipHorizontally;
                            }
                        }

                        if (MovingRight == true)
                        {
                            if (Callanix.SpriteSheet != CallanixRunFireUziTexture || Callanix.SpriteSheet == CallanixRunFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1)
                            {
                                Callanix.SpriteSheet = CallanixRunUziTexture;
                                Callanix.TotalFrames = 5;
                                Callanix.Flipper = SpriteEffects.None;
                            }
                        }

                        if (MovingLeft == false && MovingRight == false)
                        {
                            // The idle pose returns once the standing fire clip is on its last
                            // frame.
                            if (Callanix.SpriteSheet == CallanixFireUziTexture && Callanix.CurrentFrame == Callanix.TotalFrames - 1 || Callanix.SpriteSheet != CallanixFireUziTexture)
                            {
                                Callanix.CurrentFrame = 0;
                                Callanix.AnimationSpeed = 150;
                                Callanix.SpriteSheet = CallanixRunUziTexture;
                                Callanix.TotalFrames = 1;
                            }
                        }

                        // Held X fires whenever the cooldown has run out.
                        if (gamePadState.Buttons.X == ButtonState.Pressed && WeaponTimer >= BulletRate)
                        {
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

                            // The level muzzle is (80, 33), or X 0 with velocity (-10, 0) when
                            // facing left.
                            GunOffset = new Vector2(80, 33);
                            ProjectileVelocity = new Vector2(10, 0);

                            if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                            {
                                GunOffset.X = 0;
                                ProjectileVelocity.X = -ProjectileVelocity.X;
                            }

                            // FireFlameGun, then the timer reset and return.
                            FireFlameGun(GunOffset, ProjectileVelocity);
                            WeaponTimer = 0;
                            return;
                        }
                    }

                    if (Jumping == false && Ducking == true)
                    {
                        if (MovingLeft == false && MovingRight == false)
                        {
                            if (Callanix.SpriteSheet != CallanixDuckFireUziTexture || Callanix.SpriteSheet == CallanixDuckFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1)
                            {
                                Callanix.SpriteSheet = CallanixRunDuckUziTexture;
                                Callanix.TotalFrames = 1;
                            }

                            if (gamePadState.Buttons.X == ButtonState.Pressed && WeaponTimer >= BulletRate)
                            {
                                Callanix.SpriteSheet = CallanixDuckFireUziTexture;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 3;
                                Callanix.IsRepeating = false;

                                // The crouched muzzle is (76, 56), mirrored to X 0 when facing
                                // left.
                                GunOffset = new Vector2(76, 56);
                                ProjectileVelocity = new Vector2(10, 0);

                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 0;
                                    ProjectileVelocity.X = -ProjectileVelocity.X;
                                }

                                // FireFlameGun for the crouched shot, then the timer reset and
                                // return.
                                FireFlameGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
                        }

                        if (MovingLeft || MovingRight == true)
                        {
                            if (Callanix.SpriteSheet != CallanixDuckRunFireUziTexture || Callanix.SpriteSheet == CallanixDuckRunFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1)
                            {
                                Callanix.SpriteSheet = CallanixRunDuckUziTexture;
                                Callanix.TotalFrames = 6;
                                Callanix.AnimationSpeed = 150;
                            }

                            if (gamePadState.Buttons.X == ButtonState.Pressed && WeaponTimer >= BulletRate)
                            {
                                Callanix.SpriteSheet = CallanixDuckRunFireUziTexture;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 3;
                                Callanix.IsRepeating = false;

                                // A crawling shot uses the same crouched muzzle and velocity.
                                GunOffset = new Vector2(76, 56);
                                ProjectileVelocity = new Vector2(10, 0);

                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 0;
                                    ProjectileVelocity.X = -ProjectileVelocity.X;
                                }

                                // FireFlameGun for the crawling shot, then the timer reset and
                                // return.
                                FireFlameGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
                        }
                    }

                    if (LookingUp == true && Jumping == false)
                    {
                        if (MovingLeft == true || MovingRight == true)
                        {
                            if (Callanix.SpriteSheet != CallanixRunFireUpUziTexture || Callanix.SpriteSheet == CallanixRunFireUpUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1)
                            {
                                // The looping 5-frame look-up run, with facing taken from the
                                // stick.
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

                            if (gamePadState.Buttons.X == ButtonState.Pressed && WeaponTimer >= BulletRate)
                            {
                                Callanix.SpriteSheet = CallanixRunFireUpUziTexture;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 5;
                                Callanix.IsRepeating = false;

                                GunOffset = new Vector2(42, 8);
                                ProjectileVelocity = new Vector2(0, -10);

                                // The diagonal needs a tilt past 0.5: -0.7 gives (-10, -10), while
                                // -0.45 stays at (0, -10).
                                if (gamePadState.ThumbSticks.Left.X < -0.5)
                                {
                                    ProjectileVelocity.X = -10;
                                }
                                if (gamePadState.ThumbSticks.Left.X > 0.5)
                                {
                                    ProjectileVelocity.X = 10;
                                }
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 58;
                                }

                                // FireFlameGun with the up-shot values, then the timer reset and
                                // return.
                                FireFlameGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
                        }

                        if (MovingLeft == false && MovingRight == false)
                        {
                            if (Callanix.SpriteSheet != CallanixFireUpUziTexture || Callanix.SpriteSheet == CallanixFireUpUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1)
                            {
                                // Standing while looking up holds a single frame at index 0 once
                                // no fire-up clip is playing.
                                Callanix.SpriteSheet = CallanixRunLookUpUziTexture;
                                Callanix.CurrentFrame = 0;
                                Callanix.TotalFrames = 1;
                                Callanix.AnimationSpeed = 100;
                            }

                            if (gamePadState.Buttons.X == ButtonState.Pressed && WeaponTimer >= BulletRate)
                            {
                                Callanix.SpriteSheet = CallanixFireUpUziTexture;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 4;
                                Callanix.IsRepeating = false;

                                // A standing up-shot: straight up from (42, 8), or (58, 8) when
                                // facing left.
                                GunOffset = new Vector2(42, 8);
                                ProjectileVelocity = new Vector2(0, -10);

                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 58;
                                }

                                // FireFlameGun, then the timer reset and return.
                                FireFlameGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
                        }
                    }
                }

                #endregion

                #region Starting weapon animations (rocket)

                // Weapon 4 ground block: the same layout, Uzi sheets and offsets as weapon 1, with
                // every shot sent to FireRocketGun.
                if (Callanix.CurrentWeapon == 4)
                {
                    // Animations
                    if (Jumping == false && Shooting == false && Ducking == false && LookingUp == false)
                    {
                        if (MovingLeft == true)
                        {
                            if (Callanix.SpriteSheet != CallanixRunFireUziTexture || Callanix.SpriteSheet == CallanixRunFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1)
                            {
                                Callanix.SpriteSheet = CallanixRunUziTexture;
                                Callanix.TotalFrames = 5;
                                Callanix.Flipper = SpriteEffects.FlipHorizontally;
                            }
                        }

                        if (MovingRight == true)
                        {
                            if (Callanix.SpriteSheet != CallanixRunFireUziTexture || Callanix.SpriteSheet == CallanixRunFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1)
                            {
                                Callanix.SpriteSheet = CallanixRunUziTexture;
                                Callanix.TotalFrames = 5;
                                Callanix.Flipper = SpriteEffects.None;
                            }
                        }

                        if (MovingLeft == false && MovingRight == false)
                        {
                            // The idle pose returns once the standing fire clip is on index 5 of
                            // 6.
                            if (Callanix.SpriteSheet == CallanixFireUziTexture && Callanix.CurrentFrame == Callanix.TotalFrames - 1 || Callanix.SpriteSheet != CallanixFireUziTexture)
                            {
                                Callanix.CurrentFrame = 0;
                                Callanix.AnimationSpeed = 150;
                                Callanix.SpriteSheet = CallanixRunUziTexture;
                                Callanix.TotalFrames = 1;
                            }
                        }

                        // Held X fires whenever WeaponTimer has reached BulletRate, so BulletRate
                        // sets how far apart the shots are.
                        if (gamePadState.Buttons.X == ButtonState.Pressed && WeaponTimer >= BulletRate)
                        {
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

                            // The level muzzle is (80, 33), or X 0 with velocity (-10, 0) when
                            // facing left.
                            GunOffset = new Vector2(80, 33);
                            ProjectileVelocity = new Vector2(10, 0);

                            if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                            {
                                GunOffset.X = 0;
                                ProjectileVelocity.X = -ProjectileVelocity.X;
                            }

                            // FireRocketGun, then the timer reset and return.
                            FireRocketGun(GunOffset, ProjectileVelocity);
                            WeaponTimer = 0;
                            return;
                        }
                    }

                    if (Jumping == false && Ducking == true)
                    {
                        if (MovingLeft == false && MovingRight == false)
                        {
                            if (Callanix.SpriteSheet != CallanixDuckFireUziTexture || Callanix.SpriteSheet == CallanixDuckFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1)
                            {
                                Callanix.SpriteSheet = CallanixRunDuckUziTexture;
                                Callanix.TotalFrames = 1;
                            }

                            if (gamePadState.Buttons.X == ButtonState.Pressed && WeaponTimer >= BulletRate)
                            {
                                Callanix.SpriteSheet = CallanixDuckFireUziTexture;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 3;
                                Callanix.IsRepeating = false;

                                // The crouched muzzle is (76, 56), mirrored to X 0 when facing
                                // left.
                                GunOffset = new Vector2(76, 56);
                                ProjectileVelocity = new Vector2(10, 0);

                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 0;
                                    ProjectileVelocity.X = -ProjectileVelocity.X;
                                }
                                // FireRocketGun for the crouched shot, then the timer reset and
                                // return.
                                FireRocketGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
                        }

                        if (MovingLeft || MovingRight == true)
                        {
                            if (Callanix.SpriteSheet != CallanixDuckRunFireUziTexture || Callanix.SpriteSheet == CallanixDuckRunFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1)
                            {
                                Callanix.SpriteSheet = CallanixRunDuckUziTexture;
                                Callanix.TotalFrames = 6;
                                Callanix.AnimationSpeed = 150;
                            }

                            if (gamePadState.Buttons.X == ButtonState.Pressed && WeaponTimer >= BulletRate)
                            {
                                Callanix.SpriteSheet = CallanixDuckRunFireUziTexture;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 3;
                                Callanix.IsRepeating = false;

                                // A crawling shot uses the crouched muzzle and a level velocity.
                                GunOffset = new Vector2(76, 56);
                                ProjectileVelocity = new Vector2(10, 0);

                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 0;
                                    ProjectileVelocity.X = -ProjectileVelocity.X;
                                }

                                // FireRocketGun for the crawling shot, then the timer reset and
                                // return.
                                FireRocketGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
                        }
                    }

                    if (LookingUp == true && Jumping == false)
                    {
                        if (MovingLeft == true || MovingRight == true)
                        {
                            if (Callanix.SpriteSheet != CallanixRunFireUpUziTexture || Callanix.SpriteSheet == CallanixRunFireUpUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1)
                            {
                                // The looping 5-frame look-up run. Flipper follows the stick only
                                // while no fire-up clip is playing.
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

                            if (gamePadState.Buttons.X == ButtonState.Pressed && WeaponTimer >= BulletRate)
                            {
                                Callanix.SpriteSheet = CallanixRunFireUpUziTexture;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 5;
                                Callanix.IsRepeating = false;

                                GunOffset = new Vector2(42, 8);
                                ProjectileVelocity = new Vector2(0, -10);

                                // The sideways part needs a tilt past 0.5: a tilt of 0.8 gives
                                // (10, -10).
                                if (gamePadState.ThumbSticks.Left.X < -0.5)
                                {
                                    ProjectileVelocity.X = -10;
                                }
                                if (gamePadState.ThumbSticks.Left.X > 0.5)
                                {
                                    ProjectileVelocity.X = 10;
                                }
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 58;
                                }

                                // FireRocketGun with the up-shot values, then the timer reset and
                                // return.
                                FireRocketGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
                        }

                        if (MovingLeft == false && MovingRight == false)
                        {
                            if (Callanix.SpriteSheet != CallanixFireUpUziTexture || Callanix.SpriteSheet == CallanixFireUpUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1)
                            {
                                // Standing while looking up holds frame 0 of the Uzi look-up run
                                // sheet as a 1-frame clip.
                                Callanix.SpriteSheet = CallanixRunLookUpUziTexture;
                                Callanix.CurrentFrame = 0;
                                Callanix.TotalFrames = 1;
                                Callanix.AnimationSpeed = 100;
                            }

                            if (gamePadState.Buttons.X == ButtonState.Pressed && WeaponTimer >= BulletRate)
                            {
                                Callanix.SpriteSheet = CallanixFireUpUziTexture;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 4;
                                Callanix.IsRepeating = false;

                                // A standing up-shot goes straight up from (42, 8), or from (58,
                                // 8) when facing left.
                                GunOffset = new Vector2(42, 8);
                                ProjectileVelocity = new Vector2(0, -10);

                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 58;
                                }

                                FireRocketGun(GunOffset, ProjectileVelocity);
                                // Resetting the timer starts the cooldown. This is the method's
                                // last step, so the call ends here as well.
                                WeaponTimer = 0;
                            }
                        }
                    }
                }

                #endregion
            }
        }
    }
}
