/*
 * Runs one frame of gamepad control for Callanix, who rides a truck. The left stick slides the
 * truck within a clamped horizontal range and Callanix follows it; Y throws a grenade, B swaps the
 * current and second weapon, A starts a jump, and X fires one of five weapons straight, up,
 * diagonally or down. The steps always run in the same order: horizontal movement, grenade, weapon
 * swap, then either airborne physics and airborne firing or the jump start, then the stick flags,
 * the landing check, and last the grounded pose and firing logic for the current weapon. A fresh
 * press is found by comparing gamePadState with previousGamePadState, while weapons 1 to 4 keep
 * firing for as long as X is held. Jumping, Ducking, LookingUp, MovingLeft, MovingRight,
 * WeaponTimer, GunOffset and ProjectileVelocity are Game1 fields that persist between calls, so
 * each frame acts on what earlier frames left in them, and a weapon swap or any shot returns at
 * once and ends that frame's handling.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Callanix
{
    public partial class Game1 : Game
    {
        /// <summary>
        /// The current frame's GameTime is passed on only to Callanix.UpdateAnimation, which is
        /// called when a jump starts or an airborne shot changes the sheet. The method returns
        /// nothing: its effects land on Truck, Callanix and Game1's shared fields, and on the
        /// GenerateBoomStick and Fire calls it makes. Callanix.CurrentWeapon selects the weapon
        /// from 0 to 4. Any other value still lets movement, jumping and the stick flags work, but
        /// no weapon block matches, so nothing fires.
        /// </summary>
        public void PlayerControl2(GameTime gameTime)
        {
            // While ControlLocked is true the whole body is skipped. This method then neither
            // moves the truck nor applies gravity, and the pose flags keep their old values. A
            // jump in progress holds its height and JumpVelocity here until control is unlocked.
            if (!ControlLocked)
            {
                //player control with left thumbstick
                Truck.Position.X += gamePadState.ThumbSticks.Left.X * 2.5f;

                // Keeps the truck's left edge at 0 or to the right of it. For example, at X 1 with
                // the stick fully left (-1), X becomes 1 - 2.5 = -1.5 and is set back to 0.
                if (Truck.Position.X < 0) Truck.Position.X = 0;
                // The right bound subtracts SpriteWidth, so the truck's right edge, not its left
                // edge, stops at 1280. A wider sprite gives a smaller maximum X.
                if (Truck.Position.X > 1280 - Truck.SpriteWidth) Truck.Position.X = 1280 - Truck.SpriteWidth;
                // Callanix rides 132 pixels from the truck's left edge. This runs after the clamp so
                // he stays on the truck at either bound.
                Callanix.Position.X = Truck.Position.X + 132;

                // The grenade goes only on a fresh Y press with at least one in stock, so
                // GrenadeAmmo never goes below zero here. It spawns 40 pixels below Callanix's
                // position and takes his current facing.
                if (gamePadState.Buttons.Y == ButtonState.Pressed && previousGamePadState.Buttons.Y == ButtonState.Released && Callanix.GrenadeAmmo > 0)
                {
                    GenerateBoomStick(Callanix.Flipper, new Vector2(Callanix.Position.X, Callanix.Position.Y + 40));
                    // The ammo test above runs before this decrement. With GrenadeAmmo at 1, one
                    // press throws and leaves 0, and every later Y press is ignored until the
                    // count is raised again.
                    Callanix.GrenadeAmmo -= 1;
                    ShowLeftArm();
                }

                //change weapon button
                if (gamePadState.Buttons.B == ButtonState.Pressed && previousGamePadState.Buttons.B == ButtonState.Released)
                {
                    // Swapping needs a fresh B press, so holding B does not flip weapons back and
                    // forth on every frame. The sound plays before the fields are exchanged.
                    GunEquipSE.Play();
                    // CurrentWeapon and Ammo trade places with SecondWeapon and SecondAmmo through
                    // the Temp fields. For example, weapon 0 with Ammo 5 and second weapon 1 with
                    // SecondAmmo 30 become CurrentWeapon 1 with Ammo 30 and SecondWeapon 0 with
                    // SecondAmmo 5. A second press swaps them back.
                    Callanix.TempWeapon = Callanix.CurrentWeapon;
                    Callanix.TempAmmo = Callanix.Ammo;

                    Callanix.CurrentWeapon = Callanix.SecondWeapon;
                    Callanix.Ammo = Callanix.SecondAmmo;

                    Callanix.SecondWeapon = Callanix.TempWeapon;
                    Callanix.SecondAmmo = Callanix.TempAmmo;
                    // Returning here ends the frame straight after the swap. Gravity, firing, the
                    // jump start, the stick flags and the landing check all wait for the next
                    // call, so a swap made in mid-air pauses the fall for one frame. The truck
                    // movement and the grenade check above have already run.
                    return;
                }

                // Airborne handling. Position moves by the current JumpVelocity first and gravity
                // is added afterwards, so each frame's step is the previous frame's velocity. If
                // Gravity were 0.5, a jump starting at -10 would rise by 10, 9.5, 9 and so on,
                // stop rising once the step reaches 0, then fall faster each frame. Nothing in
                // this branch writes Flipper, so Callanix keeps the facing he last had on the
                // ground.
                if (Jumping == true)
                {
                    Callanix.Position.Y += JumpVelocity;
                    JumpVelocity += Callanix.Gravity;
                    // Rifle in the air. The weapon blocks that follow are separate ifs, but
                    // nothing inside them changes CurrentWeapon, so at most one runs per frame.
                    // Each block first returns a finished firing animation to its idle jump sheet,
                    // then handles X, then turns the plain jump sheet into a look-up or look-down
                    // one.
                    if (Callanix.CurrentWeapon == 0)
                    {
                        // A firing sheet reverts only after CurrentFrame has reached its last
                        // frame and the aim flags still match it; with TotalFrames 3 that is frame
                        // 2. These flags still hold the previous frame's values, because the stick
                        // is read further down the method.
                        if (Callanix.SpriteSheet == CallanixJumpFireTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1 && LookingUp == false && Ducking == false)
                        {
                            Callanix.SpriteSheet = CallanixJumpTexture;
                        }

                        if (Callanix.SpriteSheet == CallanixJumpFireUpTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1 && LookingUp == true && Ducking == false)
                        {
                            Callanix.SpriteSheet = CallanixJumpLookUpTexture;
                        }

                        if (Callanix.SpriteSheet == CallanixJumpFireDownTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1 && LookingUp == false && Ducking == true)
                        {
                            Callanix.SpriteSheet = CallanixJumpLookDownTexture;
                        }

                        // The rifle needs a fresh X press even in the air, and WeaponTimer must
                        // have reached BulletRate. Only one of the three aim branches below can
                        // run. If Ducking and LookingUp were both true none would fire, but the
                        // stick checks below never leave both true.
                        if (gamePadState.Buttons.X == ButtonState.Pressed && previousGamePadState.Buttons.X == ButtonState.Released && WeaponTimer >= BulletRate)

                        {



                            // Straight shot, with neither flag set. Because the flags come from
                            // the previous frame's stick reading, pushing the stick up on the same
                            // frame as the X press still fires straight.
                            if (LookingUp == false && Ducking == false)

                            {



                                Callanix.SpriteSheet = CallanixJumpFireTexture;

                                Callanix.TotalFrames = 3;

                                Callanix.AnimationSpeed = 100;

                                // An airborne shot advances the new sheet at once through
                                // UpdateAnimation, with 3 frames at speed 100. Grounded shots only
                                // set the sheet. The animation is therefore updated on the frame
                                // the shot starts, even though the return below skips everything
                                // after it.
                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);





                                // Facing right, the muzzle is 80 pixels right and 38 down from
                                // Callanix's position. Facing left it moves to 20; 80 and 20 sum to
                                // 100, mirroring the point across a 100-pixel span.
                                GunOffset = new Vector2(80, 38);

                                // Ten pixels per update to the right; the sign is flipped below
                                // when Callanix faces left.
                                ProjectileVelocity = new Vector2(10, 0);



                                // Flipper alone decides the muzzle side and the direction; the
                                // stick plays no part. A straight shot in the air therefore goes
                                // the way Callanix last faced on the ground.
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)

                                {

                                    GunOffset.X = 20;

                                    ProjectileVelocity.X = -ProjectileVelocity.X;

                                }



                                // GunOffset and ProjectileVelocity are Game1 fields that every
                                // shot in this method reuses. Both are rebuilt before each call,
                                // so nothing carries over from an earlier shot.
                                FireGun(GunOffset, ProjectileVelocity);

                                // FireGunSE plays at volume 0.5 with pitch and pan 0. Only rifle
                                // shots play a sound in this method.
                                FireGunSE.Play(0.5f, 0, 0);



                                // With WeaponTimer reset to 0, the next shot from any weapon waits
                                // until WeaponTimer is back at or above BulletRate.
                                WeaponTimer = 0;

                                // Returning after the shot also skips the stick flags and the
                                // landing check for this frame. If this step carried Callanix to
                                // or past StartingY, he is snapped back on the next call, after
                                // gravity has moved him once more.
                                return;

                            }



                            else if (LookingUp == true && Ducking == false)

                            {



                                // Upward shot in the air, taken when LookingUp is true and Ducking
                                // false; it uses the up-firing jump sheet.
                                Callanix.SpriteSheet = CallanixJumpFireUpTexture;

                                Callanix.TotalFrames = 3;

                                Callanix.AnimationSpeed = 100;

                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);





                                // The muzzle sits 46 right of and 6 below Callanix's position.
                                // Facing left it moves to 54, and 46 + 54 = 100, the same
                                // 100-pixel mirror the straight shot uses.
                                GunOffset = new Vector2(46, 6);

                                ProjectileVelocity = new Vector2(0, -10);

                                // The rifle makes an upward shot diagonal once the stick passes
                                // 0.4 either way. For example, stick X -0.6 gives velocity (-10,
                                // -10), up and left, while stick X 0.3 leaves (0, -10), straight
                                // up. This reads the stick of this frame, not the flags.
                                if (gamePadState.ThumbSticks.Left.X < -0.4)

                                {

                                    ProjectileVelocity.X = -10;

                                }



                                if (gamePadState.ThumbSticks.Left.X > 0.4)

                                {

                                    ProjectileVelocity.X = 10;

                                }



                                // Only the muzzle follows the facing; the velocity comes from the
                                // stick alone. Facing left while pushing right therefore gives an
                                // up-right shot from the left-facing muzzle.
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)

                                {

                                    GunOffset.X = 54;

                                }



                                FireGun(GunOffset, ProjectileVelocity);

                                FireGunSE.Play(0.5f, 0, 0);



                                WeaponTimer = 0;

                                return;

                            }



                            else if (LookingUp == false && Ducking == true)

                            {



                                // Downward shot in the air, taken when Ducking is true and
                                // LookingUp false.
                                Callanix.SpriteSheet = CallanixJumpFireDownTexture;

                                Callanix.TotalFrames = 3;

                                Callanix.AnimationSpeed = 100;

                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);





                                // Shooting down from the air starts 80 pixels below Callanix's
                                // position and flies downward at 10 per frame.
                                GunOffset = new Vector2(44, 80);

                                ProjectileVelocity = new Vector2(0, 10);

                                // The same 0.4 diagonal rule as the upward shot, applied to a
                                // downward velocity: stick X 0.8 gives (10, 10), down and right.
                                if (gamePadState.ThumbSticks.Left.X < -0.4)

                                {

                                    ProjectileVelocity.X = -10;

                                }



                                if (gamePadState.ThumbSticks.Left.X > 0.4)

                                {

                                    ProjectileVelocity.X = 10;

                                }



                                // Facing left moves the muzzle X from 44 to 54 and leaves the
                                // 80-pixel drop unchanged.
                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)

                                {

                                    GunOffset.X = 54;

                                }



                                FireGun(GunOffset, ProjectileVelocity);

                                FireGunSE.Play(0.5f, 0, 0);



                                WeaponTimer = 0;

                                return;

                            }



                        }



                        // Once no firing sheet is showing, holding the stick up or down turns the
                        // plain jump sheet into the look-up or look-down one. Both checks start
                        // only from the plain jump sheet; nothing in this block turns a look sheet
                        // back into the plain one.
                        if (LookingUp == true && Callanix.SpriteSheet == CallanixJumpTexture)
                        {
                            Callanix.SpriteSheet = CallanixJumpLookUpTexture;
                        }

                        if (Ducking == true && Callanix.SpriteSheet == CallanixJumpTexture)
                        {
                            Callanix.SpriteSheet = CallanixJumpLookDownTexture;
                        }

                    }
                    // Weapon 1 in the air. From here on, weapons 1 to 4 share the same Uzi jump
                    // sheets and the same muzzle offsets as one another. They differ only in the
                    // fire method they call, and none of them plays a sound in this method.
                    if (Callanix.CurrentWeapon == 1)

                    {

                        // The same last-frame fallback as the rifle's, using the Uzi firing and
                        // idle jump sheets.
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



                        // There is no previousGamePadState test here. Holding X fires every time
                        // WeaponTimer reaches BulletRate, so BulletRate sets the rate of automatic
                        // fire.
                        if (gamePadState.Buttons.X == ButtonState.Pressed && WeaponTimer >= BulletRate)

                        {



                            if (LookingUp == false && Ducking == false)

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



                                // FireMachineGun gets the same offset and velocity a straight
                                // rifle shot would get.
                                FireMachineGun(GunOffset, ProjectileVelocity);



                                WeaponTimer = 0;

                                return;

                            }



                            else if (LookingUp == true && Ducking == false)

                            {



                                Callanix.SpriteSheet = CallanixJumpFireUpUziTexture;

                                Callanix.TotalFrames = 3;

                                Callanix.AnimationSpeed = 100;

                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);





                                GunOffset = new Vector2(46, 6);

                                ProjectileVelocity = new Vector2(0, -10);

                                // Weapons 1 to 4 need the stick past 0.5, not the rifle's 0.4,
                                // before an upward shot turns diagonal. Stick X -0.45 therefore
                                // fires straight up here but diagonally with the rifle.
                                if (gamePadState.ThumbSticks.Left.X < -0.5f)

                                {

                                    ProjectileVelocity.X = -10;

                                }



                                if (gamePadState.ThumbSticks.Left.X > 0.5f)

                                {

                                    ProjectileVelocity.X = 10;

                                }



                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)

                                {

                                    // Facing left moves the upward muzzle from 46 to 54, as it
                                    // does for the rifle.
                                    GunOffset.X = 54;

                                }



                                FireMachineGun(GunOffset, ProjectileVelocity);



                                WeaponTimer = 0;

                                return;

                            }



                            else if (LookingUp == false && Ducking == true)

                            {



                                Callanix.SpriteSheet = CallanixJumpFireDownUziTexture;

                                Callanix.TotalFrames = 3;

                                Callanix.AnimationSpeed = 100;

                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);





                                // Downward machine-gun shot from 44 right of and 80 below
                                // Callanix's position, heading down at 10 per update before the
                                // stick check.
                                GunOffset = new Vector2(44, 80);

                                ProjectileVelocity = new Vector2(0, 10);

                                // A stick beyond -0.5 or 0.5 adds a sideways part of 10, giving
                                // (-10, 10) or (10, 10).
                                if (gamePadState.ThumbSticks.Left.X < -0.5f)

                                {

                                    ProjectileVelocity.X = -10;

                                }



                                if (gamePadState.ThumbSticks.Left.X > 0.5f)

                                {

                                    ProjectileVelocity.X = 10;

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



                        // Moves from the plain Uzi jump sheet to the look-up or look-down sheet,
                        // as the rifle does with its own sheets.
                        if (LookingUp == true && Callanix.SpriteSheet == CallanixJumpUziTexture)
                        {
                            Callanix.SpriteSheet = CallanixJumpLookUpUziTexture;
                        }

                        if (Ducking == true && Callanix.SpriteSheet == CallanixJumpUziTexture)
                        {
                            Callanix.SpriteSheet = CallanixJumpLookDownUziTexture;
                        }

                    }



                    // Weapon 2 in the air. Its poses and offsets match weapon 1's exactly; only
                    // the call changes, to FireSpreadGun.
                    if (Callanix.CurrentWeapon == 2)

                    {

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



                        // Held X fires here too, limited only by WeaponTimer against BulletRate.
                        if (gamePadState.Buttons.X == ButtonState.Pressed && WeaponTimer >= BulletRate)

                        {



                            if (LookingUp == false && Ducking == false)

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



                                // FireSpreadGun receives one offset and one velocity, the same
                                // pair the other weapons get for a straight shot.
                                FireSpreadGun(GunOffset, ProjectileVelocity);



                                WeaponTimer = 0;

                                return;

                            }



                            else if (LookingUp == true && Ducking == false)

                            {



                                Callanix.SpriteSheet = CallanixJumpFireUpUziTexture;

                                Callanix.TotalFrames = 3;

                                Callanix.AnimationSpeed = 100;

                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);





                                GunOffset = new Vector2(46, 6);

                                ProjectileVelocity = new Vector2(0, -10);

                                // Upward spread shots follow the 0.5 diagonal rule, so stick X 0.7
                                // sends (10, -10).
                                if (gamePadState.ThumbSticks.Left.X < -0.5f)

                                {

                                    ProjectileVelocity.X = -10;

                                }



                                if (gamePadState.ThumbSticks.Left.X > 0.5f)

                                {

                                    ProjectileVelocity.X = 10;

                                }



                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)

                                {

                                    GunOffset.X = 54;

                                }



                                FireSpreadGun(GunOffset, ProjectileVelocity);



                                WeaponTimer = 0;

                                return;

                            }



                            else if (LookingUp == false && Ducking == true)

                            {



                                Callanix.SpriteSheet = CallanixJumpFireDownUziTexture;

                                Callanix.TotalFrames = 3;

                                Callanix.AnimationSpeed = 100;

                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);





                                GunOffset = new Vector2(44, 80);

                                ProjectileVelocity = new Vector2(0, 10);
                                


                              

                                {
                                    // The braces around these two checks form a plain block only.
                                    // The checks run unconditionally, just as in the other
                                    // downward branches.
                                    if (gamePadState.ThumbSticks.Left.X < -0.5f)

                                    {

                                        ProjectileVelocity.X = -10;

                                    }



                                    if (gamePadState.ThumbSticks.Left.X > 0.5f)

                                    {

                                        ProjectileVelocity.X = 10;

                                    }
                                }



                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)

                                {

                                    // Facing left sets the downward muzzle X to 54, as for every
                                    // weapon.
                                    GunOffset.X = 54;

                                }



                                FireSpreadGun(GunOffset, ProjectileVelocity);



                                WeaponTimer = 0;

                                return;

                            }



                        }



                        // Turns the plain Uzi jump sheet into a look sheet for the spread gun,
                        // once no firing sheet is showing.
                        if (LookingUp == true && Callanix.SpriteSheet == CallanixJumpUziTexture)
                        {
                            Callanix.SpriteSheet = CallanixJumpLookUpUziTexture;
                        }

                        if (Ducking == true && Callanix.SpriteSheet == CallanixJumpUziTexture)
                        {
                            Callanix.SpriteSheet = CallanixJumpLookDownUziTexture;
                        }

                    }



                    // Weapon 3 in the air. It calls FireFlameGun and otherwise uses the same
                    // sheets, offsets and 0.5 thresholds as weapons 1 and 2.
                    if (Callanix.CurrentWeapon == 3)

                    {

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



                        // Held X keeps firing whenever WeaponTimer has reached BulletRate.
                        if (gamePadState.Buttons.X == ButtonState.Pressed && WeaponTimer >= BulletRate)

                        {



                            if (LookingUp == false && Ducking == false)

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



                                // FireFlameGun gets the straight offset, (80, 38) or (20, 38) when
                                // facing left, with a horizontal velocity of 10 or -10.
                                FireFlameGun(GunOffset, ProjectileVelocity);



                                WeaponTimer = 0;

                                return;

                            }



                            else if (LookingUp == true && Ducking == false)

                            {



                                Callanix.SpriteSheet = CallanixJumpFireUpUziTexture;

                                Callanix.TotalFrames = 3;

                                Callanix.AnimationSpeed = 100;

                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);





                                GunOffset = new Vector2(46, 6);

                                ProjectileVelocity = new Vector2(0, -10);

                                // Upward flame shot: the stick beyond 0.5 either way adds a
                                // sideways 10 to the upward 10.
                                if (gamePadState.ThumbSticks.Left.X < -0.5f)

                                {

                                    ProjectileVelocity.X = -10;

                                }



                                if (gamePadState.ThumbSticks.Left.X > 0.5f)

                                {

                                    ProjectileVelocity.X = 10;

                                }



                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)

                                {

                                    GunOffset.X = 54;

                                }



                                FireFlameGun(GunOffset, ProjectileVelocity);



                                WeaponTimer = 0;

                                return;

                            }



                            else if (LookingUp == false && Ducking == true)

                            {



                                Callanix.SpriteSheet = CallanixJumpFireDownUziTexture;

                                Callanix.TotalFrames = 3;

                                Callanix.AnimationSpeed = 100;

                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);





                                GunOffset = new Vector2(44, 80);

                                ProjectileVelocity = new Vector2(0, 10);

                                if (gamePadState.ThumbSticks.Left.X < -0.5f)

                                {

                                    ProjectileVelocity.X = -10;

                                }



                                if (gamePadState.ThumbSticks.Left.X > 0.5f)

                                {

                                    ProjectileVelocity.X = 10;

                                }



                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)

                                {

                                    GunOffset.X = 54;

                                }



                                // Downward flame shot from (44, 80), or (54, 80) when facing left.
                                FireFlameGun(GunOffset, ProjectileVelocity);



                                WeaponTimer = 0;

                                return;

                            }



                        }



                        if (LookingUp == true && Callanix.SpriteSheet == CallanixJumpUziTexture)
                        {
                            Callanix.SpriteSheet = CallanixJumpLookUpUziTexture;
                        }

                        if (Ducking == true && Callanix.SpriteSheet == CallanixJumpUziTexture)
                        {
                            Callanix.SpriteSheet = CallanixJumpLookDownUziTexture;
                        }

                    }



                    // Weapon 4 in the air; its fire call is FireRocketGun.
                    if (Callanix.CurrentWeapon == 4)

                    {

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



                        // Rockets fire on a held X, like the other non-rifle weapons, at the pace
                        // WeaponTimer and BulletRate allow.
                        if (gamePadState.Buttons.X == ButtonState.Pressed && WeaponTimer >= BulletRate)

                        {



                            if (LookingUp == false && Ducking == false)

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



                                // A straight rocket leaves from the same muzzle point as the other
                                // weapons' straight shots.
                                FireRocketGun(GunOffset, ProjectileVelocity);



                                WeaponTimer = 0;

                                return;

                            }



                            else if (LookingUp == true && Ducking == false)

                            {



                                Callanix.SpriteSheet = CallanixJumpFireUpUziTexture;

                                Callanix.TotalFrames = 3;

                                Callanix.AnimationSpeed = 100;

                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);





                                GunOffset = new Vector2(46, 6);

                                ProjectileVelocity = new Vector2(0, -10);

                                if (gamePadState.ThumbSticks.Left.X < -0.5f)

                                {

                                    ProjectileVelocity.X = -10;

                                }



                                if (gamePadState.ThumbSticks.Left.X > 0.5f)

                                {

                                    ProjectileVelocity.X = 10;

                                }



                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)

                                {

                                    GunOffset.X = 54;

                                }



                                // Upward rocket, diagonal when the stick is past 0.5.
                                FireRocketGun(GunOffset, ProjectileVelocity);



                                WeaponTimer = 0;

                                return;

                            }



                            else if (LookingUp == false && Ducking == true)

                            {



                                Callanix.SpriteSheet = CallanixJumpFireDownUziTexture;

                                Callanix.TotalFrames = 3;

                                Callanix.AnimationSpeed = 100;

                                Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);





                                GunOffset = new Vector2(44, 80);

                                ProjectileVelocity = new Vector2(0, 10);

                                if (gamePadState.ThumbSticks.Left.X < -0.5f)

                                {

                                    ProjectileVelocity.X = -10;

                                }



                                if (gamePadState.ThumbSticks.Left.X > 0.5f)

                                {

                                    ProjectileVelocity.X = 10;

                                }



                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)

                                {

                                    GunOffset.X = 54;

                                }



                                // Downward rocket, diagonal when the stick is past 0.5.
                                FireRocketGun(GunOffset, ProjectileVelocity);



                                WeaponTimer = 0;

                                return;

                            }



                        }



                        // Last airborne sheet update. When no shot was fired, control leaves the
                        // airborne branch here and goes on to the stick flags and the landing
                        // check.
                        if (LookingUp == true && Callanix.SpriteSheet == CallanixJumpUziTexture)
                        {
                            Callanix.SpriteSheet = CallanixJumpLookUpUziTexture;
                        }

                        if (Ducking == true && Callanix.SpriteSheet == CallanixJumpUziTexture)
                        {
                            Callanix.SpriteSheet = CallanixJumpLookDownUziTexture;
                        }

                    }

                }

                else
                {
                    //jump control
                    if (gamePadState.Buttons.A == ButtonState.Pressed)
                    {
                        // A held A is enough; no fresh press is needed. It is read only when
                        // Callanix is not already jumping. Holding A through a landing therefore
                        // starts a new jump on the next call, because the landing frame sets
                        // Jumping to false.
                        Jumping = true;
                        // JumpVelocity starts at -10, which points upward because Y grows
                        // downward. Gravity is not applied on this frame, because the airborne
                        // branch above was not taken.
                        JumpVelocity = -10;
                        // This 10-pixel lift keeps the jump alive. The landing check near the end
                        // of this method snaps Callanix back and clears Jumping whenever Y >=
                        // StartingY. Without the lift, the jump started here would be cancelled in
                        // the same frame. With StartingY at 500, Y becomes 490, so 490 >= 500 is
                        // false and Jumping stays true.
                        Callanix.Position.Y -= 10;
                        // The jump animation restarts at frame 0 and, once the sheet is chosen, is
                        // set to 3 frames at speed 150 and advanced at once.
                        Callanix.CurrentFrame = 0;
                        Callanix.SpriteSheet = CallanixJumpTexture;

                        // Weapons 1 to 4 all use the Uzi jump sheet; the rifle, and any other
                        // CurrentWeapon value, keeps the plain one.
                        if (Callanix.CurrentWeapon == 1 || Callanix.CurrentWeapon == 2 || Callanix.CurrentWeapon == 3 || Callanix.CurrentWeapon == 4)
                        {
                            Callanix.SpriteSheet = CallanixJumpUziTexture;
                        }

                        Callanix.TotalFrames = 3;
                        Callanix.AnimationSpeed = 150;
                        Callanix.UpdateAnimation(gameTime, Callanix.SpriteSheet, Callanix.TotalFrames, Callanix.AnimationSpeed);
                    }
                }

                //left stick control
                if (gamePadState.ThumbSticks.Left.X < 0f)
                {
                    // Any left deflection, however small, sets MovingLeft. The two direction flags
                    // are set together, so at most one of them is true.
                    MovingLeft = true;
                    MovingRight = false;
                }

                if (gamePadState.ThumbSticks.Left.X > 0f)
                {
                    MovingRight = true;
                    MovingLeft = false;
                }

                // Both direction flags clear only when stick X is exactly 0. That is also the only
                // case the grounded "still" branches below treat as standing still.
                if (gamePadState.ThumbSticks.Left.X == 0) //if released
                {
                    MovingLeft = false;
                    MovingRight = false;
                }

                // Vertical stick thresholds. A Y below -0.5 sets Ducking and clears LookingUp; a Y
                // above 0.5 sets LookingUp and clears Ducking. For Y -0.8, Ducking is true and
                // LookingUp false; for Y 0.2, both clear. At exactly -0.5 or 0.5 the matching flag
                // keeps its previous value. After all four checks the two flags are never both
                // true.
                if (gamePadState.ThumbSticks.Left.Y < -0.5) //ducking
                {
                    Ducking = true;
                    LookingUp = false;
                }

                if (gamePadState.ThumbSticks.Left.Y > -0.5) //if released
                {
                    Ducking = false;
                }

                if (gamePadState.ThumbSticks.Left.Y > 0.5) //looking up
                {
                    Ducking = false;
                    LookingUp = true;
                }

                if (gamePadState.ThumbSticks.Left.Y < 0.5) //if released
                {
                    LookingUp = false;
                }

                //when to jump
                if (Callanix.Position.Y != Callanix.StartingY) Jumping = true;

                //if jumping = false
                if (Callanix.Position.Y >= Callanix.StartingY)
                {
                    // With the line above, these checks leave Jumping true exactly when Y is less
                    // than StartingY, that is, when Callanix is higher, whatever the flag was
                    // before. A Y at or past StartingY is set to StartingY and ends the jump. With
                    // StartingY 500 and a fall that reaches 507, Y becomes 500 and Jumping false,
                    // and the grounded blocks below run on this same call.
                    Callanix.Position.Y = Callanix.StartingY;
                    Jumping = false;
                }

                // Grounded rifle handling. Its three pose blocks are separate ifs on Jumping,
                // Ducking and LookingUp. Since Ducking and LookingUp are never both true here, at
                // most one of them acts in a frame, and every firing path ends in a return.
                if (Callanix.CurrentWeapon == 0) //rifle
                {
                    // The rifle's Ammo is rewritten to 5 on every call that reaches this line, in
                    // the air too. Swapping away from the rifle therefore always stores 5 as
                    // SecondAmmo.
                    Callanix.Ammo = 5;

                    // Standing pose: on the ground, neither ducking nor looking up, and Shooting
                    // false. Here, moving sets the facing through Flipper.
                    if (Jumping == false && Shooting == false && Ducking == false && LookingUp == false)
                    {
                        if (MovingLeft == true)
                        {
                            // While the rifle's firing sheet plays, moving cannot change the sheet
                            // or the facing until CurrentFrame reaches TotalFrames - 2. With the
                            // 6-frame firing sheet that is frame 4, so turning round mid-shot
                            // waits for frames 0 to 3 to pass.
                            if (Callanix.SpriteSheet != CallanixFireTexture ||
                                (Callanix.SpriteSheet == CallanixFireTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 2))
                            {
                                Callanix.SpriteSheet = CallanixRunTexture;
                                Callanix.TotalFrames = 1;
                                Callanix.Flipper = SpriteEffects.FlipHorizontally;
                            }
                        }


                        if (MovingRight == true)
                        {
                            if (Callanix.SpriteSheet != CallanixFireTexture ||
                                (Callanix.SpriteSheet == CallanixFireTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 2))
                            {
                                Callanix.SpriteSheet = CallanixRunTexture;
                                Callanix.TotalFrames = 1;
                                Callanix.Flipper = SpriteEffects.None;
                            }
                        }


                        if (MovingLeft == false && MovingRight == false)
                        {
                            // Standing still, the firing sheet is left only on exactly its last
                            // frame, frame 5 of 6, one frame later than when moving. Reverting
                            // resets CurrentFrame to 0 and the speed to 150.
                            if ((Callanix.SpriteSheet == CallanixFireTexture && Callanix.CurrentFrame == Callanix.TotalFrames - 1)
                                || Callanix.SpriteSheet != CallanixFireTexture)
                            {
                                Callanix.CurrentFrame = 0;
                                Callanix.AnimationSpeed = 150;
                                Callanix.SpriteSheet = CallanixRunTexture;
                                Callanix.TotalFrames = 1;
                            }
                        }

                        // Ground rifle fire needs a fresh press and a ready WeaponTimer. Both
                        // movement cases set the same 6-frame, non-repeating firing sheet starting
                        // at frame 0.
                        if (gamePadState.Buttons.X == ButtonState.Pressed && previousGamePadState.Buttons.X == ButtonState.Released && WeaponTimer >= BulletRate)
                        {
                            if (MovingLeft == true || MovingRight == true)

                            {
                                Callanix.SpriteSheet = CallanixFireTexture;
                                Callanix.CurrentFrame = 0;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 6;
                                Callanix.IsRepeating = false;

                            }

                            if (MovingLeft == false && MovingRight == false)
                            {
                                Callanix.SpriteSheet = CallanixFireTexture;
                                Callanix.CurrentFrame = 0;
                                Callanix.AnimationSpeed = 100;
                                Callanix.TotalFrames = 6;
                                Callanix.IsRepeating = false;

                            }

                            // The muzzle and velocity are the straight shot's: (80, 38) at +10
                            // facing right, X 20 at -10 facing left.
                            GunOffset = new Vector2(80, 38);
                            ProjectileVelocity = new Vector2(10, 0);

                            if (Callanix.Flipper == SpriteEffects.FlipHorizontally)

                            {

                                GunOffset.X = 20;

                                ProjectileVelocity.X = -ProjectileVelocity.X;

                            }

                            FireGun(GunOffset, ProjectileVelocity);

                            FireGunSE.Play(0.5f, 0, 0);

                            WeaponTimer = 0;

                            // The return skips the ducking and look-up blocks, which cannot apply
                            // with both flags false, and all later weapon blocks.
                            return;
                        }
                    }

                    // Ducking on the ground never changes Flipper, so Callanix keeps his last facing
                    // while crouched, moving or not.
                    if (Jumping == false && Ducking == true)

                    {

                        // Ducked and still. The duck firing sheet has 3 frames, so the fallback to
                        // the crouching sheet comes at frame 2.
                        if (MovingLeft == false && MovingRight == false)

                        {

                            if (Callanix.SpriteSheet != CallanixDuckFireTexture ||

                                (Callanix.SpriteSheet == CallanixDuckFireTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))

                            {

                                Callanix.SpriteSheet = CallanixRunDuckTexture;

                                Callanix.TotalFrames = 1;

                            }



                            // A fresh press fires from the crouch: the 3-frame duck firing sheet
                            // starts at frame 0 and does not repeat.
                            if (gamePadState.Buttons.X == ButtonState.Pressed && previousGamePadState.Buttons.X == ButtonState.Released && WeaponTimer >= BulletRate)

                            {

                                Callanix.SpriteSheet = CallanixDuckFireTexture;

                                Callanix.CurrentFrame = 0;

                                Callanix.AnimationSpeed = 100;

                                Callanix.TotalFrames = 3;

                                Callanix.IsRepeating = false;



                                // The crouched muzzle sits lower, 62 down instead of 38, at 76
                                // right. Facing left it moves to 24, and 76 + 24 = 100 keeps the
                                // 100-pixel mirror.
                                GunOffset = new Vector2(76, 62);

                                ProjectileVelocity = new Vector2(10, 0);



                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)

                                {

                                    GunOffset.X = 24;

                                    ProjectileVelocity.X = -ProjectileVelocity.X;

                                }



                                FireGun(GunOffset, ProjectileVelocity);

                                FireGunSE.Play(0.5f, 0, 0);



                                WeaponTimer = 0;

                                return;

                            }

                        }



                        // Ducked while the stick is pushed sideways. The pose is the same
                        // crouching sheet, with speed 150 also set. The truck still moves under
                        // him, because the truck step at the top runs in any pose.
                        if (MovingLeft == true || MovingRight == true)

                        {

                            if (Callanix.SpriteSheet != CallanixDuckFireTexture ||

                               (Callanix.SpriteSheet == CallanixDuckFireTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))

                            {

                                Callanix.SpriteSheet = CallanixRunDuckTexture;

                                Callanix.TotalFrames = 1;

                                Callanix.AnimationSpeed = 150;

                            }



                            // Firing while ducked and moving is the same as firing ducked and
                            // still. The direction comes from Flipper, not from the stick.
                            if (gamePadState.Buttons.X == ButtonState.Pressed && previousGamePadState.Buttons.X == ButtonState.Released && WeaponTimer >= BulletRate)

                            {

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

                                FireGunSE.Play(0.5f, 0, 0);



                                WeaponTimer = 0;

                                return;

                            }

                        }

                    }



                    // Looking up on the ground, split by whether the stick also points sideways.
                    if (LookingUp == true && Jumping == false)

                    {

                        if (MovingLeft == true || MovingRight == true)

                        {

                            // This tests CallanixRunFireUpTexture, but firing while moving sets
                            // CallanixFireUpTexture. The pose switch below therefore happens on any
                            // frame where the first sheet is not showing.
                            if (Callanix.SpriteSheet != CallanixRunFireUpTexture ||

                               (Callanix.SpriteSheet == CallanixRunFireUpTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))

                            {

                                // Looking up while moving: the look-up sheet repeats, and the
                                // facing follows the stick, left for MovingLeft and right for
                                // MovingRight.
                                Callanix.SpriteSheet = CallanixRunLookUpTexture;

                                Callanix.IsRepeating = true;

                                Callanix.TotalFrames = 1;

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



                            // An upward shot from the ground plays a 4-frame firing sheet from
                            // frame 0 without repeating.
                            if (gamePadState.Buttons.X == ButtonState.Pressed && previousGamePadState.Buttons.X == ButtonState.Released && WeaponTimer >= BulletRate)

                            {

                                Callanix.SpriteSheet = CallanixFireUpTexture;

                                Callanix.CurrentFrame = 0;

                                Callanix.AnimationSpeed = 100;

                                Callanix.TotalFrames = 4;

                                Callanix.IsRepeating = false;



                                // The upward ground muzzle is 42 right and 8 down. Facing left it
                                // becomes 58, again a sum of 100.
                                GunOffset = new Vector2(42, 8);

                                ProjectileVelocity = new Vector2(0, -10);



                                // The same diagonal rule as in the air, with the rifle's 0.4
                                // threshold. This branch needs a sideways stick, but a light push
                                // such as 0.2 still fires straight up while moving.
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

                                    GunOffset.X = 58;

                                }



                                FireGun(GunOffset, ProjectileVelocity);

                                FireGunSE.Play(0.5f, 0, 0);



                                WeaponTimer = 0;

                                return;

                            }

                        }



                        // Looking up and standing still. The look-up sheet takes over again once
                        // the 4-frame upward firing sheet reaches frame 3, with CurrentFrame reset
                        // to 0.
                        if (MovingLeft == false && MovingRight == false)

                        {

                            if (Callanix.SpriteSheet != CallanixFireUpTexture ||

                               (Callanix.SpriteSheet == CallanixFireUpTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))

                            {

                                Callanix.SpriteSheet = CallanixRunLookUpTexture;

                                Callanix.CurrentFrame = 0;

                                Callanix.TotalFrames = 1;

                                Callanix.AnimationSpeed = 100;

                            }



                            if (gamePadState.Buttons.X == ButtonState.Pressed && previousGamePadState.Buttons.X == ButtonState.Released && WeaponTimer >= BulletRate)

                            {

                                Callanix.SpriteSheet = CallanixFireUpTexture;

                                Callanix.CurrentFrame = 0;

                                Callanix.AnimationSpeed = 100;

                                Callanix.TotalFrames = 4;

                                Callanix.IsRepeating = false;



                                GunOffset = new Vector2(42, 8);

                                // There is no diagonal check here: this branch runs only when
                                // stick X is exactly 0, so the shot always goes straight up at (0,
                                // -10).
                                ProjectileVelocity = new Vector2(0, -10);



                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)

                                {

                                    GunOffset.X = 58;

                                }



                                FireGun(GunOffset, ProjectileVelocity);

                                FireGunSE.Play(0.5f, 0, 0);



                                WeaponTimer = 0;

                                return;

                            }

                        }

                    }

                }



                // Grounded machine gun. It repeats the rifle's structure with Uzi sheets and
                // FireMachineGun, but X can be held, and a shot neither resets CurrentFrame nor
                // plays a sound.
                if (Callanix.CurrentWeapon == 1) //machine gun

                {

                    if (Jumping == false && Shooting == false && Ducking == false && LookingUp == false)

                    {

                        if (MovingLeft == true)

                        {

                            // The same rule as the rifle's: with the 6-frame firing sheet,
                            // movement takes back the run sheet and the facing only from frame 4
                            // on.
                            if (Callanix.SpriteSheet != CallanixFireUziTexture ||

                                (Callanix.SpriteSheet == CallanixFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 2))

                            {

                                Callanix.SpriteSheet = CallanixRunUziTexture;

                                Callanix.TotalFrames = 1;

                                Callanix.Flipper = SpriteEffects.FlipHorizontally;

                            }

                        }



                        if (MovingRight == true)

                        {

                            if (Callanix.SpriteSheet != CallanixFireUziTexture ||

                                (Callanix.SpriteSheet == CallanixFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 2))

                            {

                                Callanix.SpriteSheet = CallanixRunUziTexture;

                                Callanix.TotalFrames = 1;

                                Callanix.Flipper = SpriteEffects.None;

                            }

                        }



                        if (MovingLeft == false && MovingRight == false)

                        {

                            if ((Callanix.SpriteSheet == CallanixFireUziTexture && Callanix.CurrentFrame == Callanix.TotalFrames - 1)

                                || Callanix.SpriteSheet != CallanixFireUziTexture)

                            {

                                Callanix.CurrentFrame = 0;

                                Callanix.AnimationSpeed = 150;

                                Callanix.SpriteSheet = CallanixRunUziTexture;

                                Callanix.TotalFrames = 1;

                            }

                        }



                        // Held X: while the button stays down, a shot goes out each time
                        // WeaponTimer reaches BulletRate.
                        if (gamePadState.Buttons.X == ButtonState.Pressed && WeaponTimer >= BulletRate)

                        {

                            if (MovingLeft == true || MovingRight == true)

                            {

                                // CurrentFrame is not reset here as it is for the rifle, so each
                                // new shot leaves the frame counter where it was.
                                Callanix.SpriteSheet = CallanixFireUziTexture;

                                Callanix.AnimationSpeed = 100;

                                Callanix.TotalFrames = 6;

                                Callanix.IsRepeating = false;

                            }



                            if (MovingLeft == false && MovingRight == false)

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



                            // Straight machine-gun shot with the usual horizontal muzzle and
                            // velocity pair.
                            FireMachineGun(GunOffset, ProjectileVelocity);



                            WeaponTimer = 0;

                            return;

                        }

                    }



                    // Ducked machine gun, still or moving, firing from the crouched muzzle (76,
                    // 62), or (24, 62) facing left.
                    if (Jumping == false && Ducking == true)

                    {

                        if (MovingLeft == false && MovingRight == false)

                        {

                            if (Callanix.SpriteSheet != CallanixDuckFireUziTexture ||

                                (Callanix.SpriteSheet == CallanixDuckFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))

                            {

                                Callanix.SpriteSheet = CallanixRunDuckUziTexture;

                                Callanix.TotalFrames = 1;

                            }



                            // Held X fires from the crouch at the pace set by BulletRate.
                            if (gamePadState.Buttons.X == ButtonState.Pressed && WeaponTimer >= BulletRate)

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



                                // The crouched shot travels at 10 or -10, decided by Flipper.
                                FireMachineGun(GunOffset, ProjectileVelocity);



                                WeaponTimer = 0;

                                return;

                            }

                        }



                        if (MovingLeft == true || MovingRight == true)

                        {

                            if (Callanix.SpriteSheet != CallanixDuckFireUziTexture ||

                               (Callanix.SpriteSheet == CallanixDuckFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))

                            {

                                Callanix.SpriteSheet = CallanixRunDuckUziTexture;

                                Callanix.TotalFrames = 1;

                                Callanix.AnimationSpeed = 150;

                            }



                            if (gamePadState.Buttons.X == ButtonState.Pressed && WeaponTimer >= BulletRate)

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



                                FireMachineGun(GunOffset, ProjectileVelocity);



                                WeaponTimer = 0;

                                return;

                            }

                        }

                    }



                    // Machine gun looking up on the ground.
                    if (LookingUp == true && Jumping == false)

                    {

                        if (MovingLeft == true || MovingRight == true)

                        {

                            // As in the rifle's moving look-up branch, the sheet tested for the
                            // fallback differs from the one set when firing below.
                            if (Callanix.SpriteSheet != CallanixRunFireUpUziTexture ||

                               (Callanix.SpriteSheet == CallanixRunFireUpUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))

                            {

                                Callanix.SpriteSheet = CallanixRunLookUpUziTexture;

                                Callanix.IsRepeating = true;

                                Callanix.TotalFrames = 1;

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



                            // Upward machine-gun shot; it turns diagonal only past 0.5, a stricter
                            // threshold than the rifle's 0.4.
                            if (gamePadState.Buttons.X == ButtonState.Pressed && WeaponTimer >= BulletRate)

                            {

                                Callanix.SpriteSheet = CallanixFireUpUziTexture;

                                Callanix.AnimationSpeed = 100;

                                Callanix.TotalFrames = 4;

                                Callanix.IsRepeating = false;



                                GunOffset = new Vector2(42, 8);

                                ProjectileVelocity = new Vector2(0, -10);



                                if (gamePadState.ThumbSticks.Left.X < -0.5f)

                                {

                                    ProjectileVelocity.X = -10;

                                }



                                if (gamePadState.ThumbSticks.Left.X > 0.5f)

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



                        if (MovingLeft == false && MovingRight == false)

                        {

                            if (Callanix.SpriteSheet != CallanixFireUpUziTexture ||

                               (Callanix.SpriteSheet == CallanixFireUpUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))

                            {

                                Callanix.SpriteSheet = CallanixRunLookUpUziTexture;

                                Callanix.CurrentFrame = 0;

                                Callanix.TotalFrames = 1;

                                Callanix.AnimationSpeed = 100;

                            }



                            // Standing still means stick X is exactly 0, so no diagonal check is
                            // needed and the shot goes straight up from (42, 8) or (58, 8).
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



                                FireMachineGun(GunOffset, ProjectileVelocity);



                                WeaponTimer = 0;

                                return;

                            }

                        }

                    }

                }



                // Grounded spread gun. It uses the same sheets, offsets and held-fire rule as the
                // machine gun, with FireSpreadGun as the call.
                if (Callanix.CurrentWeapon == 2) //spread gun

                {

                    if (Jumping == false && Shooting == false && Ducking == false && LookingUp == false)

                    {

                        if (MovingLeft == true)

                        {

                            if (Callanix.SpriteSheet != CallanixFireUziTexture ||

                                (Callanix.SpriteSheet == CallanixFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 2))

                            {

                                Callanix.SpriteSheet = CallanixRunUziTexture;

                                Callanix.TotalFrames = 1;

                                Callanix.Flipper = SpriteEffects.FlipHorizontally;

                            }

                        }



                        if (MovingRight == true)

                        {

                            if (Callanix.SpriteSheet != CallanixFireUziTexture ||

                                (Callanix.SpriteSheet == CallanixFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 2))

                            {

                                Callanix.SpriteSheet = CallanixRunUziTexture;

                                Callanix.TotalFrames = 1;

                                Callanix.Flipper = SpriteEffects.None;

                            }

                        }



                        if (MovingLeft == false && MovingRight == false)

                        {

                            if ((Callanix.SpriteSheet == CallanixFireUziTexture && Callanix.CurrentFrame == Callanix.TotalFrames - 1)

                                || Callanix.SpriteSheet != CallanixFireUziTexture)

                            {

                                Callanix.CurrentFrame = 0;

                                Callanix.AnimationSpeed = 150;

                                Callanix.SpriteSheet = CallanixRunUziTexture;

                                Callanix.TotalFrames = 1;

                            }

                        }



                        // Held X, limited by WeaponTimer against BulletRate.
                        if (gamePadState.Buttons.X == ButtonState.Pressed && WeaponTimer >= BulletRate)

                        {

                            if (MovingLeft == true || MovingRight == true)

                            {

                                Callanix.SpriteSheet = CallanixFireUziTexture;

                                Callanix.AnimationSpeed = 100;

                                Callanix.TotalFrames = 6;

                                Callanix.IsRepeating = false;



                            }



                            if (MovingLeft == false && MovingRight == false)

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



                            // Straight spread shot, with the muzzle and velocity mirrored by
                            // Flipper.
                            FireSpreadGun(GunOffset, ProjectileVelocity);



                            WeaponTimer = 0;

                            return;

                        }

                    }



                    // Ducked spread gun, with the crouched muzzle used both still and moving.
                    if (Jumping == false && Ducking == true)

                    {

                        if (MovingLeft == false && MovingRight == false)

                        {

                            if (Callanix.SpriteSheet != CallanixDuckFireUziTexture ||

                                (Callanix.SpriteSheet == CallanixDuckFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))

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



                                GunOffset = new Vector2(76, 62);

                                ProjectileVelocity = new Vector2(10, 0);



                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)

                                {

                                    GunOffset.X = 24;

                                    ProjectileVelocity.X = -ProjectileVelocity.X;

                                }



                                FireSpreadGun(GunOffset, ProjectileVelocity);



                                WeaponTimer = 0;

                                return;

                            }

                        }



                        // Moving while ducked switches to the crouching sheet at speed 150 once
                        // the duck firing sheet has reached its last frame.
                        if (MovingLeft == true || MovingRight == true)

                        {

                            if (Callanix.SpriteSheet != CallanixDuckFireUziTexture ||

                                (Callanix.SpriteSheet == CallanixDuckFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))

                            {

                                Callanix.SpriteSheet = CallanixRunDuckUziTexture;

                                Callanix.TotalFrames = 1;

                                Callanix.AnimationSpeed = 150;

                            }



                            if (gamePadState.Buttons.X == ButtonState.Pressed && WeaponTimer >= BulletRate)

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



                                FireSpreadGun(GunOffset, ProjectileVelocity);



                                WeaponTimer = 0;

                                return;

                            }

                        }

                    }



                    // Spread gun looking up on the ground.
                    if (LookingUp == true && Jumping == false)

                    {

                        if (MovingLeft == true || MovingRight == true)

                        {

                            if (Callanix.SpriteSheet != CallanixRunFireUpUziTexture ||

                                (Callanix.SpriteSheet == CallanixRunFireUpUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))

                            {

                                Callanix.SpriteSheet = CallanixRunLookUpUziTexture;

                                Callanix.IsRepeating = true;

                                Callanix.TotalFrames = 1;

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



                            // Here the WeaponTimer test sits in its own if inside the X check. The
                            // result is the same as combining them: a shot goes out only when X is
                            // down and WeaponTimer has reached BulletRate.
                            if (gamePadState.Buttons.X == ButtonState.Pressed)

                            {

                                if (WeaponTimer >= BulletRate)

                                {

                                    Callanix.SpriteSheet = CallanixFireUpUziTexture;

                                    Callanix.AnimationSpeed = 100;

                                    Callanix.TotalFrames = 4;

                                    Callanix.IsRepeating = false;



                                    GunOffset = new Vector2(42, 8);

                                    ProjectileVelocity = new Vector2(0, -10);



                                    if (gamePadState.ThumbSticks.Left.X < -0.5f)

                                    {

                                        ProjectileVelocity.X = -10;

                                    }



                                    if (gamePadState.ThumbSticks.Left.X > 0.5f)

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

                        }



                        if (MovingLeft == false && MovingRight == false)

                        {

                            if (Callanix.SpriteSheet != CallanixFireUpUziTexture ||

                                (Callanix.SpriteSheet == CallanixFireUpUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))

                            {

                                Callanix.SpriteSheet = CallanixRunLookUpUziTexture;

                                Callanix.CurrentFrame = 0;

                                Callanix.TotalFrames = 1;

                                Callanix.AnimationSpeed = 100;

                            }



                            // Standing still and looking up, with the same nested check; stick X
                            // is exactly 0 here, so the shot always goes straight up.
                            if (gamePadState.Buttons.X == ButtonState.Pressed)

                            {

                                if (WeaponTimer >= BulletRate)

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

                    }

                }



                // Grounded flame gun, with FireFlameGun as the fire call and the same structure as
                // weapons 1 and 2.
                if (Callanix.CurrentWeapon == 3) //flame gun

                {

                    if (Jumping == false && Shooting == false && Ducking == false && LookingUp == false)

                    {

                        if (MovingLeft == true)

                        {

                            if (Callanix.SpriteSheet != CallanixFireUziTexture ||

                                (Callanix.SpriteSheet == CallanixFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 2))

                            {

                                Callanix.SpriteSheet = CallanixRunUziTexture;

                                Callanix.TotalFrames = 1;

                                Callanix.Flipper = SpriteEffects.FlipHorizontally;

                            }

                        }



                        if (MovingRight == true)

                        {

                            if (Callanix.SpriteSheet != CallanixFireUziTexture ||

                                (Callanix.SpriteSheet == CallanixFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 2))

                            {

                                Callanix.SpriteSheet = CallanixRunUziTexture;

                                Callanix.TotalFrames = 1;

                                Callanix.Flipper = SpriteEffects.None;

                            }

                        }



                        if (MovingLeft == false && MovingRight == false)

                        {

                            if ((Callanix.SpriteSheet == CallanixFireUziTexture && Callanix.CurrentFrame == Callanix.TotalFrames - 1)

                                || Callanix.SpriteSheet != CallanixFireUziTexture)

                            {

                                Callanix.CurrentFrame = 0;

                                Callanix.AnimationSpeed = 150;

                                Callanix.SpriteSheet = CallanixRunUziTexture;

                                Callanix.TotalFrames = 1;

                            }

                        }



                        if (gamePadState.Buttons.X == ButtonState.Pressed && WeaponTimer >= BulletRate)

                        {

                            if (MovingLeft == true || MovingRight == true)

                            {

                                Callanix.SpriteSheet = CallanixFireUziTexture;

                                Callanix.AnimationSpeed = 100;

                                Callanix.TotalFrames = 6;

                                Callanix.IsRepeating = false;



                            }



                            if (MovingLeft == false && MovingRight == false)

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



                            // Straight flame shot from (80, 38), or (20, 38) facing left.
                            FireFlameGun(GunOffset, ProjectileVelocity);



                            WeaponTimer = 0;

                            return;

                        }

                    }



                    // Ducked flame gun, with the crouched muzzle offsets.
                    if (Jumping == false && Ducking == true)

                    {

                        if (MovingLeft == false && MovingRight == false)

                        {

                            if (Callanix.SpriteSheet != CallanixDuckFireUziTexture ||

                                (Callanix.SpriteSheet == CallanixDuckFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))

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



                                GunOffset = new Vector2(76, 62);

                                ProjectileVelocity = new Vector2(10, 0);



                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)

                                {

                                    GunOffset.X = 24;

                                    ProjectileVelocity.X = -ProjectileVelocity.X;

                                }



                                FireFlameGun(GunOffset, ProjectileVelocity);



                                WeaponTimer = 0;

                                return;

                            }

                        }



                        if (MovingLeft == true || MovingRight == true)

                        {

                            if (Callanix.SpriteSheet != CallanixDuckFireUziTexture ||

                                (Callanix.SpriteSheet == CallanixDuckFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))

                            {

                                Callanix.SpriteSheet = CallanixRunDuckUziTexture;

                                Callanix.TotalFrames = 1;

                                Callanix.AnimationSpeed = 150;

                            }



                            if (gamePadState.Buttons.X == ButtonState.Pressed && WeaponTimer >= BulletRate)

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



                                FireFlameGun(GunOffset, ProjectileVelocity);



                                WeaponTimer = 0;

                                return;

                            }

                        }

                    }



                    // Flame gun looking up. Moving sets the facing and allows a diagonal past 0.5;
                    // standing still fires straight up.
                    if (LookingUp == true && Jumping == false)

                    {

                        if (MovingLeft == true || MovingRight == true)

                        {

                            if (Callanix.SpriteSheet != CallanixRunFireUpUziTexture ||

                                (Callanix.SpriteSheet == CallanixRunFireUpUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))

                            {

                                Callanix.SpriteSheet = CallanixRunLookUpUziTexture;

                                Callanix.IsRepeating = true;

                                Callanix.TotalFrames = 1;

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

                                Callanix.SpriteSheet = CallanixFireUpUziTexture;

                                Callanix.AnimationSpeed = 100;

                                Callanix.TotalFrames = 4;

                                Callanix.IsRepeating = false;



                                GunOffset = new Vector2(42, 8);

                                ProjectileVelocity = new Vector2(0, -10);



                                if (gamePadState.ThumbSticks.Left.X < -0.5f)

                                {

                                    ProjectileVelocity.X = -10;

                                }



                                if (gamePadState.ThumbSticks.Left.X > 0.5f)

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



                        if (MovingLeft == false && MovingRight == false)

                        {

                            if (Callanix.SpriteSheet != CallanixFireUpUziTexture ||

                                (Callanix.SpriteSheet == CallanixFireUpUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))

                            {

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

                }



                // Grounded rocket gun, with FireRocketGun as the fire call.
                if (Callanix.CurrentWeapon == 4) //rocket gun

                {

                    if (Jumping == false && Shooting == false && Ducking == false && LookingUp == false)

                    {

                        if (MovingLeft == true)

                        {

                            if (Callanix.SpriteSheet != CallanixFireUziTexture ||

                                (Callanix.SpriteSheet == CallanixFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 2))

                            {

                                Callanix.SpriteSheet = CallanixRunUziTexture;

                                Callanix.TotalFrames = 1;

                                Callanix.Flipper = SpriteEffects.FlipHorizontally;

                            }

                        }



                        if (MovingRight == true)

                        {

                            if (Callanix.SpriteSheet != CallanixFireUziTexture ||

                                (Callanix.SpriteSheet == CallanixFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 2))

                            {

                                Callanix.SpriteSheet = CallanixRunUziTexture;

                                Callanix.TotalFrames = 1;

                                Callanix.Flipper = SpriteEffects.None;

                            }

                        }



                        if (MovingLeft == false && MovingRight == false)

                        {

                            if ((Callanix.SpriteSheet == CallanixFireUziTexture && Callanix.CurrentFrame == Callanix.TotalFrames - 1)

                                || Callanix.SpriteSheet != CallanixFireUziTexture)

                            {

                                Callanix.CurrentFrame = 0;

                                Callanix.AnimationSpeed = 150;

                                Callanix.SpriteSheet = CallanixRunUziTexture;

                                Callanix.TotalFrames = 1;

                            }

                        }



                        // Held X fires rockets whenever WeaponTimer has reached BulletRate.
                        if (gamePadState.Buttons.X == ButtonState.Pressed && WeaponTimer >= BulletRate)

                        {

                            if (MovingLeft == true || MovingRight == true)

                            {

                                Callanix.SpriteSheet = CallanixFireUziTexture;

                                Callanix.AnimationSpeed = 100;

                                Callanix.TotalFrames = 6;

                                Callanix.IsRepeating = false;



                            }



                            if (MovingLeft == false && MovingRight == false)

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



                            // Straight rocket with the usual horizontal muzzle and velocity pair.
                            FireRocketGun(GunOffset, ProjectileVelocity);



                            WeaponTimer = 0;

                            return;

                        }

                    }



                    // Ducked rocket gun, still or moving, from the crouched muzzle.
                    if (Jumping == false && Ducking == true)

                    {

                        if (MovingLeft == false && MovingRight == false)

                        {

                            if (Callanix.SpriteSheet != CallanixDuckFireUziTexture ||

                                (Callanix.SpriteSheet == CallanixDuckFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))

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



                                GunOffset = new Vector2(76, 62);

                                ProjectileVelocity = new Vector2(10, 0);



                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)

                                {

                                    GunOffset.X = 24;

                                    ProjectileVelocity.X = -ProjectileVelocity.X;

                                }



                                FireRocketGun(GunOffset, ProjectileVelocity);



                                WeaponTimer = 0;

                                return;

                            }

                        }



                        if (MovingLeft == true || MovingRight == true)

                        {

                            if (Callanix.SpriteSheet != CallanixDuckFireUziTexture ||

                                (Callanix.SpriteSheet == CallanixDuckFireUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))

                            {

                                Callanix.SpriteSheet = CallanixRunDuckUziTexture;

                                Callanix.TotalFrames = 1;

                                Callanix.AnimationSpeed = 150;

                            }



                            if (gamePadState.Buttons.X == ButtonState.Pressed && WeaponTimer >= BulletRate)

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



                                FireRocketGun(GunOffset, ProjectileVelocity);



                                WeaponTimer = 0;

                                return;

                            }

                        }

                    }



                    // Rocket gun looking up, with the moving and still cases handled as for the
                    // other weapons.
                    if (LookingUp == true && Jumping == false)

                    {

                        if (MovingLeft == true || MovingRight == true)

                        {

                            if (Callanix.SpriteSheet != CallanixRunFireUpUziTexture ||

                                (Callanix.SpriteSheet == CallanixRunFireUpUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))

                            {

                                Callanix.SpriteSheet = CallanixRunLookUpUziTexture;

                                Callanix.IsRepeating = true;

                                Callanix.TotalFrames = 1;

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

                                Callanix.SpriteSheet = CallanixFireUpUziTexture;

                                Callanix.AnimationSpeed = 100;

                                Callanix.TotalFrames = 4;

                                Callanix.IsRepeating = false;



                                GunOffset = new Vector2(42, 8);

                                ProjectileVelocity = new Vector2(0, -10);



                                if (gamePadState.ThumbSticks.Left.X < -0.5f)

                                {

                                    ProjectileVelocity.X = -10;

                                }



                                if (gamePadState.ThumbSticks.Left.X > 0.5f)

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



                        // Standing still and looking up: the look-up sheet returns once the
                        // 4-frame upward firing sheet reaches frame 3.
                        if (MovingLeft == false && MovingRight == false)

                        {

                            if (Callanix.SpriteSheet != CallanixFireUpUziTexture ||

                                (Callanix.SpriteSheet == CallanixFireUpUziTexture && Callanix.CurrentFrame >= Callanix.TotalFrames - 1))

                            {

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



                                GunOffset = new Vector2(42, 8);

                                ProjectileVelocity = new Vector2(0, -10);



                                if (Callanix.Flipper == SpriteEffects.FlipHorizontally)

                                {

                                    GunOffset.X = 58;

                                }



                                // The last firing path: an upward rocket from (42, 8), or (58, 8)
                                // facing left, at (0, -10).
                                FireRocketGun(GunOffset, ProjectileVelocity);



                                // WeaponTimer resets here as after every other shot. This is the
                                // method's last statement, so the frame's handling ends here.
                                WeaponTimer = 0;

                            }

                        }

                    }

                }



            }

        }
    }
}
