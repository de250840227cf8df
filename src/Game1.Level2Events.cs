/*
 * Drives level 2 of the game through shared Game1 fields: restoring enemy tints, spawning the
 * skull boss, scrolling the level's parallax layers, running the timed wave script and setting the
 * player's fire rate and weapon swaps. HandleLevel2EventStatus is a chain of integer stage fields
 * (BeginLevel2Event, Level2BatAttack1Event, Level2SpiderAttackEvent1, Level1EnemyCounter,
 * Boss2Status) that are tested in a fixed order. A stage set early in a call is therefore often
 * run later in that same call. Countdowns are plain float fields decreased by the frame's elapsed
 * milliseconds, and Truck.AttackTimer1 serves as the shared countdown for the intro and the bat
 * waves.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Callanix
{
    public partial class Game1 : Game
    {
        #region FUNKY BUNKS ////
        /// <summary>
        /// Restores the neutral white tint on every enemy array and single boss part, undoing any
        /// colour set on them earlier. Arrays are walked by Length, so dead slots are reset too.
        /// </summary>
        public void ResetEnemyColors()
        {
            for (int SoldierTankId = 0; SoldierTankId < SoldierTanks.Length; SoldierTankId++)
            {
                SoldierTanks[SoldierTankId].ColorTint = Color.White;

            }
            for (int ZombieId = 0; ZombieId < Zombies.Length; ZombieId++)
            {
                Zombies[ZombieId].ColorTint = Color.White;
            }

            FleshBall.ColorTint = Color.White;
            Head.ColorTint = Color.White;
            Hand.ColorTint = Color.White;
            for (int MonsterId = 0; MonsterId < Monsters.Length; MonsterId++)
            {
                Monsters[MonsterId].ColorTint = Color.White;
            }
            for (int MortarId = 0; MortarId < Mortars.Length; MortarId++)
            {
                Mortars[MortarId].ColorTint = Color.White;
            }
            for (int TongueSkeleId = 0; TongueSkeleId < TongueSkeles.Length; TongueSkeleId++)
            {
                TongueSkeles[TongueSkeleId].ColorTint = Color.White;
            }
            for (int WraithId = 0; WraithId < NewWraiths.Length; WraithId++)
            {
                // Wraiths keep their current alpha and only have their RGB set back to white, so a
                // faded wraith stays faded.
                NewWraiths[WraithId].ColorTint = new Color(255, 255, 255, (int)NewWraiths[WraithId].ColorTint.A);
            }
            for (int BastardId = 0; BastardId < Bastards.Length; BastardId++)
            {
                Bastards[BastardId].ColorTint = Color.White;
            }
            for (int SkullRockId = 0; SkullRockId < SkullRocks.Length; SkullRockId++)
            {
                SkullRocks[SkullRockId].ColorTint = Color.White;
            }
            for (int BikerId = 0; BikerId < Bikers.Length; BikerId++)
            {
                // Only bikers with EnemyState above 1 are reset; bikers in state 0 or 1 keep
                // whatever tint they have.
                if (Bikers[BikerId].EnemyState > 1)
                {
                    Bikers[BikerId].ColorTint = Color.White;
                }
            }
            Brain.ColorTint = Color.White;
            for (int TowerId = 0; TowerId < Towers.Length; TowerId++)
            {
                Towers[TowerId].ColorTint = Color.White;
            }
            for (int TowerThrowerId = 0; TowerThrowerId < TowerThrowers.Length; TowerThrowerId++)
            {
                TowerThrowers[TowerThrowerId].ColorTint = Color.White;
            }
            BossCarBubble.ColorTint = Color.White;
            Butch.ColorTint = Color.White;
            BossCarBody.ColorTint = Color.White;
            for (int MissileId = 0; MissileId < Missiles.Length; MissileId++)
            {
                Missiles[MissileId].ColorTint = Color.White;
            }
            for (int NewBlobId = 0; NewBlobId < NewBlobs.Length; NewBlobId++)
            {
                NewBlobs[NewBlobId].ColorTint = Color.White;
            }
            SkullBoss.ColorTint = Color.White;
            for (int Soldier2Id = 0; Soldier2Id < Soldier2s.Length; Soldier2Id++)
            {
                Soldier2s[Soldier2Id].ColorTint = Color.White;
            }
            for (int ShieldId = 0; ShieldId < Shields.Length; ShieldId++)
            {
                Shields[ShieldId].ColorTint = Color.White;
            }
            for (int OgreId = 0; OgreId < Ogres.Length; OgreId++)
            {
                Ogres[OgreId].ColorTint = Color.White;
            }
            for (int SkeleId = 0; SkeleId < Skeles.Length; SkeleId++)
            {
                Skeles[SkeleId].ColorTint = Color.White;
            }
            for (int CloudGalId = 0; CloudGalId < CloudGals.Length; CloudGalId++)
            {
                CloudGals[CloudGalId].ColorTint = Color.White;
            }
            for (int SkullGalId = 0; SkullGalId < SkullGals.Length; SkullGalId++)
            {
                SkullGals[SkullGalId].ColorTint = Color.White;
            }
            for (int BatBodyId = 0; BatBodyId < BatBodies.Length; BatBodyId++)
            {
                BatBodies[BatBodyId].ColorTint = Color.White;
            }
            for (int TubSoldierId = 0; TubSoldierId < TubSoldiers.Length; TubSoldierId++)
            {
                TubSoldiers[TubSoldierId].ColorTint = Color.White;
            }
            Plane.ColorTint = Color.White;
        }
        #endregion

        #region ENEMY MANGLERS ////
        /// <summary>
        /// Revives the skull boss at the given position with fresh stats and starts the boss music;
        /// if the boss is already alive the call does nothing, so repeated calls cannot reset a
        /// fight in progress.
        /// </summary>
        public void GenerateSkullBoss(Vector2 Where)
        {
            if (!SkullBoss.Alive)
            {

                SkullBossSpawnSE.Play();

                SkullBoss.ColorTint = Color.White;
                SkullBoss.FireDamageRackUp = 0;
                SkullBoss.OnFire = false;
                SkullBoss.Alive = true;
                SkullBoss.TotalFrames = 1;
                SkullBoss.EnemyState = 1;
                SkullBoss.ParticleTimer = 5000;
                SkullBoss.SpriteSheet = SkullBossTexture;
                SkullBoss.CurrentFrame = 0;
                // The two difficulty tests are exclusive: DifficultySetting 1 gives 270 - 50 = 220
                // health, and any other value gives 270.
                if (DifficultySetting != 1)
                {
                    SkullBoss.Health = 270;
                }
                if (DifficultySetting == 1)
                {
                    SkullBoss.Health = (270 - 50);
                }
                SkullBoss.Position = Where;
                SkullBoss.Velocity = Vector2.Zero;
                SkullBoss.Ammo = 0;
                // The first attack countdown starts at 2000 while the rate field holds 5000, so
                // the first attack can come sooner than the later ones.
                SkullBoss.AttackTimer1 = 2000;
                SkullBoss.AttackRate1 = 5000;
                // The shadow starts at alpha 0 (fully transparent).
                SkullBoss.Shadow = new Color(255, 255, 255, 0);

                MediaPlayer.Play(Boss1Music);
            }
        }
        #endregion

        #region PROGRAM EVENTS ////
        /// <summary>
        /// Moves every level 2 layer horizontally by its own per-call speed, but only while
        /// GameStatus is 4. Positions are only added to here and are never wrapped.
        /// </summary>
        public void ScrollTheLevel2()
        {
            if (GameStatus == 4)
            {
                // While BossSplodeEvent is below 2, the main speed is forced to -12 on each call.
                // After that, MainScroll keeps whatever value other code gives it.
                if (BossSplodeEvent < 2)
                {
                    MainScroll = -12;
                }
                // With MainScroll at -12, the layer speeds are: fence -14, ground -12, close -6,
                // fore grass -4, distant -2. That gives the depth effect, with nearer layers
                // moving faster. A MainScroll of 0 stops all of these layers.
                if (MainScroll != 0)
                {
                    // The fence speed is derived from MainScroll, so it is always 2 faster than
                    // the ground while scrolling; for example -12 + -2 = -14.
                    ForeScroll = MainScroll + (0 - 2);
                    DistantScroll = 0 - 2;
                    MidFarScroll = 0 - 4;
                    MidCloseScroll = 0 - 6;
                }
                else
                {
                    ForeScroll = 0;
                    DistantScroll = 0;
                    MidFarScroll = 0;
                    MidCloseScroll = 0;
                }
                Level2.GroundAPos.X += MainScroll;
                Level2.GroundBPos.X += MainScroll;
                Level2.GroundCPos.X += MainScroll;
                Level2.GroundDPos.X += MainScroll;
                Level2.GroundEPos.X += MainScroll;
                Level2.GroundFPos.X += MainScroll;
                Level2.GroundGPos.X += MainScroll;
                Level2.GroundHPos.X += MainScroll;
                Level2.GroundIPos.X += MainScroll;
                Level2.GroundJPos.X += MainScroll;

                // The ForeGrass strips use MidFarScroll (-4), not ForeScroll.
                Level2.ForeGrassAPos.X += MidFarScroll;
                Level2.ForeGrassBPos.X += MidFarScroll;
                Level2.ForeGrassCPos.X += MidFarScroll;
                Level2.ForeGrassDPos.X += MidFarScroll;
                Level2.ForeGrassEPos.X += MidFarScroll;
                Level2.ForeGrassFPos.X += MidFarScroll;
                Level2.ForeGrassGPos.X += MidFarScroll;
                Level2.ForeGrassHPos.X += MidFarScroll;
                Level2.ForeGrassIPos.X += MidFarScroll;
                Level2.ForeGrassJPos.X += MidFarScroll;

                Level2.CloseAPos.X += MidCloseScroll;
                Level2.CloseBPos.X += MidCloseScroll;
                Level2.CloseCPos.X += MidCloseScroll;
                Level2.CloseDPos.X += MidCloseScroll;
                Level2.CloseEPos.X += MidCloseScroll;
                Level2.CloseFPos.X += MidCloseScroll;
                Level2.CloseGPos.X += MidCloseScroll;
                Level2.CloseHPos.X += MidCloseScroll;
                Level2.CloseIPos.X += MidCloseScroll;
                Level2.CloseJPos.X += MidCloseScroll;

                Level2.ForeFenceAPos.X += ForeScroll;
                Level2.ForeFenceBPos.X += ForeScroll;
                Level2.ForeFenceCPos.X += ForeScroll;
                Level2.ForeFenceDPos.X += ForeScroll;

                // The mist adds its -0.1 drift outside the MainScroll test, so it still creeps
                // left at -0.1 per call when the level has stopped and moves at -12.1 while
                // scrolling.
                Level2.ForeMistAPos.X += (-0.1f) + MainScroll;
                Level2.ForeMistBPos.X += (-0.1f) + MainScroll;
                Level2.ForeMistCPos.X += (-0.1f) + MainScroll;

                Level2.DistantAPos.X += DistantScroll;
                Level2.DistantBPos.X += DistantScroll;
                Level2.DistantCPos.X += DistantScroll;
                Level2.DistantDPos.X += DistantScroll;
            }
        }
        /// <summary>
        /// Runs the level 2 script one step per call using gameTime's elapsed milliseconds. The
        /// order is: intro truck and title slide, a 10-second wait, two bat/biker portal waves, a
        /// timed mixed-enemy sequence, and then the boss. All wave logic sits under Boss2Status
        /// &lt; 1, so once the boss stage is set the wave script stops running.
        /// </summary>
        public void HandleLevel2EventStatus(GameTime gameTime)
        {
            // Intro stage: clears all enemies, projectiles and neutral objects on every call. It
            // also pins the truck and the player to fixed spots until the area text has slid off
            // screen.
            if (BeginLevel2Event == 1)
            {
                KillAllEnemies();
                ResetAllEnemyProjectiles();
                ResetAllNeutralObjects();
                // The countdown is decremented before the truck fields are rewritten, and
                // AttackTimer1 itself is never reset in this block. The title only starts sliding
                // after the countdown's starting value has run out.
                Truck.AttackTimer1 -= (float)(gameTime.ElapsedGameTime.TotalMilliseconds);

                Truck.Alive = true;
                Truck.Origin = Vector2.Zero;
                Truck.SpriteSheet = TruckRollTexture;
                Truck.TotalFrames = 5;
                Truck.AnimationSpeed = 50;
                Truck.Ammo = 0;
                Truck.Rotation = 0f;

                // Truck at (100, 305) puts the player at X = 100 + 132 = 232 and Y = 305 + 149 =
                // 454. StartingY is stored as the same Y.
                Truck.Position = new Vector2(100, 305);

                Callanix.StartingY = (int)Truck.Position.Y + 149;
                Callanix.Position.X = Truck.Position.X + 132;
                Callanix.Position.Y = Callanix.StartingY;

                // The area text moves 9 left and 5 down per call. From an X of 0 it would take
                // about 145 calls to reach -1300.
                if (Truck.AttackTimer1 <= 0)
                {
                    AreaTextXPosition -= 9;
                    AreaTextYPosition += 5;
                }
                // Leaving the intro sets a 10000 ms countdown, plays the truck and voice sounds
                // and hands control back to the player.
                if (AreaTextXPosition <= -1300)
                {
                    BeginLevel2Event = 2;
                    Truck.AttackTimer1 = 10000;
                    TruckPurr.Play();
                    JimYeeHaw4.Play();
                    UnlockControl();
                }
            }
            // Runs in the same call as the switch above, so the first elapsed time is taken off
            // the fresh 10000. When it runs out, the first bat wave starts.
            if (BeginLevel2Event == 2)
            {
                Truck.AttackTimer1 -= (float)(gameTime.ElapsedGameTime.TotalMilliseconds);

                if (Truck.AttackTimer1 <= 0)
                {
                    BeginLevel2Event = 3;
                    Level2BatAttack1Event = 1;
                }
            }
            // Everything from here to the boss stage is skipped once Boss2Status reaches 1.
            if (Boss2Status < 1)
            {
                if (Level2BatAttack1Event == 1)
                {
                    // Wave 1 setup runs once: it opens a portal, sends two bikers from the right
                    // and sets the first bat to come after 2000 ms.
                    GeneratePortal(new Vector2(1000, 150), new Vector2(0.3f, 0.3f));
                    GenerateBiker(new Vector2(1500, 550));
                    GenerateBiker(new Vector2(2000, 550));
                    // Gives every live portal an alpha of 170 out of 255, which draws them partly
                    // see-through.
                    for (int PortalId = 0; PortalId < Portals.Length; PortalId++)
                    {
                        if (Portals[PortalId].Alive == true)
                        {
                            Portals[PortalId].ColorTint = new Color(255, 255, 255, 170);
                        }
                    }
                    Truck.AttackTimer1 = 2000;
                    Level2BatAttack1Event = 2;
                }
                // Spawns one bat at the portal each time the countdown expires, then waits 1000
                // ms. Because stage 1 falls through to here in the same call, the first bat comes
                // about 2 s after setup.
                if (Level2BatAttack1Event == 2)
                {
                    Truck.AttackTimer1 -= (float)(gameTime.ElapsedGameTime.TotalMilliseconds);
                    if (Truck.AttackTimer1 <= 0)
                    {
                        GenerateBat(new Vector2(1000, 150));
                        Truck.AttackTimer1 = 1000;
                        EnemySpawnCount++;
                    }
                    // After 5 bats the portals are closed and a 5000 ms pause is armed. The
                    // counter is zeroed for the next wave.
                    if (EnemySpawnCount >= 5)
                    {
                        Level2BatAttack1Event = 3;
                        EnemySpawnCount = 0;
                        Truck.AttackTimer1 = 5000;
                        for (int PortalId = 0; PortalId < Portals.Length; PortalId++)
                        {
                            if (Portals[PortalId].Alive == true)
                            {
                                Portals[PortalId].Alive = false;
                            }
                        }
                    }
                }
                // The 5000 ms pause only counts down while no enemies remain. Any survivor holds
                // the timer where it is, so the next wave needs 5 s of empty screen.
                if (Level2BatAttack1Event == 3)
                {
                    // When the pause ends, a new portal and three bikers appear along with a
                    // power-up, and the second bat stream starts 1000 ms later.
                    if (!EnemiesStillAlive)
                    {
                        Truck.AttackTimer1 -= (float)(gameTime.ElapsedGameTime.TotalMilliseconds);
                        if (Truck.AttackTimer1 <= 0)
                        {
                            GeneratePortal(new Vector2(1100, 200), new Vector2(0.3f, 0.3f));
                            GenerateBiker(new Vector2(1500, 550));
                            GenerateBiker(new Vector2(1800, 550));
                            GenerateBiker(new Vector2(2000, 550));
                            SendAPowerUp(gameTime);
                            Truck.AttackTimer1 = 1000;
                            Level2BatAttack1Event = 4;
                        }
                    }
                }
                // Same spawn loop as stage 2, but this one runs up to 10 bats at the second portal
                // and ends with a 3000 ms timer value.
                if (Level2BatAttack1Event == 4)
                {
                    Truck.AttackTimer1 -= (float)(gameTime.ElapsedGameTime.TotalMilliseconds);
                    if (Truck.AttackTimer1 <= 0)
                    {
                        GenerateBat(new Vector2(1100, 200));
                        Truck.AttackTimer1 = 1000;
                        EnemySpawnCount++;
                    }
                    if (EnemySpawnCount >= 10)
                    {
                        Level2BatAttack1Event = 5;
                        EnemySpawnCount = 0;
                        Truck.AttackTimer1 = 3000;
                        for (int PortalId = 0; PortalId < Portals.Length; PortalId++)
                        {
                            if (Portals[PortalId].Alive == true)
                            {
                                Portals[PortalId].Alive = false;
                            }
                        }
                    }
                }
                // Hands over to the mixed-enemy sequence once fewer than 3 enemies are left. That
                // sequence then starts in this same call.
                if (Level2BatAttack1Event == 5)
                {
                    if (TotalEnemiesAlive < 3)
                    {
                        Level2SpiderAttackEvent1 = 1;
                        Level2BatAttack1Event = 6;
                    }
                }
                // Step 1 only spawns the plane. Step 2 waits until nothing at all is alive, then
                // sends a biker from the left and two bats from above, and starts a 15000 ms
                // countdown for the scripted sequence.
                if (Level2SpiderAttackEvent1 == 1)
                {
                    GeneratePlane();
                    Level2SpiderAttackEvent1 = 2;
                }
                else if (Level2SpiderAttackEvent1 == 2)
                {
                    if (TotalEnemiesAlive == 0)
                    {
                        GenerateBiker(new Vector2(-400, 550));
                        GenerateBat(new Vector2(200, -100));
                        GenerateBat(new Vector2(250, -100));
                        Level2SpiderAttackEvent1 = 3;
                        Level1EnemyTimer = 15000;
                        Level1EnemyCounter = 0;
                    }
                }
                else if (Level2SpiderAttackEvent1 == 3)
                {
                    // Once the countdown is below zero, the Level1EnemyCounter step runs. Each
                    // step either sets a new countdown or leaves it negative, and a negative
                    // countdown makes the step run again on the next call.
                    Level1EnemyTimer -= (float)(gameTime.ElapsedGameTime.TotalMilliseconds);
                    if (Level1EnemyTimer < 0)
                    {
                        // Step 0 sends two bats, a biker and a power-up, then waits 5000 ms. Step
                        // 1 then sends three bikers from both sides and waits 2000 ms.
                        if (Level1EnemyCounter == 0)
                        {
                            GenerateBat(new Vector2(500, -100));
                            GenerateBat(new Vector2(900, -150));
                            GenerateBiker(new Vector2(1500, 550));
                            SendAPowerUp(gameTime);
                            Level1EnemyTimer = 5000;
                            Level1EnemyCounter++;
                        }
                        else if (Level1EnemyCounter == 1)
                        {
                            GenerateBiker(new Vector2(1500, 550));
                            GenerateBiker(new Vector2(-500, 550));
                            GenerateBiker(new Vector2(1600, 550));
                            Level1EnemyTimer = 2000;
                            Level1EnemyCounter++;
                        }
                        else if (Level1EnemyCounter == 2)
                        {
                            // Counts the enemies still in the fight: live bikers with EnemyState
                            // below 8, live bats with EnemyState below 12, and the plane. For
                            // example, two bikers in state 3 and no plane give Total = 2.
                            int Total = 0;
                            for (int BikerId = 0; BikerId < Bikers.Length; BikerId++)
                            {
                                if (Bikers[BikerId].Alive)
                                {
                                    if (Bikers[BikerId].EnemyState < 8)
                                    {
                                        Total++;
                                    }
                                }
                            }
                            for (int BatId = 0; BatId < BatBodies.Length; BatId++)
                            {
                                if (BatBodies[BatId].Alive)
                                {
                                    if (BatBodies[BatId].EnemyState < 12)
                                    {
                                        Total++;
                                    }
                                }
                            }
                            if (Plane.Alive)
                            {
                                Total++;
                            }
                            // Sets the countdown to 12000 whether or not the step advances, so the
                            // headcount is re-checked every 12 s. The step only moves on, with a
                            // power-up, when Total is below 3 and the plane is dead.
                            Level1EnemyTimer = 12000;
                            if (Total < 3)
                            {
                                if (!Plane.Alive)
                                {
                                    Level1EnemyCounter++;
                                    SendAPowerUp(gameTime);
                                }
                            }
                        }
                        else if (Level1EnemyCounter == 3)
                        {
                            // Step 3 sends two bikers and a bat, then waits just 1000 ms before
                            // step 4.
                            GenerateBiker(new Vector2(1500, 550));
                            GenerateBiker(new Vector2(1800, 550));
                            GenerateBat(new Vector2(100, -100));
                            Level1EnemyCounter++;
                            Level1EnemyTimer = 1000;
                        }
                        else if (Level1EnemyCounter == 4)
                        {
                            // Step 4 sends a biker, the plane and ten fodder enemies spread from X
                            // 1300 to 3300, then waits 12000 ms.
                            GenerateBiker(new Vector2(1500, 550));
                            GeneratePlane();
                            GenerateFodder(new Vector2(1300, 600));
                            GenerateFodder(new Vector2(1500, 600));
                            GenerateFodder(new Vector2(1550, 600));
                            GenerateFodder(new Vector2(1720, 600));
                            GenerateFodder(new Vector2(2000, 600));
                            GenerateFodder(new Vector2(2300, 600));
                            GenerateFodder(new Vector2(2350, 600));
                            GenerateFodder(new Vector2(2500, 600));
                            GenerateFodder(new Vector2(3000, 600));
                            GenerateFodder(new Vector2(3300, 600));
                            Level1EnemyCounter++;
                            Level1EnemyTimer = 12000;
                        }
                        else if (Level1EnemyCounter == 5)
                        {
                            // Steps 5 and 6 hold while the plane is alive. The countdown stays
                            // negative, so the plane check repeats on each call until the plane
                            // dies and the wave goes out.
                            if (!Plane.Alive)
                            {
                                GenerateBiker(new Vector2(1500, 550));
                                GenerateBiker(new Vector2(1500, 550));
                                GenerateBat(new Vector2(400, -100));
                                GenerateBat(new Vector2(700, -80));
                                GenerateBat(new Vector2(1000, -140));
                                Level1EnemyTimer = 5000;
                                Level1EnemyCounter++;
                            }
                        }
                        else if (Level1EnemyCounter == 6)
                        {
                            if (!Plane.Alive)
                            {
                                GeneratePlane();
                                GenerateBiker(new Vector2(-500, 550));
                                SendAPowerUp(gameTime);
                                Level1EnemyTimer = 20000;
                                Level1EnemyCounter++;
                            }
                        }
                        else if (Level1EnemyCounter == 7)
                        {
                            // The 20000 ms wait from step 6 ends here. The counter jumps to 10,
                            // which the following separate if catches in this same call to move on
                            // to the boss stage.
                            Level1EnemyCounter = 10;
                        }
                        if (Level1EnemyCounter == 10)
                        {
                            // Setting stage 4 stops the scripted sequence. On the next call, stage
                            // 4 raises Boss2Status to 1.
                            Level2SpiderAttackEvent1 = 4;
                            Level1EnemyTimer = 20000;
                            Level1EnemyCounter++;
                        }
                        else if (Level1EnemyCounter == 11)
                        {
                            if (BossCarBody.Alive && BossCarBody.EnemyState < 6 && Level1EnemyTimer < 0)
                            {
                                SendAPowerUp(gameTime);
                                Level1EnemyTimer = 20000;
                                Level1EnemyCounter = 12;
                            }
                        }
                        else if (Level1EnemyCounter == 12)
                        {
                            if (BossCarBody.Alive && BossCarBody.EnemyState < 6)
                            {
                                int RandomGen = RandomBetween(0, 1000);
                                if (RandomGen < 334)
                                {
                                    GenerateBiker(new Vector2(1500, 550));
                                    GenerateBiker(new Vector2(2200, 550));
                                }
                                if (RandomGen > 333 && RandomGen < 667)
                                {
                                    GenerateBat(new Vector2(1100, -80));
                                    GenerateBat(new Vector2(278, -167));
                                }
                                if (RandomGen > 666 && RandomGen < 840)
                                {
                                    SendAPowerUp(gameTime);
                                }
                                if (RandomGen > 839)
                                {
                                    if (!Plane.Alive)
                                    {
                                        GeneratePlane();
                                        SendAPowerUp(gameTime);
                                    }
                                }
                                Level1EnemyTimer = 25000;


                            }
                        }
                    }

                }
                else if (Level2SpiderAttackEvent1 == 4)
                {
                    // Raising Boss2Status to 1 closes the Boss2Status < 1 block for good. The
                    // Boss2Status == 1 block below then runs in this same call.
                    Boss2Status = 1;
                    Level2SpiderAttackEvent1 = 5;

                }
            }
            // Spawns the second boss off screen to the left at (-880, 0) and loops the boss music.
            // It moves to status 2 straight away, so this block runs only once.
            if (Boss2Status == 1)
            {

                GenerateBoss2(new Vector2(-880, 0));
                MediaPlayer.Play(Boss1Music);
                MediaPlayer.IsRepeating = true;
                Boss2Status = 2;
            }
        }
        #endregion

        #region GUN STUFF ////
        /// <summary>
        /// Sets BulletRate from the current weapon and swaps out an ammo weapon once its ammo is
        /// used up. Weapon ids outside 0 to 4 leave BulletRate unchanged.
        /// </summary>
        public void HandleGunData()
        {
            // Weapon 0 fires at a BulletRate of 130, or 80 when isRetro is set. Weapon 0 is never
            // checked for ammo below.
            if (Callanix.CurrentWeapon == 0)
            {
                if (!Callanix.isRetro)
                {
                    BulletRate = 130;
                }
                else
                {
                    BulletRate = 80;
                }
            }
            if (Callanix.CurrentWeapon == 1)
            {
                BulletRate = 70;
            }
            if (Callanix.CurrentWeapon == 2)
            {
                BulletRate = 160;
            }
            if (Callanix.CurrentWeapon == 3)
            {
                BulletRate = 70;
            }
            if (Callanix.CurrentWeapon == 4)
            {
                BulletRate = 500;
            }
            // The BulletRate chosen above belongs to the weapon that was current at the start of
            // the call. If a swap happens here, the new weapon's rate is only set on the next
            // call.
            if (Callanix.CurrentWeapon != 0)
            {
                if (Callanix.Ammo < 1)
                {
                    GunEquipSE.Play();
                    // The swap stores weapon 0 with 5 ammo in the temp fields, then takes the
                    // second weapon and its ammo, then puts weapon 0 with 5 ammo into the second
                    // slot. Example: current 2 with 0 ammo and second 3 with 40 gives current 3
                    // with 40 and second 0 with 5.
                    if (Callanix.SecondWeapon != 0)
                    {
                        Callanix.CurrentWeapon = 0;
                        Callanix.Ammo = 5;
                        Callanix.TempWeapon = Callanix.CurrentWeapon;
                        Callanix.TempAmmo = Callanix.Ammo;
                        Callanix.CurrentWeapon = Callanix.SecondWeapon;
                        Callanix.Ammo = Callanix.SecondAmmo;
                        Callanix.SecondWeapon = Callanix.TempWeapon;
                        Callanix.SecondAmmo = Callanix.TempAmmo;
                    }
                    else
                    {
                        // Without a second weapon the player drops to weapon 0 and Ammo is left as
                        // it was. That causes no problem, because weapon 0 is exempt from the ammo
                        // check.
                        Callanix.CurrentWeapon = 0;
                    }
                }


            }
        }
        #endregion
    }
}
