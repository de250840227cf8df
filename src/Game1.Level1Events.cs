/*
 * Runs level one's scripted encounters as a per-frame state machine keyed on Level1EventTracker,
 * with Boss1Status handled separately at the top. Most stages wait for the player's X to pass one
 * of Level1's ground marker positions, then spawn a fixed set of enemies or power-ups and advance
 * the tracker. Timed stages count Level1EnemyTimer down by elapsed milliseconds and step
 * Level1EnemyCounter through a wave list. Each wave step ends with return, which leaves the whole
 * method, so later stages wait for the next call. ScrollLock holds the screen during fights, and
 * random fodder spawns run only after stage 3 while it is off.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;

namespace Callanix
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        public void HandleLevel1EventStatus(GameTime gameTime)
        {
            // Boss trigger: once the player is within 700 units of GroundJPos.X, the boss music
            // starts looping and scrolling locks. Status 1 is consumed by the next block in this
            // same call.
            if(Boss1Status == 0)
            {
                if(Callanix.Position.X >= Level1.GroundJPos.X - 700)
                {
                    Boss1Status = 1;
                    MediaPlayer.Play(Boss1Music);
                    MediaPlayer.IsRepeating = true;
                    ScrollLock = true;
                }
            }

            // Moving straight to status 2 means the brain is generated and the power-up sent only
            // once. Status 2 is also what lets stage 15's final countdown run.
            if(Boss1Status == 1)
            {
                GenerateBrain();
                Boss1Status = 2;
                SendAPowerUp(gameTime);
            }

            // This is checked on every call. Once Level1Progress is 10, it re-locks scrolling each
            // frame and overrides the unlocks done in stages 3 and 14.
            if(Level1Progress == 10)
            {
                ScrollLock = true;
            }
            // Stage 0 to 1: the first pass of GroundBPos spawns one fodder at x 1280. It also arms
            // a 2000 ms delay before the stage-1 wave.
            if (Callanix.Position.X > Level1.GroundBPos.X)
            {
                if (Level1EventTracker == 0)
                {
                    GenerateFodder(new Vector2(1280, 600));
                    Level1EventTracker = 1;
                    Level1EnemyCounter = 0;
                    SendAPowerUp(gameTime);
                    Level1EnemyTimer = 2000;
                }
            }
            // Random filler spawns run only from stage 4 on, and only while scrolling is free, so
            // they pause during every locked fight. The timer keeps its value while paused; its
            // first value is the RandomBetween(1000, 7000) set when stage 1 ends.
            if(Level1EventTracker > 3 && ScrollLock == false )
            {
                
                Level1RandomEnemyTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                if(Level1RandomEnemyTimer < 0)
                {
                    // A CoinFlip below 151 spawns from the right, otherwise from the left. A
                    // CoinFlip2 below 51 adds a second fodder 200 units further right. For
                    // example, CoinFlip 220 and CoinFlip2 30 give one fodder at x -30 and one at x
                    // 1500.
                    int CoinFlip = RandomBetween(0, 300);
                    int CoinFlip2 = RandomBetween(0, 100);
                    if (CoinFlip < 151)
                    {
                        GenerateFodder(new Vector2(1280 + 20, 600)); //Start Right
                    }
                    else
                    {
                        GenerateFodder(new Vector2(0 - 30, 600)); //Start Left
                    }
                    if (CoinFlip2 < 51)
                    {
                        GenerateFodder(new Vector2(1280 + 220, 600)); //Start Right Backup
                    }
                    // The next random spawn comes 3000 to 8000 ms later.
                    Level1RandomEnemyTimer = RandomBetween(3000, 8000);
                }

            }


            // Stage 1 wave: after the 2000 ms delay one fodder appears. 1000 ms later three more
            // appear at x 1280, 1400 and 1600, so they enter one after another.
            if (Level1EventTracker == 1)
            {
                Level1EnemyTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                if (Level1EnemyTimer < 0)
                {
                    if (Level1EnemyCounter == 0)
                    {
                        GenerateFodder(new Vector2(1280, 600));
                        Level1EnemyTimer = 1000;
                        Level1EnemyCounter = 1;
                        return;
                    }
                    else if (Level1EnemyCounter == 1)
                    {
                        GenerateFodder(new Vector2(1280, 600));
                        GenerateFodder(new Vector2(1280 + 120, 600));
                        GenerateFodder(new Vector2(1280 + 320, 600));
                        Level1EnemyCounter = 0;
                        Level1EventTracker = 2;
                        // This seeds the random-spawn delay now, but it only starts counting down
                        // once the tracker passes 3.
                        Level1RandomEnemyTimer = RandomBetween(1000, 7000);
                        // This 1500 ms only starts counting once the player passes GroundCPos,
                        // because stage 2's countdown sits inside that position check.
                        Level1EnemyTimer = 1500;
                        return;
                    }
                }
            }

            // Stage 2 ambush: while waiting, scrolling is locked every frame. The counter walks 0
            // to 7, spawning one fodder and then ten zombies on y 534. Each step sets the delay
            // before the next: 1000, 800, 900, 900, 3500, 1800 and 1800 ms.
            if (Callanix.Position.X > Level1.GroundCPos.X)
            {
                if (Level1EventTracker == 2)
                {
                    ScrollLock = true;
                    Level1EnemyTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                    if(Level1EnemyTimer < 0)
                    {
                        if (Level1EnemyCounter == 0)
                        {
                            GenerateFodder(new Vector2(1280, 600));
                            Level1EnemyTimer = 1000;
                            Level1EnemyCounter = 1;
                            return;
                        }
                        else if (Level1EnemyCounter == 1)
                        {
                            // Zombie spawns use fixed screen X positions rather than the player's,
                            // so the layout is the same wherever the lock began.
                            GenerateZombie(new Vector2(300, 534));
                            Level1EnemyTimer = 800;
                            Level1EnemyCounter = 2;
                            return;
                        }
                        else if (Level1EnemyCounter == 2)
                        {
                            GenerateZombie(new Vector2(500, 534));
                            Level1EnemyTimer = 900;
                            Level1EnemyCounter = 3;
                            return;
                        }
                        else if (Level1EnemyCounter == 3)
                        {
                            GenerateZombie(new Vector2(900, 534));
                            Level1EnemyTimer = 900;
                            Level1EnemyCounter = 4;
                            return;
                        }
                        else if (Level1EnemyCounter == 4)
                        {
                            GenerateZombie(new Vector2(800, 534));
                            Level1EnemyTimer = 3500;
                            Level1EnemyCounter = 5;
                            return;
                        }
                        else if (Level1EnemyCounter == 5)
                        {
                            GenerateZombie(new Vector2(150, 534));
                            GenerateZombie(new Vector2(900, 534));
                            Level1EnemyTimer = 1800;
                            Level1EnemyCounter = 6;
                            return;
                        }
                        else if (Level1EnemyCounter == 6)
                        {
                            GenerateZombie(new Vector2(300, 534));
                            GenerateZombie(new Vector2(700, 534));
                            Level1EnemyTimer = 1800;
                            Level1EnemyCounter = 7;
                            return;
                        }
                        else if (Level1EnemyCounter == 7)
                        {
                            GenerateZombie(new Vector2(1050, 534));
                            GenerateZombie(new Vector2(500, 534));
                            Level1EnemyTimer = 1800;
                            Level1EnemyCounter = 0;
                            Level1EventTracker = 3;
                            return;
                        }
                    }
                }
            }
            // Stage 3 waits for the zombies to be cleared. The first loop sets AreEnemiesAlive
            // false if any zombie is dead or past state 5. The second sets it true if any zombie
            // is alive below state 6. For example, the list {dead, alive in state 3} gives false
            // and then true, so the stage holds. With an empty list neither loop runs and the
            // previous value stands.
            if(Level1EventTracker == 3)
            {
                foreach (GameObject Zombies in Zombies)
                {
                    if (Zombies.Alive == true)
                    {
                        if(Zombies.EnemyState > 5)
                        {
                            AreEnemiesAlive = false;
                        }
                    }
                    else
                    {
                        AreEnemiesAlive = false;
                    }
                }
                foreach (GameObject Zombies in Zombies)
                {
                    if (Zombies.Alive == true)
                    {
                        if (Zombies.EnemyState < 6)
                        {
                            AreEnemiesAlive = true;
                        }
                    }
                }
                // Clearing the zombies unlocks scrolling, which starts the random spawns now that
                // the tracker is above 3.
                if (AreEnemiesAlive == false)
                {
                    Level1EventTracker = 4;
                    ScrollLock = false;
                    GoCount = 4;
                }
            }
            // Stage 4 to 5: passing GroundDPos spawns a fodder and arms a 1000 ms delay.
            if (Level1EventTracker == 4)
            {
                if (Callanix.Position.X > Level1.GroundDPos.X)
                {
                    Level1EventTracker = 5;
                    Level1EnemyTimer = 1000;
                    Level1EnemyCounter = 0;
                    GenerateFodder(new Vector2(1280, 600));
                }
            }
            // Stage 5 wave: a CloudGal drops at the player's current X from y -20 together with a
            // fodder. 6000 ms later Soldier2 groups come from the right, with fodder at x 0. The
            // step at counter 3 sends soldiers from both edges and moves to stage 6.
            if (Level1EventTracker == 5)
            {
                Level1EnemyTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

                if(Level1EnemyTimer < 0)
                {
                    if (Level1EnemyCounter == 0)
                    {
                        GenerateCloudGal(new Vector2(Callanix.Position.X, -20));
                        GenerateFodder(new Vector2(1280, 600));
                        Level1EnemyTimer = 6000;
                        Level1EnemyCounter = 1;
                        return;
                    }
                    else if (Level1EnemyCounter == 1)
                    {
                        GenerateSoldier2(new Vector2(1280 + 20, 587), 1);
                        GenerateFodder(new Vector2(0, 600));
                        Level1EnemyTimer = 1200;
                        Level1EnemyCounter = 2;
                        return;
                    }
                    else if (Level1EnemyCounter == 2)
                    {
                        GenerateSoldier2(new Vector2(1280 + 20, 587), 1);
                        GenerateSoldier2(new Vector2(1280 + 120, 587),0);
                        GenerateFodder(new Vector2(0, 600));
                        Level1EnemyTimer = 2600;
                        Level1EnemyCounter = 3;
                        return;
                    }
                    else if (Level1EnemyCounter == 3)
                    {
                        GenerateSoldier2(new Vector2(1280 + 20, 587), 1);
                        GenerateSoldier2(new Vector2(0 - 100, 587), 1);
                        Level1EnemyTimer = 0;
                        Level1EnemyCounter = 0;
                        Level1EventTracker = 6;
                        return;
                    }
                }   
            }
            // Stages 6 to 9 are single position gates at and past GroundEPos and GroundFPos. They
            // bring, in order: a tower at (960, 234) with a power-up; a soldier tank with a
            // Soldier2; a power-up; and three fodder from both sides.
            if (Level1EventTracker == 6)
            {
                if (Callanix.Position.X > Level1.GroundEPos.X - 100)
                {
                    GenerateTower(new Vector2(320 * 3, 186 + 48));
                    SendAPowerUp(gameTime);
                    Level1EventTracker = 7;
                    return;
                }
            }
            if (Level1EventTracker == 7)
            {
                if (Callanix.Position.X > Level1.GroundEPos.X + 300)
                {
                    GenerateSoldierTank(new Vector2(1280 + 20, 490));
                    GenerateSoldier2(new Vector2(1280, 587), 1);
                    Level1EventTracker = 8;
                }
            }
            if (Level1EventTracker == 8)
            {
                if (Callanix.Position.X > Level1.GroundEPos.X + 500)
                {
                    SendAPowerUp(gameTime);
                    Level1EventTracker = 9;
                }
            }
            if (Level1EventTracker == 9)
            {
                if (Callanix.Position.X > Level1.GroundFPos.X)
                {
                    GenerateFodder(new Vector2(1280, 600));
                    GenerateFodder(new Vector2(0 - 60, 600));
                    GenerateFodder(new Vector2(1280 + 120, 600));
                    Level1EventTracker = 10;
                }
            }

            // Stage 10: reaching GroundGPos locks scrolling and spawns soldier tanks from both
            // edges. Scrolling stays locked through stages 11 to 13, so random spawns pause for
            // that stretch.
            if (Level1EventTracker == 10)
            {
                if (Callanix.Position.X > Level1.GroundGPos.X)
                {
                    ScrollLock = true;
                    GenerateSoldierTank(new Vector2(0 - 20, 490));
                    GenerateSoldierTank(new Vector2(1280 + 20, 490));
                    Level1EventTracker = 11;
                    Level1EnemyTimer = 1000;
                    Level1EnemyCounter = 0;
                }
            }
            // This is the same two-pass test as stage 3, applied to SoldierTanks. Stage 12 begins
            // once no tank is alive below state 6; scrolling is not released here.
            if (Level1EventTracker == 11)
            {
                foreach (GameObject SoldierTanks in SoldierTanks)
                {
                    if (SoldierTanks.Alive == true)
                    {
                        if (SoldierTanks.EnemyState > 5)
                        {
                            AreEnemiesAlive = false;
                        }
                    }
                    else
                    {
                        AreEnemiesAlive = false;
                    }
                }
                foreach (GameObject SoldierTanks in SoldierTanks)
                {
                    if (SoldierTanks.Alive == true)
                    {
                        if (SoldierTanks.EnemyState < 6)
                        {
                            AreEnemiesAlive = true;
                        }
                    }
                }
                if (AreEnemiesAlive == false)
                {
                    Level1EventTracker = 12;
                }
            }
            // Stage 12 starts 1000 ms after the tanks are cleared; that delay was armed in stage
            // 10 and does not count during stage 11. The wave sends Soldier2 pairs 2000 ms apart,
            // then a pair plus fodder, then 3000 ms later a second tower at (960, 234).
            if (Level1EventTracker == 12)
            {
                Level1EnemyTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                if(Level1EnemyTimer < 0)
                {
                    if (Level1EnemyCounter == 0)
                    {
                        GenerateSoldier2(new Vector2(1280 + 20, 587), 1);
                        GenerateSoldier2(new Vector2(1280 + 220, 587), 1);
                        Level1EnemyCounter = 1;
                        Level1EnemyTimer = 2000;
                        return;
                    }
                    else if (Level1EnemyCounter == 1)
                    {
                        GenerateSoldier2(new Vector2(1280 + 20, 587), 1);
                        GenerateSoldier2(new Vector2(0 + 20 - 40, 587), 1);
                        Level1EnemyCounter = 2;
                        Level1EnemyTimer = 2000;
                        return;
                    }
                    else if (Level1EnemyCounter == 2)
                    {
                        GenerateSoldier2(new Vector2(1280 + 20, 587), 1);
                        GenerateSoldier2(new Vector2(1280 + 220, 587), 1);
                        GenerateFodder(new Vector2(0, 600));
                        Level1EnemyCounter = 3;
                        Level1EnemyTimer = 3000;
                        return;
                    }
                    else if (Level1EnemyCounter == 3)
                    {
                        GenerateTower(new Vector2(320*3, 186+48));
                        Level1EnemyTimer = 0;
                        Level1EventTracker = 13;
                        Level1EnemyCounter = 0;
                        return;
                    }
                }
            }
            // Stage 13: passing GroundHPos spawns CloudGals at both top corners and locks
            // scrolling again. It also arms a 5000 ms delay before the first stage-14 step.
            if(Level1EventTracker == 13)
            {
                if(Callanix.Position.X > Level1.GroundHPos.X)
                {
                    GenerateCloudGal(new Vector2(0,0));
                    GenerateCloudGal(new Vector2(1280, 0));
                    ScrollLock = true;
                    Level1EnemyTimer = 5000;
                    Level1EventTracker = 14;
                    return;
                }
            }
            // Stage 14 sends, in order: a power-up; fodder with a Soldier2; and a soldier tank.
            // The last step releases scrolling and arms 25000 ms for stage 15.
            if(Level1EventTracker == 14)
            {
                Level1EnemyTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                if(Level1EnemyTimer < 0)
                {
                    if (Level1EnemyCounter == 0)
                    {
                        SendAPowerUp(gameTime);
                        Level1EnemyCounter = 1;
                        Level1EnemyTimer = 3000;
                        return;
                    }
                    else if (Level1EnemyCounter == 1)
                    {
                        GenerateFodder(new Vector2(0, 600));
                        GenerateSoldier2(new Vector2(1280+120, 587),0);
                        Level1EnemyTimer = 4000;
                        Level1EnemyCounter = 2;
                        return;
                    }
                    else if(Level1EnemyCounter == 2)
                    {
                        GenerateSoldierTank(new Vector2(1280 + 20, 490));
                        Level1EnemyTimer = 25000;
                        Level1EnemyCounter = 0;
                        ScrollLock = false;
                        Level1EventTracker = 15;
                        return;
                    }
                }
            }
            // Stage 15 counts down only while Boss1Status is 2, so the 25000 ms before the final
            // power-up runs only after the brain exists. Stage 16 has no block here, so only the
            // random spawns keep running.
            if(Level1EventTracker == 15)
            {
                if (Boss1Status == 2)
                {
                    Level1EnemyTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                    if(Level1EnemyTimer < 0)
                    {
                        SendAPowerUp(gameTime);
                        Level1EventTracker = 16;
                    }
                }
            }
        }
    }
}
