/*
 * Runs the power-up crates of the game, kept in reused pools. Each call, HandlePowerUps walks the
 * live PowerUps. The player's shots and explosion particles turn a closed power-up (EnemyState 1,
 * 2, 3, 7 or 8) into its collectible state (4, 5, 6, 10 or 11 in that order). The Callanix player
 * object can then collect it into its two weapon slots or its grenade count. GeneratePowerUp and
 * GenerateSkullBall revive the first dead object in their pools rather than creating new ones, so
 * a spawn request does nothing when every pooled object is alive. The methods share no state
 * beyond these pools, the player's weapon and ammo fields and the EnemyState integer that encodes
 * each power-up's kind and phase.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

namespace Callanix
{
    public partial class Game1
    {
        /// <summary>
        /// Meant to run once per update. The state tests below are separate ifs, not else-ifs, so a
        /// power-up shot open earlier in this call is tested for pickup later in the same call.
        /// Every pickup ends in return, which leaves the whole method. So at most one power-up is
        /// collected per call, and power-ups after it in the list skip their hit tests and their
        /// placement step until the next call.
        /// </summary>
        public void HandlePowerUps()
        {
            // Only Alive entries are handled; dead entries are the free slots that GeneratePowerUp
            // refills.
            foreach (GameObject gameObject in this.PowerUps)
            {
                if (gameObject.Alive)
                {
                    // Closed state 1: a hit from any shot or area particle below switches it to
                    // state 4, the pickup that gives weapon 1. The projectile loops never break,
                    // so every live shot overlapping it in this call is consumed, even after its
                    // state has already changed.
                    if (gameObject.EnemyState == 1)
                    {
                        foreach (GameObject gameObject2 in this.Bullets)
                        {
                            if (gameObject2.Alive)
                            {
                                // Bullet boxes are rebuilt from Position on every test, with
                                // Position as the top-left corner and a fixed 11 by 7 size,
                                // replacing whatever CollisionRect the bullet held.
                                gameObject2.CollisionRect = new Rectangle((int)gameObject2.Position.X, (int)gameObject2.Position.Y, 11, 7);
                                if (gameObject2.CollisionRect.Intersects(gameObject.CollisionRect))
                                {
                                    gameObject.EnemyState = 4;
                                    // Only the bullet dies; the power-up stays alive and only
                                    // changes state.
                                    gameObject2.Alive = false;
                                }
                            }
                        }
                        // MGBullets use a 25 by 10 box from Position but follow the same
                        // hit-and-consume rule as Bullets.
                        foreach (GameObject gameObject3 in this.MGBullets)
                        {
                            if (gameObject3.Alive)
                            {
                                gameObject3.CollisionRect = new Rectangle((int)gameObject3.Position.X, (int)gameObject3.Position.Y, 25, 10);
                                if (gameObject3.CollisionRect.Intersects(gameObject.CollisionRect))
                                {
                                    gameObject.EnemyState = 4;
                                    gameObject3.Alive = false;
                                }
                            }
                        }
                        // Boom sticks are tested with their stored CollisionRect as it stands. A
                        // touch sets the boom stick's own EnemyState to 6 and neither kills the
                        // boom stick nor opens the power-up.
                        foreach (GameObject gameObject4 in this.BoomSticks)
                        {
                            if (gameObject4.Alive && gameObject4.CollisionRect.Intersects(gameObject.CollisionRect))
                            {
                                gameObject4.EnemyState = 6;
                            }
                        }
                        // SBullets use a 12 by 12 box from Position.
                        foreach (GameObject gameObject5 in this.SBullets)
                        {
                            if (gameObject5.Alive)
                            {
                                gameObject5.CollisionRect = new Rectangle((int)gameObject5.Position.X, (int)gameObject5.Position.Y, 12, 12);
                                if (gameObject5.CollisionRect.Intersects(gameObject.CollisionRect))
                                {
                                    gameObject.EnemyState = 4;
                                    gameObject5.Alive = false;
                                }
                            }
                        }
                        // A particle either opens the power-up through an area test or is set off
                        // by touching it, depending on the particle's EnemyState.
                        foreach (GameObject gameObject6 in this.Particles)
                        {
                            if (gameObject6.Alive)
                            {
                                // HasHit lets each area particle open only one power-up. Once it
                                // is set, the test is skipped for later power-ups in this loop and
                                // in later calls, for as long as HasHit stays true.
                                if (!gameObject6.HasHit)
                                {
                                    if (gameObject6.EnemyState == 70 || gameObject6.EnemyState == 71)
                                    {
                                        // The box is centred on Position: a particle at (200, 300)
                                        // gets Rectangle(170, 269, 60, 62), covering x 170 to 229
                                        // and y 269 to 330.
                                        gameObject6.CollisionRect = new Rectangle((int)gameObject6.Position.X - 30, (int)gameObject6.Position.Y - 31, 60, 62);
                                        if (gameObject6.CollisionRect.Intersects(gameObject.CollisionRect))
                                        {
                                            gameObject6.HasHit = true;
                                            gameObject.EnemyState = 4;
                                        }
                                    }
                                    if (gameObject6.EnemyState == 50)
                                    {
                                        // State 50 uses a larger centred box: a particle at (200,
                                        // 300) gets Rectangle(138, 237, 124, 126).
                                        gameObject6.CollisionRect = new Rectangle((int)gameObject6.Position.X - 62, (int)gameObject6.Position.Y - 63, 124, 126);
                                        if (gameObject6.CollisionRect.Intersects(gameObject.CollisionRect))
                                        {
                                            gameObject6.HasHit = true;
                                            gameObject.EnemyState = 4;
                                        }
                                    }
                                }
                                // States 75 and 76 are tested whether or not HasHit is set, and
                                // their touch leaves the power-up's state unchanged. Instead, the
                                // particle dies, a type 50 effect is spawned at its position and
                                // the boom stick explosion sound plays.
                                if (gameObject6.EnemyState == 75 || gameObject6.EnemyState == 76)
                                {
                                    // This box starts at Position minus Origin rather than being
                                    // centred. With Position (200, 300) and Origin (15, 8) it
                                    // becomes Rectangle(185, 292, 30, 16).
                                    gameObject6.CollisionRect = new Rectangle((int)gameObject6.Position.X - (int)gameObject6.Origin.X, (int)gameObject6.Position.Y - (int)gameObject6.Origin.Y, 30, 16);
                                    if (gameObject6.CollisionRect.Intersects(gameObject.CollisionRect))
                                    {
                                        gameObject6.Alive = false;
                                        this.GenerateParticleEffect(gameObject6.Position, 50);
                                        this.BoomStickExplodeSE.Play();
                                    }
                                }
                            }
                        }
                    }
                    // Closed state 2 runs the same tests as state 1 but opens into state 5, the
                    // pickup that gives weapon 2.
                    if (gameObject.EnemyState == 2)
                    {
                        foreach (GameObject gameObject7 in this.Bullets)
                        {
                            if (gameObject7.Alive)
                            {
                                gameObject7.CollisionRect = new Rectangle((int)gameObject7.Position.X, (int)gameObject7.Position.Y, 11, 7);
                                if (gameObject7.CollisionRect.Intersects(gameObject.CollisionRect))
                                {
                                    gameObject.EnemyState = 5;
                                    gameObject7.Alive = false;
                                }
                            }
                        }
                        foreach (GameObject gameObject8 in this.MGBullets)
                        {
                            if (gameObject8.Alive)
                            {
                                gameObject8.CollisionRect = new Rectangle((int)gameObject8.Position.X, (int)gameObject8.Position.Y, 25, 10);
                                if (gameObject8.CollisionRect.Intersects(gameObject.CollisionRect))
                                {
                                    gameObject.EnemyState = 5;
                                    gameObject8.Alive = false;
                                }
                            }
                        }
                        // As in every closed state, a boom stick touch only changes the boom
                        // stick's state; the power-up stays closed.
                        foreach (GameObject gameObject9 in this.BoomSticks)
                        {
                            if (gameObject9.Alive && gameObject9.CollisionRect.Intersects(gameObject.CollisionRect))
                            {
                                gameObject9.EnemyState = 6;
                            }
                        }
                        foreach (GameObject gameObject10 in this.SBullets)
                        {
                            if (gameObject10.Alive)
                            {
                                gameObject10.CollisionRect = new Rectangle((int)gameObject10.Position.X, (int)gameObject10.Position.Y, 12, 12);
                                if (gameObject10.CollisionRect.Intersects(gameObject.CollisionRect))
                                {
                                    gameObject.EnemyState = 5;
                                    gameObject10.Alive = false;
                                }
                            }
                        }
                        foreach (GameObject gameObject11 in this.Particles)
                        {
                            if (gameObject11.Alive)
                            {
                                if (!gameObject11.HasHit)
                                {
                                    if (gameObject11.EnemyState == 70 || gameObject11.EnemyState == 71)
                                    {
                                        gameObject11.CollisionRect = new Rectangle((int)gameObject11.Position.X - 30, (int)gameObject11.Position.Y - 31, 60, 62);
                                        if (gameObject11.CollisionRect.Intersects(gameObject.CollisionRect))
                                        {
                                            gameObject11.HasHit = true;
                                            gameObject.EnemyState = 5;
                                        }
                                    }
                                    if (gameObject11.EnemyState == 50)
                                    {
                                        gameObject11.CollisionRect = new Rectangle((int)gameObject11.Position.X - 62, (int)gameObject11.Position.Y - 63, 124, 126);
                                        if (gameObject11.CollisionRect.Intersects(gameObject.CollisionRect))
                                        {
                                            gameObject.EnemyState = 5;
                                            gameObject11.HasHit = true;
                                        }
                                    }
                                }
                                if (gameObject11.EnemyState == 75 || gameObject11.EnemyState == 76)
                                {
                                    gameObject11.CollisionRect = new Rectangle((int)gameObject11.Position.X - (int)gameObject11.Origin.X, (int)gameObject11.Position.Y - (int)gameObject11.Origin.Y, 30, 16);
                                    if (gameObject11.CollisionRect.Intersects(gameObject.CollisionRect))
                                    {
                                        gameObject11.Alive = false;
                                        this.GenerateParticleEffect(gameObject11.Position, 50);
                                        this.BoomStickExplodeSE.Play();
                                    }
                                }
                            }
                        }
                    }
                    // Closed state 3 opens into state 6, the grenade pickup, so it can be
                    // collected by the grenade branch further down in this same call.
                    if (gameObject.EnemyState == 3)
                    {
                        foreach (GameObject gameObject12 in this.Bullets)
                        {
                            if (gameObject12.Alive)
                            {
                                gameObject12.CollisionRect = new Rectangle((int)gameObject12.Position.X, (int)gameObject12.Position.Y, 11, 7);
                                if (gameObject12.CollisionRect.Intersects(gameObject.CollisionRect))
                                {
                                    gameObject.EnemyState = 6;
                                    gameObject12.Alive = false;
                                }
                            }
                        }
                        foreach (GameObject gameObject13 in this.MGBullets)
                        {
                            if (gameObject13.Alive)
                            {
                                gameObject13.CollisionRect = new Rectangle((int)gameObject13.Position.X, (int)gameObject13.Position.Y, 25, 10);
                                if (gameObject13.CollisionRect.Intersects(gameObject.CollisionRect))
                                {
                                    gameObject.EnemyState = 6;
                                    gameObject13.Alive = false;
                                }
                            }
                        }
                        foreach (GameObject gameObject14 in this.BoomSticks)
                        {
                            if (gameObject14.Alive && gameObject14.CollisionRect.Intersects(gameObject.CollisionRect))
                            {
                                gameObject14.EnemyState = 6;
                            }
                        }
                        foreach (GameObject gameObject15 in this.SBullets)
                        {
                            if (gameObject15.Alive)
                            {
                                gameObject15.CollisionRect = new Rectangle((int)gameObject15.Position.X, (int)gameObject15.Position.Y, 12, 12);
                                if (gameObject15.CollisionRect.Intersects(gameObject.CollisionRect))
                                {
                                    gameObject.EnemyState = 6;
                                    gameObject15.Alive = false;
                                }
                            }
                        }
                        foreach (GameObject gameObject16 in this.Particles)
                        {
                            if (gameObject16.Alive)
                            {
                                if (!gameObject16.HasHit)
                                {
                                    if (gameObject16.EnemyState == 70 || gameObject16.EnemyState == 71)
                                    {
                                        gameObject16.CollisionRect = new Rectangle((int)gameObject16.Position.X - 30, (int)gameObject16.Position.Y - 31, 60, 62);
                                        if (gameObject16.CollisionRect.Intersects(gameObject.CollisionRect))
                                        {
                                            gameObject16.HasHit = true;
                                            gameObject.EnemyState = 6;
                                        }
                                    }
                                    if (gameObject16.EnemyState == 50)
                                    {
                                        gameObject16.CollisionRect = new Rectangle((int)gameObject16.Position.X - 62, (int)gameObject16.Position.Y - 63, 124, 126);
                                        if (gameObject16.CollisionRect.Intersects(gameObject.CollisionRect))
                                        {
                                            gameObject.EnemyState = 6;
                                            gameObject16.HasHit = true;
                                        }
                                    }
                                }
                                if (gameObject16.EnemyState == 75 || gameObject16.EnemyState == 76)
                                {
                                    gameObject16.CollisionRect = new Rectangle((int)gameObject16.Position.X - (int)gameObject16.Origin.X, (int)gameObject16.Position.Y - (int)gameObject16.Origin.Y, 30, 16);
                                    if (gameObject16.CollisionRect.Intersects(gameObject.CollisionRect))
                                    {
                                        gameObject16.Alive = false;
                                        this.GenerateParticleEffect(gameObject16.Position, 50);
                                        this.BoomStickExplodeSE.Play();
                                    }
                                }
                            }
                        }
                    }
                    // Closed state 7 opens into state 10, the pickup that gives weapon 3.
                    if (gameObject.EnemyState == 7)
                    {
                        foreach (GameObject gameObject17 in this.Bullets)
                        {
                            if (gameObject17.Alive)
                            {
                                gameObject17.CollisionRect = new Rectangle((int)gameObject17.Position.X, (int)gameObject17.Position.Y, 11, 7);
                                if (gameObject17.CollisionRect.Intersects(gameObject.CollisionRect))
                                {
                                    gameObject.EnemyState = 10;
                                    gameObject17.Alive = false;
                                }
                            }
                        }
                        foreach (GameObject gameObject18 in this.MGBullets)
                        {
                            if (gameObject18.Alive)
                            {
                                gameObject18.CollisionRect = new Rectangle((int)gameObject18.Position.X, (int)gameObject18.Position.Y, 25, 10);
                                if (gameObject18.CollisionRect.Intersects(gameObject.CollisionRect))
                                {
                                    gameObject.EnemyState = 10;
                                    gameObject18.Alive = false;
                                }
                            }
                        }
                        foreach (GameObject gameObject19 in this.BoomSticks)
                        {
                            if (gameObject19.Alive && gameObject19.CollisionRect.Intersects(gameObject.CollisionRect))
                            {
                                gameObject19.EnemyState = 6;
                            }
                        }
                        foreach (GameObject gameObject20 in this.SBullets)
                        {
                            if (gameObject20.Alive)
                            {
                                gameObject20.CollisionRect = new Rectangle((int)gameObject20.Position.X, (int)gameObject20.Position.Y, 12, 12);
                                if (gameObject20.CollisionRect.Intersects(gameObject.CollisionRect))
                                {
                                    gameObject.EnemyState = 10;
                                    gameObject20.Alive = false;
                                }
                            }
                        }
                        foreach (GameObject gameObject21 in this.Particles)
                        {
                            if (gameObject21.Alive)
                            {
                                if (!gameObject21.HasHit)
                                {
                                    if (gameObject21.EnemyState == 70 || gameObject21.EnemyState == 71)
                                    {
                                        gameObject21.CollisionRect = new Rectangle((int)gameObject21.Position.X - 30, (int)gameObject21.Position.Y - 31, 60, 62);
                                        if (gameObject21.CollisionRect.Intersects(gameObject.CollisionRect))
                                        {
                                            gameObject21.HasHit = true;
                                            gameObject.EnemyState = 10;
                                        }
                                    }
                                    if (gameObject21.EnemyState == 50)
                                    {
                                        gameObject21.CollisionRect = new Rectangle((int)gameObject21.Position.X - 62, (int)gameObject21.Position.Y - 63, 124, 126);
                                        if (gameObject21.CollisionRect.Intersects(gameObject.CollisionRect))
                                        {
                                            gameObject.EnemyState = 10;
                                            gameObject21.HasHit = true;
                                        }
                                    }
                                }
                                if (gameObject21.EnemyState == 75 || gameObject21.EnemyState == 76)
                                {
                                    gameObject21.CollisionRect = new Rectangle((int)gameObject21.Position.X - (int)gameObject21.Origin.X, (int)gameObject21.Position.Y - (int)gameObject21.Origin.Y, 30, 16);
                                    if (gameObject21.CollisionRect.Intersects(gameObject.CollisionRect))
                                    {
                                        gameObject21.Alive = false;
                                        this.GenerateParticleEffect(gameObject21.Position, 50);
                                        this.BoomStickExplodeSE.Play();
                                    }
                                }
                            }
                        }
                    }
                    // Closed state 8 opens into state 11, the pickup that gives weapon 4.
                    if (gameObject.EnemyState == 8)
                    {
                        foreach (GameObject gameObject22 in this.Bullets)
                        {
                            if (gameObject22.Alive)
                            {
                                gameObject22.CollisionRect = new Rectangle((int)gameObject22.Position.X, (int)gameObject22.Position.Y, 11, 7);
                                if (gameObject22.CollisionRect.Intersects(gameObject.CollisionRect))
                                {
                                    gameObject.EnemyState = 11;
                                    gameObject22.Alive = false;
                                }
                            }
                        }
                        foreach (GameObject gameObject23 in this.MGBullets)
                        {
                            if (gameObject23.Alive)
                            {
                                gameObject23.CollisionRect = new Rectangle((int)gameObject23.Position.X, (int)gameObject23.Position.Y, 25, 10);
                                if (gameObject23.CollisionRect.Intersects(gameObject.CollisionRect))
                                {
                                    gameObject.EnemyState = 11;
                                    gameObject23.Alive = false;
                                }
                            }
                        }
                        foreach (GameObject gameObject24 in this.BoomSticks)
                        {
                            if (gameObject24.Alive && gameObject24.CollisionRect.Intersects(gameObject.CollisionRect))
                            {
                                gameObject24.EnemyState = 6;
                            }
                        }
                        foreach (GameObject gameObject25 in this.SBullets)
                        {
                            if (gameObject25.Alive)
                            {
                                gameObject25.CollisionRect = new Rectangle((int)gameObject25.Position.X, (int)gameObject25.Position.Y, 12, 12);
                                if (gameObject25.CollisionRect.Intersects(gameObject.CollisionRect))
                                {
                                    gameObject.EnemyState = 11;
                                    gameObject25.Alive = false;
                                }
                            }
                        }
                        foreach (GameObject gameObject26 in this.Particles)
                        {
                            if (gameObject26.Alive)
                            {
                                if (!gameObject26.HasHit)
                                {
                                    if (gameObject26.EnemyState == 70 || gameObject26.EnemyState == 71)
                                    {
                                        gameObject26.CollisionRect = new Rectangle((int)gameObject26.Position.X - 30, (int)gameObject26.Position.Y - 31, 60, 62);
                                        if (gameObject26.CollisionRect.Intersects(gameObject.CollisionRect))
                                        {
                                            gameObject26.HasHit = true;
                                            gameObject.EnemyState = 11;
                                        }
                                    }
                                    if (gameObject26.EnemyState == 50)
                                    {
                                        gameObject26.CollisionRect = new Rectangle((int)gameObject26.Position.X - 62, (int)gameObject26.Position.Y - 63, 124, 126);
                                        if (gameObject26.CollisionRect.Intersects(gameObject.CollisionRect))
                                        {
                                            gameObject.EnemyState = 11;
                                            gameObject26.HasHit = true;
                                        }
                                    }
                                }
                                if (gameObject26.EnemyState == 75 || gameObject26.EnemyState == 76)
                                {
                                    gameObject26.CollisionRect = new Rectangle((int)gameObject26.Position.X - (int)gameObject26.Origin.X, (int)gameObject26.Position.Y - (int)gameObject26.Origin.Y, 30, 16);
                                    if (gameObject26.CollisionRect.Intersects(gameObject.CollisionRect))
                                    {
                                        gameObject26.Alive = false;
                                        this.GenerateParticleEffect(gameObject26.Position, 50);
                                        this.BoomStickExplodeSE.Play();
                                    }
                                }
                            }
                        }
                    }
                    // A state 4 pickup needs the player's CollisionRect to overlap the power-up.
                    // The three branches cover every case: weapon 1 is in hand, weapon 1 is in the
                    // second slot, or weapon 1 is in neither slot.
                    if (gameObject.EnemyState == 4 && this.Callanix.CollisionRect.Intersects(gameObject.CollisionRect))
                    {
                        if (this.Callanix.CurrentWeapon == 1)
                        {
                            this.GunEquipSE.Play();
                            // With the same weapon in hand only ammo grows: 150 per pickup, or 200
                            // when DifficultySetting is 1.
                            this.Callanix.Ammo = this.Callanix.Ammo + 150;
                            if (this.DifficultySetting == 1)
                            {
                                this.Callanix.Ammo = this.Callanix.Ammo + 50;
                            }
                            gameObject.Alive = false;
                            return;
                        }
                        // With weapon 1 in the second slot, ammo is added to SecondAmmo and the
                        // two slots are swapped, so the picked-up weapon comes to hand. Example on
                        // DifficultySetting 1 with weapon 2 at 40 in hand and weapon 1 at 30
                        // second: SecondAmmo becomes 230, then weapon 1 is in hand with 230 and
                        // weapon 2 is second with 40.
                        if (this.Callanix.SecondWeapon == 1)
                        {
                            this.GunEquipSE.Play();
                            // The Temp fields hold the old hand slot, because CurrentWeapon and
                            // Ammo are overwritten before the second slot takes them.
                            this.Callanix.TempWeapon = this.Callanix.CurrentWeapon;
                            this.Callanix.TempAmmo = this.Callanix.Ammo;
                            this.Callanix.SecondAmmo = this.Callanix.SecondAmmo + 150;
                            if (this.DifficultySetting == 1)
                            {
                                this.Callanix.SecondAmmo = this.Callanix.SecondAmmo + 50;
                            }
                            this.Callanix.CurrentWeapon = this.Callanix.SecondWeapon;
                            this.Callanix.Ammo = this.Callanix.SecondAmmo;
                            this.Callanix.SecondWeapon = this.Callanix.TempWeapon;
                            this.Callanix.SecondAmmo = this.Callanix.TempAmmo;
                            gameObject.Alive = false;
                            return;
                        }
                        // This test always holds when reached, because both earlier branches
                        // return.
                        if (this.Callanix.CurrentWeapon != 1 && this.Callanix.SecondWeapon != 1)
                        {
                            this.GunEquipSE.Play();
                            // A weapon in hand moves to the second slot, replacing and losing what
                            // was there; with CurrentWeapon 0 the second slot is kept. Example:
                            // weapon 3 at 70 in hand and weapon 2 at 10 second become weapon 3 at
                            // 70 second and weapon 1 at 150 in hand, and weapon 2 is gone.
                            if (this.Callanix.CurrentWeapon != 0)
                            {
                                this.Callanix.SecondWeapon = this.Callanix.CurrentWeapon;
                                this.Callanix.SecondAmmo = this.Callanix.Ammo;
                            }
                            this.Callanix.CurrentWeapon = 1;
                            // Ammo for a newly taken weapon is set, not added: 150, or 200 on
                            // DifficultySetting 1.
                            this.Callanix.Ammo = 150;
                            if (this.DifficultySetting == 1)
                            {
                                this.Callanix.Ammo = this.Callanix.Ammo + 50;
                            }
                            gameObject.Alive = false;
                            return;
                        }
                    }
                    // The state 5 pickup works like state 4 but for weapon 2, with 60 ammo plus 20
                    // on DifficultySetting 1.
                    if (gameObject.EnemyState == 5 && this.Callanix.CollisionRect.Intersects(gameObject.CollisionRect))
                    {
                        if (this.Callanix.CurrentWeapon == 2)
                        {
                            this.GunEquipSE.Play();
                            this.Callanix.Ammo = this.Callanix.Ammo + 60;
                            if (this.DifficultySetting == 1)
                            {
                                this.Callanix.Ammo = this.Callanix.Ammo + 20;
                            }
                            gameObject.Alive = false;
                            return;
                        }
                        if (this.Callanix.SecondWeapon == 2)
                        {
                            this.GunEquipSE.Play();
                            this.Callanix.TempWeapon = this.Callanix.CurrentWeapon;
                            this.Callanix.TempAmmo = this.Callanix.Ammo;
                            // Example on DifficultySetting 1 with weapon 2 at 5 in the second
                            // slot: SecondAmmo becomes 85 before the slots swap.
                            this.Callanix.SecondAmmo = this.Callanix.SecondAmmo + 60;
                            if (this.DifficultySetting == 1)
                            {
                                this.Callanix.SecondAmmo = this.Callanix.SecondAmmo + 20;
                            }
                            this.Callanix.CurrentWeapon = this.Callanix.SecondWeapon;
                            this.Callanix.Ammo = this.Callanix.SecondAmmo;
                            this.Callanix.SecondWeapon = this.Callanix.TempWeapon;
                            this.Callanix.SecondAmmo = this.Callanix.TempAmmo;
                            gameObject.Alive = false;
                            return;
                        }
                        // Reached only when weapon 2 is in neither slot; the new weapon starts at
                        // 60, or 80 on DifficultySetting 1.
                        if (this.Callanix.CurrentWeapon != 2 && this.Callanix.SecondWeapon != 2)
                        {
                            this.GunEquipSE.Play();
                            if (this.Callanix.CurrentWeapon != 0)
                            {
                                this.Callanix.SecondWeapon = this.Callanix.CurrentWeapon;
                                this.Callanix.SecondAmmo = this.Callanix.Ammo;
                            }
                            this.Callanix.CurrentWeapon = 2;
                            this.Callanix.Ammo = 60;
                            if (this.DifficultySetting == 1)
                            {
                                this.Callanix.Ammo = this.Callanix.Ammo + 20;
                            }
                            gameObject.Alive = false;
                            return;
                        }
                    }
                    // The state 6 pickup adds grenades and leaves the weapon slots alone: one per
                    // pickup, two on DifficultySetting 1.
                    if (gameObject.EnemyState == 6 && this.Callanix.CollisionRect.Intersects(gameObject.CollisionRect))
                    {
                        this.GunEquipSE.Play();
                        gameObject.Alive = false;
                        // No upper limit is applied to GrenadeAmmo here.
                        this.Callanix.GrenadeAmmo++;
                        if (this.DifficultySetting == 1)
                        {
                            this.Callanix.GrenadeAmmo++;
                        }
                        return;
                    }
                    // States 4, 5 and 6 reach this placement step only when they were not picked
                    // up above. States 10 and 11 reach it every call before their own pickup tests
                    // below.
                    if (gameObject.EnemyState == 4 || gameObject.EnemyState == 5 || gameObject.EnemyState == 6 || gameObject.EnemyState == 10 || gameObject.EnemyState == 11)
                    {
                        // StartingY becomes 620 unless GameStatus is 4 or Truck.Ammo is 3 or more.
                        // In that case StartingY becomes 534 and X is pulled toward the range 150
                        // to 1080.
                        if (this.GameStatus != 4 && this.Truck.Ammo < 3)
                        {
                            gameObject.StartingY = 620;
                        }
                        else
                        {
                            // X moves one unit per call, so a power-up at X 1085 takes five calls
                            // to reach 1080; values of exactly 150 or 1080 are left as they are.
                            if (gameObject.Position.X > 1080f)
                            {
                                gameObject.Position.X = gameObject.Position.X - 1f;
                            }
                            if (gameObject.Position.X < 150f)
                            {
                                gameObject.Position.X = gameObject.Position.X + 1f;
                            }
                            gameObject.StartingY = 534;
                        }
                    }
                    // The state 10 pickup gives weapon 3: 100 ammo, or 150 on DifficultySetting 1,
                    // with the same three slot branches as state 4.
                    if (gameObject.EnemyState == 10 && this.Callanix.CollisionRect.Intersects(gameObject.CollisionRect))
                    {
                        if (this.Callanix.CurrentWeapon == 3)
                        {
                            this.GunEquipSE.Play();
                            this.Callanix.Ammo = this.Callanix.Ammo + 100;
                            if (this.DifficultySetting == 1)
                            {
                                this.Callanix.Ammo = this.Callanix.Ammo + 50;
                            }
                            gameObject.Alive = false;
                            return;
                        }
                        if (this.Callanix.SecondWeapon == 3)
                        {
                            this.GunEquipSE.Play();
                            this.Callanix.TempWeapon = this.Callanix.CurrentWeapon;
                            this.Callanix.TempAmmo = this.Callanix.Ammo;
                            this.Callanix.SecondAmmo = this.Callanix.SecondAmmo + 100;
                            if (this.DifficultySetting == 1)
                            {
                                this.Callanix.SecondAmmo = this.Callanix.SecondAmmo + 50;
                            }
                            this.Callanix.CurrentWeapon = this.Callanix.SecondWeapon;
                            this.Callanix.Ammo = this.Callanix.SecondAmmo;
                            this.Callanix.SecondWeapon = this.Callanix.TempWeapon;
                            this.Callanix.SecondAmmo = this.Callanix.TempAmmo;
                            gameObject.Alive = false;
                            return;
                        }
                        // Reached only when weapon 3 is in neither slot; a weapon in hand moves to
                        // the second slot and weapon 3 starts at 100, or 150 on DifficultySetting
                        // 1.
                        if (this.Callanix.CurrentWeapon != 3 && this.Callanix.SecondWeapon != 3)
                        {
                            this.GunEquipSE.Play();
                            if (this.Callanix.CurrentWeapon != 0)
                            {
                                this.Callanix.SecondWeapon = this.Callanix.CurrentWeapon;
                                this.Callanix.SecondAmmo = this.Callanix.Ammo;
                            }
                            this.Callanix.CurrentWeapon = 3;
                            this.Callanix.Ammo = 100;
                            if (this.DifficultySetting == 1)
                            {
                                this.Callanix.Ammo = this.Callanix.Ammo + 50;
                            }
                            gameObject.Alive = false;
                            return;
                        }
                    }
                    // The state 11 pickup gives weapon 4 with 25 ammo; unlike the other pickups it
                    // has no DifficultySetting bonus.
                    if (gameObject.EnemyState == 11 && this.Callanix.CollisionRect.Intersects(gameObject.CollisionRect))
                    {
                        if (this.Callanix.CurrentWeapon == 4)
                        {
                            this.GunEquipSE.Play();
                            this.Callanix.Ammo = this.Callanix.Ammo + 25;
                            gameObject.Alive = false;
                            return;
                        }
                        if (this.Callanix.SecondWeapon == 4)
                        {
                            this.GunEquipSE.Play();
                            this.Callanix.TempWeapon = this.Callanix.CurrentWeapon;
                            this.Callanix.TempAmmo = this.Callanix.Ammo;
                            // Example with weapon 1 at 90 in hand and weapon 4 at 3 second: after
                            // the swap, weapon 4 is in hand with 28 and weapon 1 is second with
                            // 90.
                            this.Callanix.SecondAmmo = this.Callanix.SecondAmmo + 25;
                            this.Callanix.CurrentWeapon = this.Callanix.SecondWeapon;
                            this.Callanix.Ammo = this.Callanix.SecondAmmo;
                            this.Callanix.SecondWeapon = this.Callanix.TempWeapon;
                            this.Callanix.SecondAmmo = this.Callanix.TempAmmo;
                            gameObject.Alive = false;
                            return;
                        }
                        // Reached only when weapon 4 is in neither slot; weapon 4 starts at 25
                        // whatever the difficulty.
                        if (this.Callanix.CurrentWeapon != 4 && this.Callanix.SecondWeapon != 4)
                        {
                            this.GunEquipSE.Play();
                            if (this.Callanix.CurrentWeapon != 0)
                            {
                                this.Callanix.SecondWeapon = this.Callanix.CurrentWeapon;
                                this.Callanix.SecondAmmo = this.Callanix.Ammo;
                            }
                            this.Callanix.CurrentWeapon = 4;
                            this.Callanix.Ammo = 25;
                            gameObject.Alive = false;
                            return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Revives the first dead pooled power-up at Position, with EnemyState set to Type, and
        /// stops. Type is used as given. HandlePowerUps treats 1, 2, 3, 7 and 8 as closed states
        /// that must be shot open, and 4, 5, 6, 10 and 11 as collectible. It has no handling for
        /// other values. If every pooled power-up is alive, nothing is spawned.
        /// </summary>
        public void GeneratePowerUp(Vector2 Position, int Type)
        {
            foreach (GameObject gameObject in this.PowerUps)
            {
                if (!gameObject.Alive)
                {
                    // Shadow is reset because the object comes back from the pool and would
                    // otherwise keep the colour from its previous use.
                    gameObject.Shadow = Microsoft.Xna.Framework.Color.TransparentWhite;
                    gameObject.Alive = true;
                    // EnemyState holds both the kind of power-up and its closed or collectible
                    // phase, so Type chooses both at once.
                    gameObject.EnemyState = Type;
                    gameObject.Position = Position;
                    // break makes one call revive at most one power-up.
                    break;
                }
            }
        }

        /// <summary>
        /// Reuses the SkullBalls pool the same way: the first dead entry is made alive at Where,
        /// and the request does nothing if none is dead. Only Alive and Position are reset, so
        /// every other field keeps the value from the entry's previous use.
        /// </summary>
        public void GenerateSkullBall(Vector2 Where)
        {
            foreach (GameObject gameObject in this.SkullBalls)
            {
                if (!gameObject.Alive)
                {
                    gameObject.Alive = true;
                    gameObject.Position = Where;
                    break;
                }
            }
        }
    }
}
