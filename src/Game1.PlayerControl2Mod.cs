/*
 * Turns one frame of gamepad input into the player's movement, jumping, weapon swapping, grenade
 * throws and gunfire while the character rides a truck. The left stick moves the truck, and the
 * character's X is pinned to it. The right trigger throws grenades, the right shoulder swaps
 * weapons and the left trigger starts a jump. The right stick sets the aim and facing flags, which
 * the per-weapon blocks (CurrentWeapon 0 to 4) then turn into sprites and shots. State lives in
 * fields that persist between calls: gamePadState against previousGamePadState for press
 * detection, Jumping with JumpVelocity, the aim flags, WeaponTimer and the sprite fields. The aim
 * flags are set part-way down, so the airborne block near the top reads values from an earlier
 * call. Any swap or shot returns at once, which skips everything after it for that frame.
 */
#region Using Statements
using System.Timers;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
#endregion

namespace Callanix
{
    public partial class Game1 : Game
    {
        /// <summary>
        /// Runs once per update while this control scheme is in use; gameTime is passed through to
        /// UpdateAnimation so frame timing stays tied to the game clock. The method returns
        /// nothing; its effects are all on shared fields (Truck, Callanix, the aim and motion
        /// flags, WeaponTimer, GunOffset, ProjectileVelocity) and on the projectiles created by the
        /// Fire* calls. Reading gamePadState and previousGamePadState assumes both were captured
        /// for this frame before the call.
        /// </summary>
        public void PlayerControl2Mod(GameTime gameTime)
        {

            // When ControlLocked is true the whole body is skipped, so nothing moves, no flag
            // changes and no shot or sound happens. The character keeps whatever sprite and
            // position it had.
            if (!ControlLocked)
            {
                // Controller
                Truck.Position.X += gamePadState.ThumbSticks.Left.X * 2.5f;

                // Keeps the truck inside a 1280-pixel-wide play area. The right edge is 1280 minus
                // the truck's sprite width, so the whole sprite stays on screen. For example, a
                // SpriteWidth of 200 caps X at 1080, and a full left push from X = 1 gives -1.5,
                // which this clamps back to 0. Each call moves the truck by stick X times 2.5, so
                // a full push moves 2.5 pixels and a 0.4 push moves 1 pixel.
                if (Truck.Position.X < 0)
                    Truck.Position.X = 0;
                if (Truck.Position.X > 1280 - Truck.SpriteWidth)
                    Truck.Position.X = 1280 - Truck.SpriteWidth;

                // The character rides at a fixed 132 pixels right of the truck's left edge, so its
                // X is never moved by itself in this method. Moving the truck, including the clamp
                // above, is the only way the character's X changes here.
                Callanix.Position.X = Truck.Position.X + 132;

                // A throw needs the right trigger past 0.2 now and below 0.2 on the previous
                // frame. Holding the trigger therefore throws one grenade per press rather than
                // one per frame.
                if (gamePadState.Triggers.Right >= .2f)
                {
                    if (previousGamePadState.Triggers.Right < .2f)
                    {
                        // With no grenades left the press does nothing. The count is checked
                        // before it is decremented, so it cannot go below zero here.
                        if (Callanix.GrenadeAmmo > 0)
                        {
                            // The grenade starts 40 pixels below the character's position and
                            // inherits its current facing through Flipper. GrenadeAmmo is
                            // decremented and ShowLeftArm is called after each throw, in that
                            // order.
                            GenerateBoomStick(Callanix.Flipper, new Vector2(Callanix.Position.X, Callanix.Position.Y + 40));
                            Callanix.GrenadeAmmo--;
                            ShowLeftArm();
                        }
                    }
                }

                // Like the grenade trigger, the swap runs only on the frame the shoulder button
                // goes from released to pressed, so holding it does not swap back and forth every
                // frame.
                if (gamePadState.Buttons.RightShoulder == ButtonState.Pressed)
                {
                    if (previousGamePadState.Buttons.RightShoulder == ButtonState.Released)
                    {
                        GunEquipSE.Play();
                        // Exchanges the current weapon and ammo with the second weapon and ammo,
                        // using TempWeapon and TempAmmo as scratch. Doing it in this order keeps
                        // both pairs intact. For example, current 0 with ammo 5 and second 2 with
                        // ammo 30 become current 2 with ammo 30 and second 0 with ammo 5.
                        Callanix.TempWeapon = Callanix.CurrentWeapon;
                        Callanix.TempAmmo = Callanix.Ammo;
                        Callanix.CurrentWeapon = Callanix.SecondWeapon;
                        Callanix.Ammo = Callanix.SecondAmmo;
                        Callanix.SecondWeapon = Callanix.TempWeapon;
                        Callanix.SecondAmmo = Callanix.TempAmmo;
                        // Ends the frame right after the swap and the equip sound. The truck has
                        // already moved, but jumping, aim flags, facing and shooting all wait
                        // until the next call, so no shot can come from the old weapon on the swap
                        // frame.
                        return;
                    }
                }

                // Airborne shooting happens here, before the aim flags are recomputed further
                // down. Because of that, FiringUp, FiringDown and isFiring hold the values from
                // the last call that reached those assignments, which means one frame of lag
                // between stick and shot while in the air.
                if (Jumping)
                {

                    // Moves first using the old velocity and then applies Gravity. Screen Y grows
                    // downward, so the launch velocity of -10 rises until gravity brings it past
                    // zero. If Gravity were 0.5, the moves would be -10, -9.5, -9 and so on, and
                    // the character would stop rising after 20 calls.
                    Callanix.Position.Y += JumpVelocity;
                    JumpVelocity += Callanix.Gravity;

                    // Basic Gun
                    if (Callanix.CurrentWeapon == 0)
                    {
                        // These three checks put the idle jump pose back once a firing pose has
                        // played through its last frame (CurrentFrame at TotalFrames - 1). Each
                        // check applies only while the aim still matches that pose, so straight,
                        // up and down each fall back to their own idle jump sheet.
                        if (Callanix.SpriteSheet == CallanixJumpFireTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1 && FiringUp == false && FiringDown == false)
                            Callanix.SpriteSheet = CallanixJumpTexture;

                        if (Callanix.SpriteSheet == CallanixJumpFireUpTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1 && FiringUp == true && FiringDown == false)
                            Callanix.SpriteSheet = CallanixJumpLookUpTexture;

                        if (Callanix.SpriteSheet == CallanixJumpFireDownTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1 && FiringUp == false && FiringDown == true)
                            Callanix.SpriteSheet = CallanixJumpLookDownTexture;

                        // Shots are rate-limited by WeaponTimer reaching BulletRate. This method
                        // only resets the timer to 0 after a shot and never advances it. If the
                        // timer is not ready, control falls to the else branch further down.
                        if (isFiring == true && WeaponTimer >= BulletRate)
                        {
                            // FiringUp and FiringDown come from opposite ranges of the same stick
                            // axis, so at most one is true. Since isFiring is true here, exactly
                            // one of the three branches below runs whenever a shot is due.
                            if (FiringUp == false && FiringDown == false)
                            {
                                Callanix.SpriteSheet = CallanixJumpFireTexture;
                                Callanix.TotalFrames = 3;
                                Callanix.AnimationSpeed = 100;
                                // Airborne shots advance the animation at once with the new
                                // 3-frame, 100-speed settings. The ground shots below only set the
                                // sheet and leave the advance to other code.
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                // GunOffset is the muzzle position relative to Callanix.Position.
                                // Facing right, it sits 80 across and 38 down, and the mirrored
                                // sprite moves it to 20 across.
                                GunOffset = new Vector2(80, 38);
                                // Each shot speed component is 10. Facing left negates X, giving
                                // (-10, 0).
                                ProjectileVelocity = new Vector2(10, 0);
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 20;
                                    ProjectileVelocity.X = -ProjectileVelocity.X;
                                }
                                // Shots spawn at the character's position plus GunOffset and
                                // travel with ProjectileVelocity. Both are shared fields, so they
                                // must be fully set before this call.
                                FireGun(GunOffset, ProjectileVelocity);
                                // XNA's SoundEffect.Play(volume, pitch, pan): half volume, no
                                // pitch change, centred. In this method the basic gun plays its
                                // sound at the shot site, while the other weapons call their Fire*
                                // method with no sound here.
                                FireGunSE.Play(.5f, 0, 0);
                                // Restarts the cooldown so the next shot waits until WeaponTimer
                                // again reaches BulletRate.
                                WeaponTimer = 0;
                                // Leaves the method after the shot. The aim flags, facing,
                                // movement flags and the landing check do not run this frame, so a
                                // landing that happens during a shot frame is clamped on the next
                                // call.
                                return;
                            }

                            else if (FiringUp == true && FiringDown == false)
                            {
                                Callanix.SpriteSheet = CallanixJumpFireUpTexture;
                                Callanix.TotalFrames = 3;
                                Callanix.AnimationSpeed = 100;
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                // The muzzle for an upward shot sits at (46, 6) from the
                                // character's position. The base velocity points straight up at
                                // (0, -10).
                                GunOffset = new Vector2(46, 6);
                                ProjectileVelocity = new Vector2(0, -10);
                                // Pushing the left stick past 0.4 either way turns the shot into a
                                // diagonal. For example, a left-stick X of -0.6 gives (-10, -10),
                                // up and to the left. Between -0.4 and 0.4 it stays vertical.
                                if (gamePadState.ThumbSticks.Left.X < -.4)
                                {
                                    ProjectileVelocity.X = -10f;
                                }

                                if (gamePadState.ThumbSticks.Left.X > .4)
                                {
                                    ProjectileVelocity.X = 10f;
                                }
                                // Facing left moves the upward muzzle to X = 54 but leaves the
                                // velocity alone. Diagonal direction follows the left stick, not
                                // the facing.
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {

                                    GunOffset.X = 54;
                                }


                                FireGun(GunOffset, ProjectileVelocity);
                                FireGunSE.Play(.5f, 0, 0);

                                WeaponTimer = 0;
                                return;

                            }
                            else if (FiringUp == false && FiringDown == true)
                            {
                                Callanix.SpriteSheet = CallanixJumpFireDownTexture;
                                Callanix.TotalFrames = 3;
                                Callanix.AnimationSpeed = 100;
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                // Downward shots leave from (44, 80), lower on the sprite, at (0,
                                // 10). The same left-stick diagonal rule as the upward shot
                                // applies.
                                GunOffset = new Vector2(44, 80);
                                ProjectileVelocity = new Vector2(0, 10);
                                if (gamePadState.ThumbSticks.Left.X < -.4)
                                {
                                    ProjectileVelocity.X = -10f;
                                }

                                if (gamePadState.ThumbSticks.Left.X > .4)
                                {
                                    ProjectileVelocity.X = 10f;
                                }
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {

                                    // Facing left uses X = 54 here as well, the same value as the
                                    // upward shot. This makes the down offsets 44 and 54 rather
                                    // than a mirrored pair.
                                    GunOffset.X = 54;
                                }

                                FireGun(GunOffset, ProjectileVelocity);
                                FireGunSE.Play(.5f, 0, 0);

                                WeaponTimer = 0;
                                return;

                            }
                        }

                        else
                        {
                            // This branch runs when no shot is taken this frame: either the stick
                            // is not aimed, or the timer has not reached BulletRate. An aimed-up
                            // or aimed-down stick with a cooling weapon swaps the plain jump sheet
                            // for the look-up or look-down one. Sheets other than the plain jump
                            // sheet are left unchanged.
                            if (FiringUp == true && Callanix.SpriteSheet == CallanixJumpTexture)
                                Callanix.SpriteSheet = CallanixJumpLookUpTexture;

                            if (FiringDown == true && Callanix.SpriteSheet == CallanixJumpTexture)
                                Callanix.SpriteSheet = CallanixJumpLookDownTexture;
                        }
                    }

                    // Machine Gun
                    if (Callanix.CurrentWeapon == 1)
                    {
                        // The machine gun follows the same airborne pattern as the basic gun, but
                        // uses the Uzi sprite family. Spent firing poses still revert to the
                        // matching idle Uzi jump pose after their last frame.
                        if (Callanix.SpriteSheet == CallanixJumpFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1 && FiringUp == false && FiringDown == false)
                            Callanix.SpriteSheet = CallanixJumpUziTexture;

                        if (Callanix.SpriteSheet == CallanixJumpFireUpUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1 && FiringUp == true && FiringDown == false)
                            Callanix.SpriteSheet = CallanixJumpLookUpUziTexture;

                        if (Callanix.SpriteSheet == CallanixJumpFireDownUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1 && FiringUp == false && FiringDown == true)
                            Callanix.SpriteSheet = CallanixJumpLookDownUziTexture;

                        // The cooldown gate, branch choice and return are the same as for the
                        // basic gun. The differences are the Uzi sheets, FireMachineGun instead of
                        // FireGun, no sound at this level and a 0.5 diagonal threshold.
                        if (isFiring == true && WeaponTimer >= BulletRate)
                        {
                            if (FiringUp == false && FiringDown == false)
                            {
                                Callanix.SpriteSheet = CallanixJumpFireUziTexture;
                                Callanix.TotalFrames = 3;
                                Callanix.AnimationSpeed = 100;
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                GunOffset = new Vector2(80, 38);
                                ProjectileVelocity = new Vector2(10, 0);
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 20;
                                    ProjectileVelocity.X = -ProjectileVelocity.X;
                                }
                                // Uses the same straight-shot offset and mirroring as the basic
                                // gun. FireMachineGun gets the shared GunOffset and
                                // ProjectileVelocity.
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
                                GunOffset = new Vector2(46, 6);
                                ProjectileVelocity = new Vector2(0, -10);
                                // The diagonal threshold here is 0.5 rather than the basic gun's
                                // 0.4. A left-stick X of 0.45 diagonalises a basic-gun shot but
                                // leaves a machine-gun shot vertical.
                                if (gamePadState.ThumbSticks.Left.X < -.5f)
                                {
                                    ProjectileVelocity.X = -10f;
                                }

                                if (gamePadState.ThumbSticks.Left.X > .5f)
                                {
                                    ProjectileVelocity.X = 10f;
                                }
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {

                                    // Mirrored upward muzzle X of 54, with velocity unchanged, as
                                    // in the basic gun.
                                    GunOffset.X = 54;
                                }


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
                                // Downward machine-gun shot from (44, 80) at (0, 10). The left
                                // stick past ±0.5 adds a ±10 X component.
                                GunOffset = new Vector2(44, 80);
                                ProjectileVelocity = new Vector2(0, 10);
                                if (gamePadState.ThumbSticks.Left.X < -.5f)
                                {
                                    ProjectileVelocity.X = -10f;
                                }

                                if (gamePadState.ThumbSticks.Left.X > .5f)
                                {
                                    ProjectileVelocity.X = 10f;
                                }
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {

                                    GunOffset.X = 54;
                                }

                                FireMachineGun(GunOffset, ProjectileVelocity);

                                WeaponTimer = 0;
                                return;

                            }
                        }

                        else
                        {
                            // Non-firing airborne frame for the Uzi family: looking up or down
                            // swaps the plain Uzi jump sheet for its look variant, matching the
                            // basic-gun else branch.
                            if (FiringUp == true && Callanix.SpriteSheet == CallanixJumpUziTexture)
                                Callanix.SpriteSheet = CallanixJumpLookUpUziTexture;

                            if (FiringDown == true && Callanix.SpriteSheet == CallanixJumpUziTexture)
                                Callanix.SpriteSheet = CallanixJumpLookDownUziTexture;
                        }
                    }

                    // Spread Gun
                    if (Callanix.CurrentWeapon == 2)
                    {
                        // The spread gun reuses the Uzi jump sheets. Weapons 1 to 4 therefore look
                        // identical in the air and differ only in which Fire* method they call.
                        if (Callanix.SpriteSheet == CallanixJumpFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1 && FiringUp == false && FiringDown == false)
                            Callanix.SpriteSheet = CallanixJumpUziTexture;

                        if (Callanix.SpriteSheet == CallanixJumpFireUpUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1 && FiringUp == true && FiringDown == false)
                            Callanix.SpriteSheet = CallanixJumpLookUpUziTexture;

                        if (Callanix.SpriteSheet == CallanixJumpFireDownUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1 && FiringUp == false && FiringDown == true)
                            Callanix.SpriteSheet = CallanixJumpLookDownUziTexture;

                        // The cooldown check uses the same shared WeaponTimer and BulletRate as
                        // every other weapon. Swapping weapons does not reset the timer in this
                        // method.
                        if (isFiring == true && WeaponTimer >= BulletRate)
                        {
                            if (FiringUp == false && FiringDown == false)
                            {
                                Callanix.SpriteSheet = CallanixJumpFireUziTexture;
                                Callanix.TotalFrames = 3;
                                Callanix.AnimationSpeed = 100;
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                GunOffset = new Vector2(80, 38);
                                ProjectileVelocity = new Vector2(10, 0);
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 20;
                                    ProjectileVelocity.X = -ProjectileVelocity.X;
                                }
                                // Straight spread shot, from (80, 38) or mirrored X = 20, at ±10
                                // horizontal speed.
                                FireSpreadGun(GunOffset, ProjectileVelocity);

                                WeaponTimer = 0;
                                return;
                            }

                            else if (FiringUp == true && FiringDown == false)
                            {
                                Callanix.SpriteSheet = CallanixJumpFireUpUziTexture;
                                Callanix.TotalFrames = 3;
                                Callanix.AnimationSpeed = 100;
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                GunOffset = new Vector2(46, 6);
                                ProjectileVelocity = new Vector2(0, -10);
                                // Upward spread shots diagonalise when the left stick passes ±0.5.
                                if (gamePadState.ThumbSticks.Left.X < -.5f)
                                {
                                    ProjectileVelocity.X = -10f;
                                }

                                if (gamePadState.ThumbSticks.Left.X > .5f)
                                {
                                    ProjectileVelocity.X = 10f;
                                }
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {

                                    GunOffset.X = 54;
                                }


                                // FireSpreadGun gets the same up or diagonal velocity that a
                                // single-shot weapon would receive.
                                FireSpreadGun(GunOffset, ProjectileVelocity);

                                WeaponTimer = 0;
                                return;

                            }
                            else if (FiringUp == false && FiringDown == true)
                            {
                                Callanix.SpriteSheet = CallanixJumpFireDownUziTexture;
                                Callanix.TotalFrames = 3;
                                Callanix.AnimationSpeed = 100;
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                // Downward spread shot from (44, 80), mirrored to X = 54 when
                                // facing left.
                                GunOffset = new Vector2(44, 80);
                                ProjectileVelocity = new Vector2(0, 10);
                                if (gamePadState.ThumbSticks.Left.X < -.5f)
                                {
                                    ProjectileVelocity.X = -10f;
                                }

                                if (gamePadState.ThumbSticks.Left.X > .5f)
                                {
                                    ProjectileVelocity.X = 10f;
                                }
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {

                                    GunOffset.X = 54;
                                }

                                FireSpreadGun(GunOffset, ProjectileVelocity);

                                WeaponTimer = 0;
                                return;

                            }
                        }

                        else
                        {
                            // Non-firing airborne sprite swap for the spread gun, same as weapons
                            // 1 and 3 to 4.
                            if (FiringUp == true && Callanix.SpriteSheet == CallanixJumpUziTexture)
                                Callanix.SpriteSheet = CallanixJumpLookUpUziTexture;

                            if (FiringDown == true && Callanix.SpriteSheet == CallanixJumpUziTexture)
                                Callanix.SpriteSheet = CallanixJumpLookDownUziTexture;
                        }
                    }

                    // Flame Gun
                    if (Callanix.CurrentWeapon == 3)
                    {
                        // The flame gun's airborne handling matches the machine gun's apart from
                        // calling FireFlameGun. It shares the Uzi jump sheets and the same
                        // revert-after-last-frame rule.
                        if (Callanix.SpriteSheet == CallanixJumpFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1 && FiringUp == false && FiringDown == false)
                            Callanix.SpriteSheet = CallanixJumpUziTexture;

                        if (Callanix.SpriteSheet == CallanixJumpFireUpUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1 && FiringUp == true && FiringDown == false)
                            Callanix.SpriteSheet = CallanixJumpLookUpUziTexture;

                        if (Callanix.SpriteSheet == CallanixJumpFireDownUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1 && FiringUp == false && FiringDown == true)
                            Callanix.SpriteSheet = CallanixJumpLookDownUziTexture;

                        if (isFiring == true && WeaponTimer >= BulletRate)
                        {
                            if (FiringUp == false && FiringDown == false)
                            {
                                // Straight airborne flame shot. It uses the 3-frame Uzi jump
                                // firing pose at animation speed 100, advanced immediately.
                                Callanix.SpriteSheet = CallanixJumpFireUziTexture;
                                Callanix.TotalFrames = 3;
                                Callanix.AnimationSpeed = 100;
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                GunOffset = new Vector2(80, 38);
                                ProjectileVelocity = new Vector2(10, 0);
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 20;
                                    ProjectileVelocity.X = -ProjectileVelocity.X;
                                }
                                // FireFlameGun gets the straight offset and velocity. The return
                                // just after ends the frame, so the landing check waits until the
                                // next call.
                                FireFlameGun(GunOffset, ProjectileVelocity);

                                WeaponTimer = 0;
                                return;
                            }

                            else if (FiringUp == true && FiringDown == false)
                            {
                                Callanix.SpriteSheet = CallanixJumpFireUpUziTexture;
                                Callanix.TotalFrames = 3;
                                Callanix.AnimationSpeed = 100;
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                GunOffset = new Vector2(46, 6);
                                ProjectileVelocity = new Vector2(0, -10);
                                // Upward flame shots use the ±0.5 left-stick threshold for
                                // diagonals.
                                if (gamePadState.ThumbSticks.Left.X < -.5f)
                                {
                                    ProjectileVelocity.X = -10f;
                                }

                                if (gamePadState.ThumbSticks.Left.X > .5f)
                                {
                                    ProjectileVelocity.X = 10f;
                                }
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {

                                    GunOffset.X = 54;
                                }


                                FireFlameGun(GunOffset, ProjectileVelocity);

                                WeaponTimer = 0;
                                return;

                            }
                            else if (FiringUp == false && FiringDown == true)
                            {
                                Callanix.SpriteSheet = CallanixJumpFireDownUziTexture;
                                Callanix.TotalFrames = 3;
                                Callanix.AnimationSpeed = 100;
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                // Downward flame shot, same numbers as the other Uzi-family
                                // weapons.
                                GunOffset = new Vector2(44, 80);
                                ProjectileVelocity = new Vector2(0, 10);
                                if (gamePadState.ThumbSticks.Left.X < -.5f)
                                {
                                    ProjectileVelocity.X = -10f;
                                }

                                if (gamePadState.ThumbSticks.Left.X > .5f)
                                {
                                    ProjectileVelocity.X = 10f;
                                }
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {

                                    GunOffset.X = 54;
                                }

                                FireFlameGun(GunOffset, ProjectileVelocity);

                                WeaponTimer = 0;
                                return;

                            }
                        }

                        else
                        {
                            // Non-firing airborne sprite swap for the flame gun.
                            if (FiringUp == true && Callanix.SpriteSheet == CallanixJumpUziTexture)
                                Callanix.SpriteSheet = CallanixJumpLookUpUziTexture;

                            if (FiringDown == true && Callanix.SpriteSheet == CallanixJumpUziTexture)
                                Callanix.SpriteSheet = CallanixJumpLookDownUziTexture;
                        }
                    }

                    // Rocket Gun
                    if (Callanix.CurrentWeapon == 4)
                    {
                        // The rocket gun's airborne block is the last of the five and repeats the
                        // Uzi-family pattern with FireRocketGun.
                        if (Callanix.SpriteSheet == CallanixJumpFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1 && FiringUp == false && FiringDown == false)
                            Callanix.SpriteSheet = CallanixJumpUziTexture;

                        if (Callanix.SpriteSheet == CallanixJumpFireUpUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1 && FiringUp == true && FiringDown == false)
                            Callanix.SpriteSheet = CallanixJumpLookUpUziTexture;

                        if (Callanix.SpriteSheet == CallanixJumpFireDownUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1 && FiringUp == false && FiringDown == true)
                            Callanix.SpriteSheet = CallanixJumpLookDownUziTexture;

                        if (isFiring == true && WeaponTimer >= BulletRate)
                        {
                            if (FiringUp == false && FiringDown == false)
                            {
                                Callanix.SpriteSheet = CallanixJumpFireUziTexture;
                                Callanix.TotalFrames = 3;
                                Callanix.AnimationSpeed = 100;
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                GunOffset = new Vector2(80, 38);
                                ProjectileVelocity = new Vector2(10, 0);
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 20;
                                    ProjectileVelocity.X = -ProjectileVelocity.X;
                                }
                                // Straight rocket shot from (80, 38), or X = 20 with X velocity
                                // -10 when facing left.
                                FireRocketGun(GunOffset, ProjectileVelocity);

                                WeaponTimer = 0;
                                return;
                            }

                            else if (FiringUp == true && FiringDown == false)
                            {
                                Callanix.SpriteSheet = CallanixJumpFireUpUziTexture;
                                Callanix.TotalFrames = 3;
                                Callanix.AnimationSpeed = 100;
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                GunOffset = new Vector2(46, 6);
                                ProjectileVelocity = new Vector2(0, -10);
                                if (gamePadState.ThumbSticks.Left.X < -.5f)
                                {
                                    ProjectileVelocity.X = -10f;
                                }

                                if (gamePadState.ThumbSticks.Left.X > .5f)
                                {
                                    ProjectileVelocity.X = 10f;
                                }
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {

                                    GunOffset.X = 54;
                                }


                                // Upward rocket, vertical unless the left stick passes ±0.5.
                                FireRocketGun(GunOffset, ProjectileVelocity);

                                WeaponTimer = 0;
                                return;

                            }
                            else if (FiringUp == false && FiringDown == true)
                            {
                                Callanix.SpriteSheet = CallanixJumpFireDownUziTexture;
                                Callanix.TotalFrames = 3;
                                Callanix.AnimationSpeed = 100;
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                                GunOffset = new Vector2(44, 80);
                                ProjectileVelocity = new Vector2(0, 10);
                                if (gamePadState.ThumbSticks.Left.X < -.5f)
                                {
                                    ProjectileVelocity.X = -10f;
                                }

                                if (gamePadState.ThumbSticks.Left.X > .5f)
                                {
                                    ProjectileVelocity.X = 10f;
                                }
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {

                                    GunOffset.X = 54;
                                }

                                // Downward rocket from (44, 80) at (0, 10), or diagonal at (±10,
                                // 10).
                                FireRocketGun(GunOffset, ProjectileVelocity);

                                WeaponTimer = 0;
                                return;

                            }
                        }

                        else
                        {
                            // Non-firing airborne sprite swap for the rocket gun, the last of the
                            // jump branch.
                            if (FiringUp == true && Callanix.SpriteSheet == CallanixJumpUziTexture)
                                Callanix.SpriteSheet = CallanixJumpLookUpUziTexture;

                            if (FiringDown == true && Callanix.SpriteSheet == CallanixJumpUziTexture)
                                Callanix.SpriteSheet = CallanixJumpLookDownUziTexture;
                        }
                    }


                }

                else if (gamePadState.Triggers.Left >= .2f)
                {
                    // A jump starts whenever the left trigger is past 0.2 while not already
                    // jumping. This is not edge-detected, so holding the trigger relaunches on the
                    // first call after each landing.
                    Jumping = true;
                    JumpVelocity = -10;
                    // Lifting 10 pixels at once puts Y above StartingY. Without it, the landing
                    // check further down would see Y >= StartingY in this same call and clear
                    // Jumping before the jump began. For example, with StartingY 500, Y becomes
                    // 490 and the jump survives.
                    Callanix.Position.Y -= 10;
                    // Restarts the animation from frame 0 so the jump sheet begins at its first
                    // frame rather than mid-cycle from the previous sheet.
                    Callanix.CurrentFrame = 0;
                    Callanix.SpriteSheet = CallanixJumpTexture;
                    // Weapons 1 to 4 share the Uzi jump sheet. Only the basic gun (0) keeps the
                    // plain jump sheet.
                    if (Callanix.CurrentWeapon == 1 || Callanix.CurrentWeapon == 2 || Callanix.CurrentWeapon == 3 || Callanix.CurrentWeapon == 4)
                        Callanix.SpriteSheet = CallanixJumpUziTexture;

                    Callanix.TotalFrames = 3;
                    // Speed 150, slower than the 100 used by firing poses, is set before the
                    // immediate UpdateAnimation so the first jump frame uses it.
                    Callanix.AnimationSpeed = 150;
                    Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                }

                // Callanix Moving Left
                if (gamePadState.ThumbSticks.Left.X < 0f)
                {
                    // Motion flags follow the sign of the left stick's X, the same input that
                    // moved the truck. Left and right are kept mutually exclusive.
                    MovingLeft = true;
                    MovingRight = false;
                }
                // Callanix Moving Right
                if (gamePadState.ThumbSticks.Left.X > 0f)
                {
                    MovingRight = true;
                    MovingLeft = false;
                }
                // Callanix Not Moving Horizontally
                if (gamePadState.ThumbSticks.Left.X == 0)
                {
                    // Both motion flags are cleared only when X is exactly 0. Any small stick
                    // drift counts as moving in that direction.
                    MovingLeft = false;
                    MovingRight = false;
                }


                if (gamePadState.ThumbSticks.Right.Y < -.5f)
                {
                    // Ducking starts below -0.5 on the right stick's Y. Because FiringDown is set
                    // at -0.5 and below, a ducking character is also aiming down, so isFiring
                    // becomes true. The ground ducking branches turn that into a low horizontal
                    // shot.
                    Ducking = true;
                    LookingUp = false;
                }

                // At exactly -0.5 neither this check nor the one above matches, so Ducking keeps
                // its previous value for that frame.
                if (gamePadState.ThumbSticks.Right.Y > -.5f)
                {
                    Ducking = false;
                }

                if (gamePadState.ThumbSticks.Right.Y > .5f)
                {
                    Ducking = false;
                    LookingUp = true;
                }

                if (gamePadState.ThumbSticks.Left.Y < .5f)
                {
                    LookingUp = false;
                }

                // Callanix Jumping
                if (Callanix.Position.Y != Callanix.StartingY)
                {
                    // Any height other than ground level counts as airborne unless OnPlatform is
                    // set. Leaving the ground some other way (for example standing above StartingY
                    // off a platform) re-enables the jump physics on the next call.
                    if (!OnPlatform)
                        Jumping = true;
                }
                // Landing check: any height at or below ground level (Y >= StartingY in screen
                // space) snaps to StartingY and ends the jump. Because it runs after the airborne
                // check, it wins when both match.
                if (Callanix.Position.Y >= Callanix.StartingY)
                {
                    Callanix.Position.Y = Callanix.StartingY;
                    Jumping = false;
                }

                // Callanix Firing Left
                if (gamePadState.ThumbSticks.Right.X <= -.5f)
                {
                    // Horizontal aim needs the right stick at least 0.5 to one side. Between -0.5
                    // and 0.5 both horizontal flags are cleared by the check below.
                    FiringLeft = true;
                    FiringRight = false;
                }

                // Callanix Firing Right
                if (gamePadState.ThumbSticks.Right.X >= .5f)
                {

                    FiringRight = true;
                    FiringLeft = false;
                }
                // Callanix Not Firing Horizontally
                if (gamePadState.ThumbSticks.Right.X < .5f && gamePadState.ThumbSticks.Right.X > -.5f)
                {
                    FiringLeft = false;
                    FiringRight = false;
                }
                //Callanix Firing Down
                if (gamePadState.ThumbSticks.Right.Y <= -.5f)
                {

                    // Down aim is Right.Y at or below -0.5 and up aim is at or above 0.5. The two
                    // cannot both be true, which the weapon branches rely on.
                    FiringDown = true;
                }
                else
                {
                    FiringDown = false;
                }
                //Callanix Firing Up
                if ((gamePadState.ThumbSticks.Right.Y >= .5f))
                {

                    FiringUp = true;
                }
                else
                {
                    FiringUp = false;
                }
                // Callanix Fire State
                if (!FiringUp && !FiringRight && !FiringLeft && !FiringDown)
                {
                    // The two checks are exact complements, so isFiring is reassigned on each call
                    // that gets this far. It is true whenever the right stick is past 0.5 on any
                    // axis.
                    isFiring = false;
                }
                if (FiringUp || FiringRight || FiringLeft || FiringDown)
                {
                    isFiring = true;

                }
                // Callanix facing Left
                if (gamePadState.ThumbSticks.Right.X <= -0.1f)
                {
                    // Facing changes at a right-stick X of ±0.1, a much smaller threshold than the
                    // 0.5 needed to fire. A light push turns the character without shooting, and
                    // inside ±0.1 the last facing is kept.
                    Callanix.Flipper = SpriteEffects.FlipHorizontally;
                }
                // Callanix facing Right
                if (gamePadState.ThumbSticks.Right.X >= 0.1f)
                {
                    Callanix.Flipper = SpriteEffects.None;
                }
                // Basic Gun
                if (Callanix.CurrentWeapon == 0)
                {
                    // While the basic gun is equipped its Ammo is set back to 5 on every call, and
                    // nothing in this method spends it.
                    Callanix.Ammo = 5;
                    // Callanix Aiming Straight, Not Ducking and Not Jumping
                    if (!Jumping && FiringUp == false && Ducking == false && FiringDown == false)
                    {
                        // Callanix Moving Left
                        if (MovingLeft && !isFiring)
                        {
                            // A running frame replaces the sheet unless the firing sheet is still
                            // early in its run. Reverting is allowed from frame TotalFrames - 2,
                            // so with the 6-frame fire sheet frames 4 and 5 may switch back and
                            // frames 0 to 3 play out.
                            if (Callanix.SpriteSheet != CallanixFireTexture || (Callanix.SpriteSheet == CallanixFireTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 2))
                            {
                                Callanix.SpriteSheet = CallanixRunTexture;
                                Callanix.TotalFrames = 1;
                                // When not firing, a moving character faces its direction of
                                // travel. This overrides the right-stick facing set above for this
                                // frame.
                                Callanix.Flipper = SpriteEffects.FlipHorizontally;
                            }
                        }
                        // Callanix Moving Right
                        if (MovingRight && !isFiring)
                        {
                            if (Callanix.SpriteSheet != CallanixFireTexture || (Callanix.SpriteSheet == CallanixFireTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 2))
                            {
                                Callanix.SpriteSheet = CallanixRunTexture;
                                Callanix.TotalFrames = 1;
                                Callanix.Flipper = SpriteEffects.None;
                            }
                        }

                        // Callanix Not Moving
                        if (!MovingLeft && !MovingRight && !isFiring)
                        {
                            // Standing still, the fire sheet is kept until exactly its last frame
                            // (TotalFrames - 1, frame 5 of 6) and then replaced. Any other sheet
                            // is replaced at once.
                            if ((Callanix.SpriteSheet == CallanixFireTexture && Callanix.CurrentFrame == Callanix.TotalFrames - 1) || Callanix.SpriteSheet != CallanixFireTexture)
                            {
                                // The idle pose is the run sheet held at one frame, with
                                // CurrentFrame reset so it shows frame 0.
                                Callanix.CurrentFrame = 0;
                                Callanix.AnimationSpeed = 150;
                                Callanix.SpriteSheet = CallanixRunTexture;
                                Callanix.TotalFrames = 1;
                            }

                        }

                        // Callanix Firing
                        if (isFiring == true && WeaponTimer >= BulletRate)
                        {
                            // Ground straight shot from (80, 38) at (10, 0). In this branch
                            // FiringUp and FiringDown are false, so isFiring here means the stick
                            // is pushed left or right.
                            GunOffset = new Vector2(80, 38);
                            ProjectileVelocity = new Vector2(10, 0);
                            // Moving and standing set the same firing sheet values. Either way the
                            // 6-frame fire animation restarts from frame 0, which the running
                            // checks above then let play until frame 4.
                            if (MovingLeft || MovingRight)
                            {
                                Callanix.SpriteSheet = CallanixFireTexture;
                                Callanix.CurrentFrame = 0;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 6;
                                // IsRepeating false makes the fire animation a one-shot. The
                                // CurrentFrame tests above rely on this to tell when it has
                                // finished.
                                Callanix.IsRepeating = false;
                            }
                            if (!MovingLeft && !MovingRight)
                            {
                                Callanix.SpriteSheet = CallanixFireTexture;
                                Callanix.CurrentFrame = 0;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 6;
                                Callanix.IsRepeating = false;
                            }
                            // Mirroring uses the Flipper already settled this frame: the
                            // right-stick facing, then possibly the running direction.
                            if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                            {
                                GunOffset.X = 20;
                                ProjectileVelocity.X = -ProjectileVelocity.X;
                            }
                            FireGun(GunOffset, ProjectileVelocity);
                            FireGunSE.Play(.5f, 0, 0);
                            WeaponTimer = 0;
                            return;
                        }

                    }
                    // Callanix Ducking, Not Jumping, and Not Aiming Up
                    else if (!Jumping && Ducking == true)
                    {
                        // Callanix Ducking and Not Moving
                        if (!MovingLeft && !MovingRight)
                        {
                            // The ducking idle sheet replaces anything except a firing duck pose
                            // that has not yet reached its last frame (TotalFrames - 1, frame 2 of
                            // 3). Since a ducking stick also counts as firing, the !isFiring guard
                            // below rarely lets it through while ducking.
                            if (Callanix.SpriteSheet != CallanixDuckFireTexture || (Callanix.SpriteSheet == CallanixDuckFireTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))
                            {
                                if (!isFiring)
                                {
                                    Callanix.SpriteSheet = CallanixRunDuckTexture;
                                    Callanix.TotalFrames = 1;
                                }
                            }

                            // Callanix Firing Ducking
                            if (isFiring == true && WeaponTimer >= BulletRate)
                            {
                                // The duck shot shows a 3-frame one-shot pose. The muzzle at (76,
                                // 62) is lower than the standing (80, 38) and mirrors to X = 24.
                                Callanix.SpriteSheet = CallanixDuckFireTexture;
                                Callanix.CurrentFrame = 0;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 3;
                                Callanix.IsRepeating = false;
                                GunOffset = new Vector2(76, 62);
                                // Ducking shots travel horizontally at ±10 even though the stick
                                // is aimed down. The duck branch never uses the down velocity.
                                ProjectileVelocity = new Vector2(10, 0);
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 24;
                                    ProjectileVelocity.X = -ProjectileVelocity.X;
                                }
                                FireGun(GunOffset, ProjectileVelocity);
                                FireGunSE.Play(.5f, 0, 0);
                                WeaponTimer = 0;
                                return;
                            }
                        }

                        // Callanix Ducking and  Moving
                        if (MovingLeft || MovingRight)
                        {
                            // Ducking while moving uses the same sheet rule as ducking still, and
                            // also sets speed 150 for the ducking sheet.
                            if (Callanix.SpriteSheet != CallanixDuckFireTexture || (Callanix.SpriteSheet == CallanixDuckFireTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))
                            {
                                if (!isFiring)
                                {
                                    Callanix.SpriteSheet = CallanixRunDuckTexture;
                                    Callanix.TotalFrames = 1;
                                    Callanix.AnimationSpeed = 150;
                                }
                            }

                            // Callanix Firing Ducking
                            if (isFiring == true && WeaponTimer >= BulletRate)
                            {
                                // A moving duck shot uses the same pose, offset and velocity as a
                                // stationary one, so movement does not change where low shots come
                                // from.
                                Callanix.SpriteSheet = CallanixDuckFireTexture;
                                Callanix.CurrentFrame = 0;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 3;
                                Callanix.IsRepeating = false;
                                GunOffset = new Vector2(76, 62);
                                ProjectileVelocity = new Vector2(10, 0);
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 24;
                                    ProjectileVelocity.X = -ProjectileVelocity.X;
                                }
                                FireGun(GunOffset, ProjectileVelocity);
                                FireGunSE.Play(.5f, 0, 0);
                                WeaponTimer = 0;
                                return;
                            }
                        }
                    }
                    // Callanix Looking Up and Not Jumping
                    if (FiringUp && !Jumping)
                    {
                        // Callanix Moving
                        if (MovingLeft || MovingRight)
                        {
                            // Ground look-up while moving. The run-look-up sheet replaces anything
                            // except a run-fire-up pose still before its last frame.
                            if (Callanix.SpriteSheet != CallanixRunFireUpTexture || (Callanix.SpriteSheet == CallanixRunFireUpTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))
                            {
                                if (!isFiring)
                                {
                                    Callanix.SpriteSheet = CallanixRunLookUpTexture;
                                    // IsRepeating is set back to true here, undoing the one-shot
                                    // setting left by a previous shot.
                                    Callanix.IsRepeating = true;
                                    Callanix.TotalFrames = 1;
                                    Callanix.AnimationSpeed = 100;
                                    // As with straight running, a moving character not firing
                                    // faces its travel direction.
                                    if (MovingLeft)
                                    {
                                        Callanix.Flipper = SpriteEffects.FlipHorizontally;
                                    }
                                    if (MovingRight)
                                    {
                                        Callanix.Flipper = SpriteEffects.None;
                                    }
                                }
                            }

                            // Callanix Firing Looking Up
                            if (isFiring == true && WeaponTimer >= BulletRate)
                            {
                                // The up shot uses a 4-frame one-shot pose from (42, 8), mirroring
                                // to X = 58. The ground offsets differ slightly from the airborne
                                // (46, 6) and 54.
                                Callanix.SpriteSheet = CallanixFireUpTexture;
                                Callanix.CurrentFrame = 0;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 4;
                                Callanix.IsRepeating = false;
                                GunOffset = new Vector2(42, 8);
                                ProjectileVelocity = new Vector2(0, -10);
                                // Same ±0.4 diagonal rule as the airborne basic-gun up shot. For
                                // example, Left.X = 0.7 gives (10, -10).
                                if (gamePadState.ThumbSticks.Left.X < -.4)
                                {
                                    ProjectileVelocity.X = -10f;
                                }

                                if (gamePadState.ThumbSticks.Left.X > .4)
                                {
                                    ProjectileVelocity.X = 10f;
                                }
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 58;
                                }

                                FireGun(GunOffset, ProjectileVelocity);
                                FireGunSE.Play(.5f, 0, 0);
                                WeaponTimer = 0;
                                return;
                            }
                        }

                        // Callanix Looking Up and Not Moving
                        if (!MovingLeft && !MovingRight)
                        {
                            // Standing and looking up resets to frame 0 of the run-look-up sheet
                            // when not firing, unless an up-fire pose is still mid-run.
                            if (Callanix.SpriteSheet != CallanixFireUpTexture || (Callanix.SpriteSheet == CallanixFireUpTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))
                            {
                                if (!isFiring)
                                {
                                    Callanix.SpriteSheet = CallanixRunLookUpTexture;
                                    Callanix.CurrentFrame = 0;
                                    Callanix.TotalFrames = 1;
                                    Callanix.AnimationSpeed = 100;
                                }
                            }

                            // Callanix Looking Up and Firing
                            if (isFiring == true && WeaponTimer >= BulletRate)
                            {
                                // The stationary up shot sets no horizontal component. Standing
                                // still means the left stick's X is exactly 0, so a diagonal test
                                // would never match anyway.
                                Callanix.SpriteSheet = CallanixFireUpTexture;
                                Callanix.CurrentFrame = 0;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 4;
                                Callanix.IsRepeating = false;
                                GunOffset = new Vector2(42, 8);
                                ProjectileVelocity = new Vector2(0, -10);
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 58;
                                }
                                FireGun(GunOffset, ProjectileVelocity);
                                FireGunSE.Play(.5f, 0, 0);
                                WeaponTimer = 0;
                                return;
                            }
                        }
                    }
                }
                // Machine Gun
                if (Callanix.CurrentWeapon == 1)
                {
                    // Callanix Aiming Straight, Not Ducking and Not Jumping
                    if (!Jumping && !FiringUp && Ducking == false && !FiringDown)
                    {
                        // Callanix Moving Left
                        if (MovingLeft && isFiring == false)
                        {
                            // The machine gun's ground states mirror the basic gun's with Uzi
                            // sheets. Running frames may replace the firing sheet from frame
                            // TotalFrames - 2.
                            if (Callanix.SpriteSheet != CallanixFireUziTexture || (Callanix.SpriteSheet == CallanixFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 2))
                            {
                                Callanix.SpriteSheet = CallanixRunUziTexture;
                                Callanix.TotalFrames = 1;
                                Callanix.Flipper = SpriteEffects.FlipHorizontally;
                            }
                        }
                        // Callanix Moving Right
                        if (MovingRight && !isFiring)
                        {
                            if (Callanix.SpriteSheet != CallanixFireUziTexture || (Callanix.SpriteSheet == CallanixFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 2))
                            {
                                Callanix.SpriteSheet = CallanixRunUziTexture;
                                Callanix.TotalFrames = 1;
                                Callanix.Flipper = SpriteEffects.None;
                            }
                        }

                        // Callanix Not Moving
                        if (MovingLeft == false && MovingRight == false && !isFiring)
                        {
                            // Standing still swaps back to the idle Uzi pose exactly at the fire
                            // sheet's last frame, or at once from any other sheet.
                            if ((Callanix.SpriteSheet == CallanixFireUziTexture && Callanix.CurrentFrame == Callanix.TotalFrames - 1) || Callanix.SpriteSheet != CallanixFireUziTexture)
                            {
                                Callanix.CurrentFrame = 0;
                                Callanix.AnimationSpeed = 150;
                                Callanix.SpriteSheet = CallanixRunUziTexture;
                                Callanix.TotalFrames = 1;
                            }
                        }

                        // Callanix Firing
                        if (isFiring == true && WeaponTimer >= BulletRate)
                        {
                            // These set the 6-frame one-shot Uzi fire pose but leave CurrentFrame
                            // alone, so the pose carries on from whatever frame the previous sheet
                            // left.
                            if (MovingLeft || MovingRight)
                            {
                                Callanix.SpriteSheet = CallanixFireUziTexture;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 6;
                                Callanix.IsRepeating = false;
                            }
                            if (!MovingLeft && !MovingRight)
                            {
                                Callanix.SpriteSheet = CallanixFireUziTexture;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 6;
                                Callanix.IsRepeating = false;
                            }
                            // Offset and velocity are set after the sheet here, with the same
                            // values as the basic gun: (80, 38) at ±10, mirrored to X = 20.
                            GunOffset = new Vector2(80, 38);
                            ProjectileVelocity = new Vector2(10, 0);
                            if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                            {
                                GunOffset.X = 20;
                                ProjectileVelocity.X = -ProjectileVelocity.X;
                            }
                            // FireMachineGun is responsible for the shot itself. Only the cooldown
                            // reset and return follow here.
                            FireMachineGun(GunOffset, ProjectileVelocity);
                            WeaponTimer = 0;
                            return;
                        }

                    }
                    // Callanix Ducking, Not Jumping, and Not Aiming Up
                    else if (!Jumping && Ducking == true)
                    {
                        // Callanix Ducking and Not Moving
                        if (MovingLeft == false && MovingRight == false)
                        {
                            // Ducking with the machine gun uses the Uzi duck sheets and the same
                            // last-frame rule as the basic gun.
                            if (Callanix.SpriteSheet != CallanixDuckFireUziTexture || (Callanix.SpriteSheet == CallanixDuckFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))
                            {
                                if (!isFiring)
                                {
                                    Callanix.SpriteSheet = CallanixRunDuckUziTexture;
                                    Callanix.TotalFrames = 1;
                                }
                            }

                            // Callanix Firing Ducking
                            if (isFiring == true && WeaponTimer >= BulletRate)
                            {
                                // Low machine-gun shot: 3-frame one-shot pose, muzzle (76, 62) or
                                // mirrored X = 24, horizontal ±10.
                                Callanix.SpriteSheet = CallanixDuckFireUziTexture;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 3;
                                Callanix.IsRepeating = false;
                                GunOffset = new Vector2(76, 62);
                                ProjectileVelocity = new Vector2(10, 0);
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 24;
                                    ProjectileVelocity.X = -ProjectileVelocity.X;
                                }
                                FireMachineGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
                        }

                        // Callanix Ducking and  Moving
                        if (MovingLeft || MovingRight)
                        {
                            // Moving duck idle for the machine gun also sets speed 150.
                            if (Callanix.SpriteSheet != CallanixDuckFireUziTexture || (Callanix.SpriteSheet == CallanixDuckFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))
                            {
                                if (!isFiring)
                                {
                                    Callanix.SpriteSheet = CallanixRunDuckUziTexture;
                                    Callanix.TotalFrames = 1;
                                    Callanix.AnimationSpeed = 150;
                                }
                            }

                            // Callanix Firing Ducking
                            if (isFiring == true && WeaponTimer >= BulletRate)
                            {
                                // A moving duck shot matches the stationary one.
                                Callanix.SpriteSheet = CallanixDuckFireUziTexture;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 3;
                                Callanix.IsRepeating = false;
                                GunOffset = new Vector2(76, 62);
                                ProjectileVelocity = new Vector2(10, 0);
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 24;
                                    ProjectileVelocity.X = -ProjectileVelocity.X;
                                }
                                FireMachineGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
                        }
                    }
                    // Callanix Looking Up and Not Jumping
                    if (FiringUp && !Jumping)
                    {
                        // Callanix Moving
                        if (MovingLeft || MovingRight)
                        {
                            // Machine-gun look-up while moving. It keeps the run-fire-up Uzi pose
                            // until its last frame, then the look-up run sheet with repeat on and
                            // facing from travel direction.
                            if (Callanix.SpriteSheet != CallanixRunFireUpUziTexture || (Callanix.SpriteSheet == CallanixRunFireUpUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))
                            {
                                if (!isFiring)
                                {
                                    Callanix.SpriteSheet = CallanixRunLookUpUziTexture;
                                    Callanix.IsRepeating = true;
                                    Callanix.TotalFrames = 1;
                                    Callanix.AnimationSpeed = 100;
                                    if (MovingLeft)
                                    {
                                        Callanix.Flipper = SpriteEffects.FlipHorizontally;
                                    }
                                    if (MovingRight)
                                    {
                                        Callanix.Flipper = SpriteEffects.None;
                                    }
                                }
                            }

                            // Callanix Firing Looking Up
                            if (isFiring == true && WeaponTimer >= BulletRate)
                            {
                                // Up shot from (42, 8), or X = 58 facing left, with a 4-frame
                                // one-shot pose.
                                Callanix.SpriteSheet = CallanixFireUpUziTexture;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 4;
                                Callanix.IsRepeating = false;
                                GunOffset = new Vector2(42, 8);
                                ProjectileVelocity = new Vector2(0, -10);
                                // The machine gun's ground diagonals need the left stick past
                                // ±0.5, against the basic gun's ±0.4.
                                if (gamePadState.ThumbSticks.Left.X < -.5f)
                                {
                                    ProjectileVelocity.X = -10f;
                                }

                                if (gamePadState.ThumbSticks.Left.X > .5f)
                                {
                                    ProjectileVelocity.X = 10f;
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

                        // Callanix Looking Up and Not Moving
                        if (!MovingLeft && !MovingRight)
                        {
                            // Stationary look-up idle for the machine gun, reset to frame 0 when
                            // not firing.
                            if (Callanix.SpriteSheet != CallanixFireUpUziTexture || (Callanix.SpriteSheet == CallanixFireUpUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))
                            {
                                if (!isFiring)
                                {
                                    Callanix.SpriteSheet = CallanixRunLookUpUziTexture;
                                    Callanix.CurrentFrame = 0;
                                    Callanix.TotalFrames = 1;
                                    Callanix.AnimationSpeed = 100;
                                }
                            }

                            // Callanix Looking Up and Firing
                            if (isFiring == true && WeaponTimer >= BulletRate)
                            {
                                // Stationary up shot, always straight up at (0, -10) because the
                                // left stick's X is 0 here.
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
                                FireMachineGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
                        }
                    }
                }

                // Spread Gun
                if (Callanix.CurrentWeapon == 2)
                {
                    // Callanix Aiming Straight, Not Ducking and Not Jumping
                    if (!Jumping && FiringUp == false && Ducking == false && FiringDown == false)
                    {
                        // Callanix Moving Left
                        if (MovingLeft && isFiring == false)
                        {
                            // The spread gun's ground handling follows the machine gun's, with the
                            // same Uzi sheets and thresholds. It differs only in calling
                            // FireSpreadGun.
                            if (Callanix.SpriteSheet != CallanixFireUziTexture || (Callanix.SpriteSheet == CallanixFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 2))
                            {
                                Callanix.SpriteSheet = CallanixRunUziTexture;
                                Callanix.TotalFrames = 1;
                                Callanix.Flipper = SpriteEffects.FlipHorizontally;
                            }
                        }
                        // Callanix Moving Right
                        if (MovingRight && !isFiring)
                        {
                            if (Callanix.SpriteSheet != CallanixFireUziTexture || (Callanix.SpriteSheet == CallanixFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 2))
                            {
                                Callanix.SpriteSheet = CallanixRunUziTexture;
                                Callanix.TotalFrames = 1;
                                Callanix.Flipper = SpriteEffects.None;
                            }
                        }

                        // Callanix Not Moving
                        if (MovingLeft == false && MovingRight == false && !isFiring)
                        {
                            // Idle revert at the fire sheet's last frame, same as the other
                            // Uzi-family weapons.
                            if ((Callanix.SpriteSheet == CallanixFireUziTexture && Callanix.CurrentFrame == Callanix.TotalFrames - 1) || Callanix.SpriteSheet != CallanixFireUziTexture)
                            {
                                Callanix.CurrentFrame = 0;
                                Callanix.AnimationSpeed = 150;
                                Callanix.SpriteSheet = CallanixRunUziTexture;
                                Callanix.TotalFrames = 1;
                            }
                        }

                        // Callanix Firing
                        if (isFiring == true && WeaponTimer >= BulletRate)
                        {
                            // The 6-frame one-shot fire pose is set without resetting
                            // CurrentFrame.
                            if (MovingLeft || MovingRight)
                            {
                                Callanix.SpriteSheet = CallanixFireUziTexture;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 6;
                                Callanix.IsRepeating = false;
                            }
                            if (!MovingLeft && !MovingRight)
                            {
                                Callanix.SpriteSheet = CallanixFireUziTexture;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 6;
                                Callanix.IsRepeating = false;
                            }
                            GunOffset = new Vector2(80, 38);
                            ProjectileVelocity = new Vector2(10, 0);
                            if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                            {
                                GunOffset.X = 20;
                                ProjectileVelocity.X = -ProjectileVelocity.X;
                            }
                            // Straight spread shot from the shared offset and velocity fields,
                            // then cooldown and return.
                            FireSpreadGun(GunOffset, ProjectileVelocity);

                            WeaponTimer = 0;
                            return;
                        }

                    }
                    // Callanix Ducking, Not Jumping, and Not Aiming Up
                    else if (!Jumping && Ducking == true)
                    {
                        // Callanix Ducking and Not Moving
                        if (MovingLeft == false && MovingRight == false)
                        {
                            // Spread-gun ducking idle, using the Uzi duck sheet.
                            if (Callanix.SpriteSheet != CallanixDuckFireUziTexture || (Callanix.SpriteSheet == CallanixDuckFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))
                            {
                                if (!isFiring)
                                {
                                    Callanix.SpriteSheet = CallanixRunDuckUziTexture;
                                    Callanix.TotalFrames = 1;
                                }
                            }

                            // Callanix Firing Ducking
                            if (isFiring == true && WeaponTimer >= BulletRate)
                            {
                                Callanix.SpriteSheet = CallanixDuckFireUziTexture;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 3;
                                Callanix.IsRepeating = false;
                                GunOffset = new Vector2(76, 62);
                                ProjectileVelocity = new Vector2(10, 0);
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 24;
                                    ProjectileVelocity.X = -ProjectileVelocity.X;
                                }
                                // Low horizontal spread shot from (76, 62), or (24, 62) facing
                                // left.
                                FireSpreadGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
                        }

                        // Callanix Ducking and  Moving
                        if (MovingLeft || MovingRight)
                        {
                            // Moving duck idle for the spread gun at speed 150.
                            if (Callanix.SpriteSheet != CallanixDuckFireUziTexture || (Callanix.SpriteSheet == CallanixDuckFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))
                            {
                                if (!isFiring)
                                {
                                    Callanix.SpriteSheet = CallanixRunDuckUziTexture;
                                    Callanix.TotalFrames = 1;
                                    Callanix.AnimationSpeed = 150;
                                }
                            }

                            // Callanix Firing Ducking
                            if (isFiring == true && WeaponTimer >= BulletRate)
                            {
                                Callanix.SpriteSheet = CallanixDuckFireUziTexture;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 3;
                                Callanix.IsRepeating = false;
                                GunOffset = new Vector2(76, 62);
                                ProjectileVelocity = new Vector2(10, 0);
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 24;
                                    ProjectileVelocity.X = -ProjectileVelocity.X;
                                }
                                // Moving duck spread shot, same numbers as stationary.
                                FireSpreadGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
                        }
                    }
                    // Callanix Looking Up and Not Jumping
                    if (FiringUp && Jumping == false)
                    {
                        // Callanix Moving
                        if (MovingLeft || MovingRight)
                        {
                            // Spread-gun look-up while moving, with facing taken from travel
                            // direction when not firing.
                            if (Callanix.SpriteSheet != CallanixRunFireUpUziTexture || (Callanix.SpriteSheet == CallanixRunFireUpUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))
                            {
                                if (!isFiring)
                                {
                                    Callanix.SpriteSheet = CallanixRunLookUpUziTexture;
                                    Callanix.IsRepeating = true;
                                    Callanix.TotalFrames = 1;
                                    Callanix.AnimationSpeed = 100;
                                    if (MovingLeft)
                                    {
                                        Callanix.Flipper = SpriteEffects.FlipHorizontally;
                                    }
                                    if (MovingRight)
                                    {
                                        Callanix.Flipper = SpriteEffects.None;
                                    }
                                }
                            }

                            // Callanix Firing Looking Up
                            if (isFiring == true && WeaponTimer >= BulletRate)
                            {
                                // Up spread shot from (42, 8) or mirrored X = 58.
                                Callanix.SpriteSheet = CallanixFireUpUziTexture;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 4;
                                Callanix.IsRepeating = false;
                                GunOffset = new Vector2(42, 8);
                                ProjectileVelocity = new Vector2(0, -10);
                                // Diagonal when the left stick passes ±0.5, giving (±10, -10).
                                if (gamePadState.ThumbSticks.Left.X < -.5f)
                                {
                                    ProjectileVelocity.X = -10f;
                                }

                                if (gamePadState.ThumbSticks.Left.X > .5f)
                                {
                                    ProjectileVelocity.X = 10f;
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

                        // Callanix Looking Up and Not Moving
                        if (!MovingLeft && !MovingRight)
                        {
                            // Stationary look-up idle for the spread gun.
                            if (Callanix.SpriteSheet != CallanixFireUpUziTexture || (Callanix.SpriteSheet == CallanixFireUpUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))
                            {
                                if (!isFiring)
                                {
                                    Callanix.SpriteSheet = CallanixRunLookUpUziTexture;
                                    Callanix.CurrentFrame = 0;
                                    Callanix.TotalFrames = 1;
                                    Callanix.AnimationSpeed = 100;
                                }
                            }

                            // Callanix Looking Up and Firing
                            if (isFiring == true && WeaponTimer >= BulletRate)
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
                                // Stationary up spread shot at (0, -10).
                                FireSpreadGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
                        }
                    }
                }

                // Flame Gun
                if (Callanix.CurrentWeapon == 3)
                {
                    // Callanix Aiming Straight, Not Ducking and Not Jumping
                    if (!Jumping && FiringDown == false && Ducking == false && FiringUp == false)
                    {
                        // Callanix Moving Left
                        if (MovingLeft && isFiring == false)
                        {
                            // The flame gun's ground block repeats the Uzi-family pattern with
                            // FireFlameGun. Its straight-aim condition tests the same four flags
                            // in a different order.
                            if (Callanix.SpriteSheet != CallanixFireUziTexture || (Callanix.SpriteSheet == CallanixFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 2))
                            {
                                Callanix.SpriteSheet = CallanixRunUziTexture;
                                Callanix.TotalFrames = 1;
                                Callanix.Flipper = SpriteEffects.FlipHorizontally;
                            }
                        }
                        // Callanix Moving Right
                        if (MovingRight && !isFiring)
                        {
                            if (Callanix.SpriteSheet != CallanixFireUziTexture || (Callanix.SpriteSheet == CallanixFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 2))
                            {
                                Callanix.SpriteSheet = CallanixRunUziTexture;
                                Callanix.TotalFrames = 1;
                                Callanix.Flipper = SpriteEffects.None;
                            }
                        }

                        // Callanix Not Moving
                        if (MovingLeft == false && MovingRight == false && !isFiring)
                        {
                            // The idle Uzi pose returns at the fire sheet's last frame.
                            if ((Callanix.SpriteSheet == CallanixFireUziTexture && Callanix.CurrentFrame == Callanix.TotalFrames - 1) || Callanix.SpriteSheet != CallanixFireUziTexture)
                            {
                                Callanix.CurrentFrame = 0;
                                Callanix.AnimationSpeed = 150;
                                Callanix.SpriteSheet = CallanixRunUziTexture;
                                Callanix.TotalFrames = 1;
                            }
                        }

                        // Callanix Firing
                        if (isFiring == true && WeaponTimer >= BulletRate)
                        {
                            // Flame fire pose: 6 frames, one-shot, CurrentFrame left as is.
                            if (MovingLeft || MovingRight)
                            {
                                Callanix.SpriteSheet = CallanixFireUziTexture;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 6;
                                Callanix.IsRepeating = false;
                            }
                            if (!MovingLeft && !MovingRight)
                            {
                                Callanix.SpriteSheet = CallanixFireUziTexture;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 6;
                                Callanix.IsRepeating = false;
                            }
                            GunOffset = new Vector2(80, 38);
                            ProjectileVelocity = new Vector2(10, 0);
                            if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                            {
                                GunOffset.X = 20;
                                ProjectileVelocity.X = -ProjectileVelocity.X;
                            }
                            // Straight flame shot from (80, 38) or (20, 38), ±10 horizontal.
                            FireFlameGun(GunOffset, ProjectileVelocity);
                            WeaponTimer = 0;
                            return;
                        }

                    }
                    // Callanix Ducking, Not Jumping, and Not Aiming Up
                    else if (!Jumping && Ducking == true)
                    {
                        // Callanix Ducking and Not Moving
                        if (MovingLeft == false && MovingRight == false)
                        {
                            // Flame-gun ducking idle on the Uzi duck sheet.
                            if (Callanix.SpriteSheet != CallanixDuckFireUziTexture || (Callanix.SpriteSheet == CallanixDuckFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))
                            {
                                if (!isFiring)
                                {
                                    Callanix.SpriteSheet = CallanixRunDuckUziTexture;
                                    Callanix.TotalFrames = 1;
                                }
                            }

                            // Callanix Firing Ducking
                            if (isFiring == true && WeaponTimer >= BulletRate)
                            {
                                Callanix.SpriteSheet = CallanixDuckFireUziTexture;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 3;
                                Callanix.IsRepeating = false;
                                GunOffset = new Vector2(76, 62);
                                ProjectileVelocity = new Vector2(10, 0);
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 24;
                                    ProjectileVelocity.X = -ProjectileVelocity.X;
                                }
                                // Low flame shot from (76, 62), or X = 24 facing left.
                                FireFlameGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
                        }

                        // Callanix Ducking and  Moving
                        if (MovingLeft || MovingRight)
                        {
                            // Moving duck idle for the flame gun at speed 150.
                            if (Callanix.SpriteSheet != CallanixDuckFireUziTexture || (Callanix.SpriteSheet == CallanixDuckFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))
                            {
                                if (!isFiring)
                                {
                                    Callanix.SpriteSheet = CallanixRunDuckUziTexture;
                                    Callanix.TotalFrames = 1;
                                    Callanix.AnimationSpeed = 150;
                                }
                            }

                            // Callanix Firing Ducking
                            if (isFiring == true && WeaponTimer >= BulletRate)
                            {
                                Callanix.SpriteSheet = CallanixDuckFireUziTexture;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 3;
                                Callanix.IsRepeating = false;
                                GunOffset = new Vector2(76, 62);
                                ProjectileVelocity = new Vector2(10, 0);
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 24;
                                    ProjectileVelocity.X = -ProjectileVelocity.X;
                                }
                                // Moving low flame shot with the same numbers.
                                FireFlameGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
                        }
                    }
                    // Callanix Looking Up and Not Jumping
                    if (FiringUp && Jumping == false)
                    {
                        // Callanix Moving
                        if (MovingLeft || MovingRight)
                        {
                            // Flame-gun look-up while moving.
                            if (Callanix.SpriteSheet != CallanixRunFireUpUziTexture || (Callanix.SpriteSheet == CallanixRunFireUpUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))
                            {
                                if (!isFiring)
                                {
                                    Callanix.SpriteSheet = CallanixRunLookUpUziTexture;
                                    Callanix.IsRepeating = true;
                                    Callanix.TotalFrames = 1;
                                    Callanix.AnimationSpeed = 100;
                                    if (MovingLeft)
                                    {
                                        Callanix.Flipper = SpriteEffects.FlipHorizontally;
                                    }
                                    if (MovingRight)
                                    {
                                        Callanix.Flipper = SpriteEffects.None;
                                    }
                                }
                            }

                            // Callanix Firing Looking Up
                            if (isFiring == true && WeaponTimer >= BulletRate)
                            {
                                // Up flame shot from (42, 8) with the 4-frame one-shot pose.
                                Callanix.SpriteSheet = CallanixFireUpUziTexture;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 4;
                                Callanix.IsRepeating = false;
                                GunOffset = new Vector2(42, 8);
                                ProjectileVelocity = new Vector2(0, -10);
                                // The left stick past ±0.5 turns the up flame shot diagonal.
                                if (gamePadState.ThumbSticks.Left.X < -.5f)
                                {
                                    ProjectileVelocity.X = -10f;
                                }

                                if (gamePadState.ThumbSticks.Left.X > .5f)
                                {
                                    ProjectileVelocity.X = 10f;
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

                        // Callanix Looking Up and Not Moving
                        if (!MovingLeft && !MovingRight)
                        {
                            // Stationary look-up idle for the flame gun.
                            if (Callanix.SpriteSheet != CallanixFireUpUziTexture || (Callanix.SpriteSheet == CallanixFireUpUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))
                            {
                                if (!isFiring)
                                {
                                    Callanix.SpriteSheet = CallanixRunLookUpUziTexture;
                                    Callanix.CurrentFrame = 0;
                                    Callanix.TotalFrames = 1;
                                    Callanix.AnimationSpeed = 100;
                                }
                            }

                            // Callanix Looking Up and Firing
                            if (isFiring == true && WeaponTimer >= BulletRate)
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
                                // Stationary up flame shot at (0, -10).
                                FireFlameGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
                        }
                    }
                }

                // Rocket Launcher
                if (Callanix.CurrentWeapon == 4)
                {
                    // Callanix Aiming Straight, Not Ducking and Not Jumping
                    if (!Jumping && FiringDown == false && Ducking == false && FiringUp == false)
                    {
                        // Callanix Moving Left
                        if (MovingLeft && isFiring == false)
                        {
                            // The rocket launcher's ground block is the last weapon block and
                            // follows the same Uzi-family pattern with FireRocketGun.
                            if (Callanix.SpriteSheet != CallanixFireUziTexture || (Callanix.SpriteSheet == CallanixFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 2))
                            {
                                Callanix.SpriteSheet = CallanixRunUziTexture;
                                Callanix.TotalFrames = 1;
                                Callanix.Flipper = SpriteEffects.FlipHorizontally;
                            }
                        }
                        // Callanix Moving Right
                        if (MovingRight && !isFiring)
                        {
                            if (Callanix.SpriteSheet != CallanixFireUziTexture || (Callanix.SpriteSheet == CallanixFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 2))
                            {
                                Callanix.SpriteSheet = CallanixRunUziTexture;
                                Callanix.TotalFrames = 1;
                                Callanix.Flipper = SpriteEffects.None;
                            }
                        }

                        // Callanix Not Moving
                        if (MovingLeft == false && MovingRight == false && !isFiring)
                        {
                            // Idle revert at exactly the fire sheet's last frame.
                            if ((Callanix.SpriteSheet == CallanixFireUziTexture && Callanix.CurrentFrame == Callanix.TotalFrames - 1) || Callanix.SpriteSheet != CallanixFireUziTexture)
                            {
                                Callanix.CurrentFrame = 0;
                                Callanix.AnimationSpeed = 150;
                                Callanix.SpriteSheet = CallanixRunUziTexture;
                                Callanix.TotalFrames = 1;
                            }
                        }

                        // Callanix Firing
                        if (isFiring == true && WeaponTimer >= BulletRate)
                        {
                            // Rocket fire pose: 6 frames, one-shot.
                            if (MovingLeft || MovingRight)
                            {
                                Callanix.SpriteSheet = CallanixFireUziTexture;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 6;
                                Callanix.IsRepeating = false;
                            }
                            if (!MovingLeft && !MovingRight)
                            {
                                Callanix.SpriteSheet = CallanixFireUziTexture;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 6;
                                Callanix.IsRepeating = false;
                            }
                            GunOffset = new Vector2(80, 38);
                            ProjectileVelocity = new Vector2(10, 0);
                            if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                            {
                                GunOffset.X = 20;
                                ProjectileVelocity.X = -ProjectileVelocity.X;
                            }
                            // Straight rocket from (80, 38) or (20, 38) at ±10 horizontal.
                            FireRocketGun(GunOffset, ProjectileVelocity);
                            WeaponTimer = 0;
                            return;
                        }

                    }
                    // Callanix Ducking, Not Jumping, and Not Aiming Up
                    else if (!Jumping && Ducking == true)
                    {
                        // Callanix Ducking and Not Moving
                        if (MovingLeft == false && MovingRight == false)
                        {
                            // Rocket ducking idle on the Uzi duck sheet.
                            if (Callanix.SpriteSheet != CallanixDuckFireUziTexture || (Callanix.SpriteSheet == CallanixDuckFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))
                            {
                                if (!isFiring)
                                {
                                    Callanix.SpriteSheet = CallanixRunDuckUziTexture;
                                    Callanix.TotalFrames = 1;
                                }
                            }

                            // Callanix Firing Ducking
                            if (isFiring == true && WeaponTimer >= BulletRate)
                            {
                                Callanix.SpriteSheet = CallanixDuckFireUziTexture;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 3;
                                Callanix.IsRepeating = false;
                                GunOffset = new Vector2(76, 62);
                                ProjectileVelocity = new Vector2(10, 0);
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 24;
                                    ProjectileVelocity.X = -ProjectileVelocity.X;
                                }
                                // Low rocket from (76, 62), or X = 24 facing left.
                                FireRocketGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
                        }

                        // Callanix Ducking and  Moving
                        if (MovingLeft || MovingRight)
                        {
                            // Moving duck idle for the rocket launcher at speed 150.
                            if (Callanix.SpriteSheet != CallanixDuckFireUziTexture || (Callanix.SpriteSheet == CallanixDuckFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))
                            {
                                if (!isFiring)
                                {
                                    Callanix.SpriteSheet = CallanixRunDuckUziTexture;
                                    Callanix.TotalFrames = 1;
                                    Callanix.AnimationSpeed = 150;
                                }
                            }

                            // Callanix Firing Ducking
                            if (isFiring == true && WeaponTimer >= BulletRate)
                            {
                                Callanix.SpriteSheet = CallanixDuckFireUziTexture;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 3;
                                Callanix.IsRepeating = false;
                                GunOffset = new Vector2(76, 62);
                                ProjectileVelocity = new Vector2(10, 0);
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)
                                {
                                    GunOffset.X = 24;
                                    ProjectileVelocity.X = -ProjectileVelocity.X;
                                }
                                // Moving low rocket, same numbers as stationary.
                                FireRocketGun(GunOffset, ProjectileVelocity);
                                WeaponTimer = 0;
                                return;
                            }
                        }
                    }
                    // Callanix Looking Up and Not Jumping
                    if (FiringUp && Jumping == false)
                    {
                        // Callanix Moving
                        if (MovingLeft || MovingRight)
                        {
                            // Rocket look-up while moving, with travel direction setting the
                            // facing when not firing.
                            if (Callanix.SpriteSheet != CallanixRunFireUpUziTexture || (Callanix.SpriteSheet == CallanixRunFireUpUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))
                            {
                                if (!isFiring)
                                {
                                    Callanix.SpriteSheet = CallanixRunLookUpUziTexture;
                                    Callanix.IsRepeating = true;
                                    Callanix.TotalFrames = 1;
                                    Callanix.AnimationSpeed = 100;
                                    if (MovingLeft)
                                    {
                                        Callanix.Flipper = SpriteEffects.FlipHorizontally;
                                    }
                                    if (MovingRight)
                                    {
                                        Callanix.Flipper = SpriteEffects.None;
                                    }
                                }
                            }

                            // Callanix Firing Looking Up
                            if (isFiring == true && WeaponTimer >= BulletRate)
                            {
                                // Up rocket from (42, 8) or mirrored X = 58, with the 4-frame
                                // one-shot pose.
                                Callanix.SpriteSheet = CallanixFireUpUziTexture;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 4;
                                Callanix.IsRepeating = false;
                                GunOffset = new Vector2(42, 8);
                                ProjectileVelocity = new Vector2(0, -10);
                                // The left stick past ±0.5 gives a diagonal rocket at (±10, -10).
                                if (gamePadState.ThumbSticks.Left.X < -.5f)
                                {
                                    ProjectileVelocity.X = -10f;
                                }

                                if (gamePadState.ThumbSticks.Left.X > .5f)
                                {
                                    ProjectileVelocity.X = 10f;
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

                        // Callanix Looking Up and Not Moving
                        if (!MovingLeft && !MovingRight)
                        {
                            // Stationary look-up idle for the rocket launcher.
                            if (Callanix.SpriteSheet != CallanixFireUpUziTexture || (Callanix.SpriteSheet == CallanixFireUpUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))
                            {
                                if (!isFiring)
                                {
                                    Callanix.SpriteSheet = CallanixRunLookUpUziTexture;
                                    Callanix.CurrentFrame = 0;
                                    Callanix.TotalFrames = 1;
                                    Callanix.AnimationSpeed = 100;
                                }
                            }

                            // Callanix Looking Up and Firing
                            if (isFiring == true && WeaponTimer >= BulletRate)
                            {
                                // Stationary up rocket at (0, -10).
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
                                FireRocketGun(GunOffset, ProjectileVelocity);
                                // This is the method's last shot site, so the call ends right
                                // after the cooldown reset even without a return.
                                WeaponTimer = 0;
                            }
                        }
                    }
                }

            }
        }
    }
}
