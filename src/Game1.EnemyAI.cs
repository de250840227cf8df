/*
 * Drives per-frame enemy behaviour as numbered state machines stored in each GameObject's
 * EnemyState. Living zombies rise (1), walk toward Callanix (2), switch to a puke animation (3
 * into 4), or play out a timed death (6), and every active zombie state shifts the zombie by
 * MainScroll. Soldier tanks in state 1 pick a direction from their screen position and an attack
 * delay, then move to state 2. GiveEnemyAI runs each enemy type's own AI routine in a fixed order.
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
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Only updates objects that are still alive. Because the state checks are separate ifs
        /// rather than else-ifs, a zombie that changes state also runs the new state's block in the
        /// same call.
        /// </summary>
        public void HandleEnemyStates(GameTime gameTime)
        {
            foreach (GameObject Zombie in Zombies)
            {
                if (Zombie.Alive == true)
                {
                    if (Zombie.EnemyState == 1)
                    {
                        Zombie.SpriteSheet = UndeadRiseTexture;
                        Zombie.TotalFrames = 6;
                        Zombie.AnimationSpeed = 400;

                        // With 6 frames the rise ends once CurrentFrame reaches 5. It then resets
                        // the animation, clears the attack timer and arms the 8000 ms death
                        // countdown that state 6 later spends.
                        if (Zombie.CurrentFrame >= Zombie.TotalFrames - 1)
                        {
                            Zombie.CurrentFrame = 0;
                            Zombie.AttackTimer1 = 0;
                            Zombie.DeathTimer = 8000;
                            // Picks a fresh attack interval somewhere from 2000 ms upward for each
                            // risen zombie.
                            Zombie.AttackRate1 = RandomBetween(2000, 3000);
                            Zombie.EnemyState = 2;

                        }
                        Zombie.Position.X += MainScroll;
                    }
                    if (Zombie.EnemyState == 2)
                    {
                        Zombie.SpriteSheet = UndeadWalkTexture;
                        Zombie.TotalFrames = 4;


                        // Face and step one pixel per frame toward Callanix; when both X values are
                        // equal it moves left.
                        if (Callanix.Position.X > Zombie.Position.X)
                        {
                            Zombie.Flipper = SpriteEffects.FlipHorizontally;
                            Zombie.Velocity = new Vector2(1, 0);
                        }

                        else
                        {
                            Zombie.Flipper = SpriteEffects.None;
                            Zombie.Velocity = new Vector2(-1, 0);
                        }
                        Zombie.Position.X += MainScroll;
                        Zombie.Position += Zombie.Velocity;
                    }

                    // State 3 lasts for one pass only: it restarts the animation on the puke sheet
                    // and hands over to state 4, whose block then runs straight away.
                    if (Zombie.EnemyState == 3)
                    {
                        Zombie.CurrentFrame = 0;
                        Zombie.Position.X += MainScroll;
                        Zombie.SpriteSheet = UndeadPukeTexture;
                        Zombie.AnimationSpeed = 300;
                        Zombie.EnemyState = 4;
                    }

                    if (Zombie.EnemyState == 4)
                    {
                        Zombie.Position.X += MainScroll;
                    }

                    // Death state: the timer counts down by the real elapsed milliseconds, so an
                    // 8000 ms timer ends after about eight seconds whatever the frame rate.
                    if (Zombie.EnemyState == 6)
                    {
                        Zombie.DeathTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        Zombie.Position.X += MainScroll;

                        // Pins the animation on frame 5 so the corpse holds its last pose until
                        // the timer runs out.
                        if (Zombie.CurrentFrame >= 5)
                        {
                            Zombie.CurrentFrame = 5;
                        }

                        if (Zombie.DeathTimer <= 0)
                        {
                            Zombie.Alive = false;
                            Zombie.EnemyState = 0;
                        }
                    }
                }
                   
            }

            // State 1 is a one-pass setup. Beyond either screen band the tank is sent back inward,
            // and between X 200 and 1080 its velocity is left as it was. In every case it moves on
            // to state 2.
            foreach (GameObject SoldierTank in SoldierTanks)
            {
                if (SoldierTank.Alive == true && SoldierTank.EnemyState == 1)
                {

                    // For example, a tank at X 150 is flipped to face right, moves +1 per frame
                    // and gets an attack delay from 1000 ms upward.
                    if (SoldierTank.Position.X < 200)
                    {
                        SoldierTank.Flipper = SpriteEffects.FlipHorizontally;
                        SoldierTank.Velocity.X = 1;
                        SoldierTank.AttackTimer1 =  RandomBetween(1000, 2000);
                    }

                    if (SoldierTank.Position.X > 1080)
                    {
                        SoldierTank.Velocity.X = -1;
                        SoldierTank.AttackTimer1 =  RandomBetween(1000, 2000);
                    }

                    SoldierTank.EnemyState = 2;
                }
               
            }
        }


        /// <summary>
        /// Thin wrapper that hands the range to the shared RandomNumber generator.
        /// </summary>
        public int RandomBetween(int min, int max)
        {
            return  RandomNumber.Next(min, max);

        }

        /// <summary>
        /// Runs once per update. Each call works on its own enemy type, and this order sets which
        /// type updates first within a frame.
        /// </summary>
        public void GiveEnemyAI(GameTime gameTime)
        {
            ZombieAI(gameTime);
            SoldierTankAI(gameTime);
            TowerAI(gameTime);
            TowerThrowerAI(gameTime);
            BatBodyAI(gameTime);
            BastardAI(gameTime);
            Boss2AI(gameTime);
            MortarAI(gameTime);
            NewWraithAI(gameTime);
            SkullBossAI(gameTime);
            Soldier2AI(gameTime);
            ShieldAI(gameTime);
            OgreAI(gameTime);
            CloudGalAI(gameTime);
            SkullGalAI(gameTime);
            BrainAI(gameTime);
            FodderAI(gameTime);
            BikerAI(gameTime);
            TubSoldierAI(gameTime);
            PlaneAI(gameTime);
            NewBlobAI(gameTime);
            WormAI(gameTime);
            SkeleAI(gameTime);
            SkullRockAI(gameTime);
            MonsterAI(gameTime);
            FleshBallAI(gameTime);
            TongueSkeleAI(gameTime);



            
        }
    }
}
