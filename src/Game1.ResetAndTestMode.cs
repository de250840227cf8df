#pragma warning disable 1591

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.Storage;

namespace Callanix
{
    /// <summary>
    /// This is the main type for your game.
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {

        /// <summary>
        /// Puts every gameplay, menu, logo, level-event and camera value back to its starting state
        /// and stops looping sounds, so a new run never inherits state from the last one.
        /// </summary>
        public void ResetAllVariablesAndEvents()
        {
            //Basic stuff
            GoCount = 0;
            // Alpha starts at zero, so the tint is fully transparent until the countdown fades it
            // in.
            GoColorTint = new Color(255, 255, 255, 0);
            GoTimer = 1000;
            WhiteFadeAlpha = 0;
            MenuChoice = 0;
            ScreenFadeAlpha = 0;
            // Area text starts one screen width off to the left (-1280), ready to slide in from
            // the edge.
            AreaTextXPosition = -1280;
            AreaTextYPosition = 0;
            AllowResume = false;

            //High-tech logo variables
            HighTechLogoState = 0;
            LogoVilePos = Vector2.Zero;
            LogoIntentPos = Vector2.Zero;
            LogoElteLioPos = Vector2.Zero;
            LogoAGamePos = Vector2.Zero;
            LogoVileColor = Color.White;
            LogoIntentColor = Color.White;
            LogoEltelioColor = Color.White;
            LogoAGameColor = Color.White;
            LogoAGameScale = 0;
            LogoIntentScale = 0;
            LogoVileScale = 0;

            // Default variables
            GodModeTimer = 80;
            // A negative velocity sends Callanix upward, since screen Y grows downward.
            JumpVelocity = -10F;

            // Default Difficulty setting just in case we skip selecting it
            DifficultySetting = 0;

            // Callanix stuffs
            CallanixUnusedYOrigin = 0;
            Jumping = false;
            MovingLeft = false;
            MovingRight = false;
            Ducking = false;
            Shooting = false;
            LookingUp = false;
            ControlLocked = false;
            FiringDown = false;
            FiringLeft = false;
            FiringRight = false;
            FiringUp = false;
            ProjectileVelocity = Vector2.Zero;
            MGBulletCount = 0;

            //Jimbilly special
            PreviousMGVelocity = Vector2.Zero;
            WeaponTimer = 0;

            // Bullet code
            BulletRate = 100;

            // Just in case
            LightTimerGun = 10;
            LightGun = false;
            LightGun2 = false;
            LightTimerGun2 = 10;
            LightGun2Pos = Vector2.Zero;


            // Level 2 Car Boss
            TruckDustTimer = 40;
            CurrentlyJumping = false;
            PreviouslyJumping = false;
            // The shake timer and direction timer get fresh start values so a new boss fight never
            // resumes a half-finished shake, and the offsets go back to zero so a reset in the
            // middle of a shake does not leave every later screen drawn shifted.
            CameraShakeTimer = 300;
            CameraDirectionTimer = 50;
            CameraShake = false;
            CameraX = 0;
            CameraY = 0;
            CameraVelocity = 2;
            OnPlatform = false;
            Level1PlatformsDrawn = false;

            // Level 3 Boss 2
            Level3PlatformsDrawn = false;

            // Level 4
            Level4PlatformsDrawn = false;
            EnemySpawnCount = 0;
            TotalEnemiesAlive = 0;
            EnemiesStillAlive = false;
            SkullBossTimer3 = 2000;
            PreviousSkullBossState = 0;
            PewCounter = 0;

            ShowBoomScreen = false;

            // Game Play stuffs
            PreviousGameStatus = 0;
            LogoStatus = 0;
            MenuTimer = 0;
            ATimer = 0;
            ScrollLock = false;
            AnAwesomeTimer = 2200;

            // Power Up Stuffs
            DoSecondPowerUp = false;

            // Events
            AreEnemiesAlive = false;
            Level1EventTracker = 0;
            Boss1Status = 0;
            Level1Progress = 0;
            Level1EnemyTimer = 0;
            Level1RandomEnemyTimer = 0;
            Level1EnemyCounter = 0; 
            BeginLevel2Event = 0;
            Level2BatAttack1Event = 0;
            Level2SpiderAttackEvent1 = 0;
            Boss2Status = 0;
            BossSplodeEvent = 0;
            Level3Intro = 0;

            // Level 3: Lightning Stuffs
            LightningAlpha = 255;
            LightningDouble = false;
            SkullBossEvent = 0;

            // End of Level 3
            Level3EndEvent = 0;

            // LEVEL 4
            Level4BeginEvent = 0;
            Level4BossEvent = 0;

            //Camera
            MainScroll = 0;
            DistantScroll = 0;
            ForeScroll = 0;
            MidCloseScroll = 0;
            MidFarScroll = 0;


            // Make sure my Zombie Spawn sound stops
            if(ZombieSpawnSE.State == SoundState.Playing) { ZombieSpawnSE.Stop(); }
            // Sound rotation counters restart at 1, not 0, so the sound cycle begins from the same
            // point on every run.
            CurrentZombieDieSound = 1;
            CurrentDeathSound = 1;

            // Make sure semi TruckPurr stops
            if (TruckPurr.State == SoundState.Playing) { TruckPurr.Stop(); }

            // Make sure tank sound stops
            if (TankRoll.State == SoundState.Playing) { TankRoll.Stop(); }
            
            // Make sure BossCarPurr Sound Stops
            if (BossCarPurr.State == SoundState.Playing) { BossCarPurr.Stop(); }

            // Make sure QuakeLoop sound stops
            if (QuakeLoop.State == SoundState.Playing) { QuakeLoop.Stop(); }

            // Make sure FlameThrower sound stops
            if (FlameThrower.State == SoundState.Playing) { FlameThrower.Stop(); }

            if (TowerFlameThrowerSE.State == SoundState.Playing) { TowerFlameThrowerSE.Stop(); }

            // Make sure FodderDieSounds stop
            if (FodderDieSound.State == SoundState.Playing) { FodderDieSound.Stop(); }

            // Make sure FodderSpawnSounds stop
            if (FodderSpawnSound.State == SoundState.Playing) { FodderSpawnSound.Stop(); }

            // Make sure BikerIdleSounds stop
            if (BikerIdleSound.State == SoundState.Playing) { BikerIdleSound.Stop(); }
        }

        /// <summary>
        /// Jumps straight into the fourth level with fixed lives and continues, skipping the logo,
        /// menu and earlier levels.
        /// </summary>
        public void RunDeveloperTestMode()
        {

            // Bring us into proper gamemode
            MediaPlayer.Stop();
            // GameStatus is set between the two MediaPlayer calls, so the old track is stopped
            // first and the level music starts with the new mode already set.
            GameStatus = 6;
            MediaPlayer.Play(Level4Music);
            // LogoStatus 16 is set directly, which moves the logo sequence past the point that
            // would otherwise run before gameplay.
            LogoStatus = 16;
            ContinuesLeft = 10;
            LivesLeft = 5;

            // Adjust Callanix's Position
            Callanix.Alive = true;
            // Callanix is marked alive and placed at the left edge at height 300, so he starts
            // playable whatever state the last run left him in.
            Callanix.Position = new Vector2(0, 300f);
            // The ground offset goes back to zero to line up with Callanix's start position at X 0.
            Level1.GroundAPos.X = 0f;
        }


    }
    #pragma warning restore 1591
}
