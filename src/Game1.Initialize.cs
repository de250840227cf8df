/*
 * Holds the game's shared starting state and sets up the graphics device and content folder when
 * the game object is created. The state includes one random generator, pool capacity caps, timers,
 * screen positions and tint colors. The constructor adds gamer services and asks for a full-screen
 * 1280x720 back buffer before the framework calls Initialize. Initialize only forwards to the base
 * Game, which then starts the registered components.
 */
#region Using Statements
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
#endregion

namespace Callanix
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// A single shared Random instance; building several in quick succession can seed them from
        /// the same clock value and repeat their sequences.
        /// </summary>
        public Random RandomNumber = new Random ();
        float ScreenScale = 1;
        int CurrentZombieDieSound = 1;
        int CurrentDeathSound = 1;
        float IdiotTimer = 50;
        /// <summary>
        /// The alpha channel is 0, so this tint starts fully transparent while the RGB channels are
        /// at full white.
        /// </summary>
        Color GoColorTint = new Color (255, 255, 255, 0);
        float GoTimer = 1000;
        /// <summary>
        /// The value -1280 is exactly one back-buffer width (see the constructor), which places the
        /// text's left edge a full screen to the left of the origin.
        /// </summary>
        int AreaTextXPosition = -1280;
        Vector2 LogoVilePos = Vector2.Zero;
        Vector2 LogoIntentPos = Vector2.Zero;
        Vector2 LogoElteLioPos = Vector2.Zero;
        Vector2 LogoAGamePos = Vector2.Zero;
        Color LogoVileColor = Color.White;
        Color LogoIntentColor = Color.White;
        Color LogoEltelioColor = Color.White;
        Color LogoAGameColor = Color.White;
        Vector2 Slide1Pos = Vector2.Zero;
        Vector2 Slide2Pos = Vector2.Zero;
        Vector2 Slide3Pos = Vector2.Zero;
        Vector2 Slide4Pos = Vector2.Zero;
        Vector2 Slide5Pos = Vector2.Zero;
        Vector2 Slide6Pos = Vector2.Zero;
        Vector2 Slide7Pos = Vector2.Zero;
        Vector2 Slide8Pos = Vector2.Zero;
        Vector2 Slide9Pos = Vector2.Zero;
        Vector2 Slide10Pos = Vector2.Zero;
        int MaxBoomSticks = 10;
        int ContinuesLeft = 100;
        int LivesLeft = 100;
        /// <summary>
        /// In XNA screen coordinates y grows downward, so a negative y velocity moves upward.
        /// </summary>
        float JumpVelocity = -10f;
        double GodModeTimer = 80;
        Vector2 ProjectileVelocity = Vector2.Zero;
        Vector2 PreviousMGVelocity = Vector2.Zero;
        int MaxSBullets = 100;
        int MaxMGBullets = 80;
        int MaxPowerUps = 10;
        int MaxBullets = 20;
        double BulletRate = 100;
        int MaxBloodSprays = 30;
        double LightTimerGun = 10;
        double LightTimerGun2 = 10;
        Vector2 LightGun2Pos = Vector2.Zero;
        double TruckDustTimer = 40;
        int MaxSkullBombs = 20;
        int MaxSkullRocks = 20;
        int MaxWorms = 35;
        int MaxParticles = 2000;
        int CameraY = 1;
        double CameraShakeTimer = 300;
        double CameraDirectionTimer = 50;
        int CameraVelocity = 2;
        int MaxBails = 50;
        int MaxMortars = 10;
        int MaxNewWraiths = 10;
        int MaxZombies = 40;
        int MaxSkeles = 35;
        int MaxNewBlobs = 10;
        int MaxTubSoldiers = 15;
        int MaxSoldierTanks = 10;
        int MaxBrainChunks = 20;
        int MaxPortals = 20;
        int MaxBats = 30;
        int MaxBossCarWheels = 2;
        double SkullBossTimer3 = 2000;
        int MaxSoldier2s = 20;
        int MaxShields = 20;
        int MaxTowers = 4;
        int MaxOgres = 10;
        int MaxCloudGals = 10;
        int MaxFodders = 20;
        int MaxBikers = 20;
        int MaxBastards = 10;
        int MaxMonsters = 12;
        int MaxTongueSkeles = 30;
        int MaxVomits = 40;
        int MaxPews = 80;
        int MaxBigBoom1s = 20;
        int MaxBatFireBalls = 30;
        int MaxMissiles = 20;
        int MaxBigBoom2s = 25;
        int MaxSmokeTrail1s = 30;
        int MaxBoomSplodes = 30;
        int MaxSkullBalls = 20;
        int MaxSoldierPews = 50;
        int MaxBadMGBullets = 50;
        double AnAwesomeTimer = 2200;
        /// <summary>
        /// As a byte alpha, 255 is the fully opaque end of the 0 to 255 range.
        /// </summary>
        byte LightningAlpha = 255;

        /// <summary>
        /// Gamer services are added to Components here so they are in the collection before
        /// Initialize walks it.
        /// </summary>
        public Game1()
        {
            // Add the GamerServicesComponent.
            base.Components.Add (new GamerServicesComponent (this));
            // XNA expects the GraphicsDeviceManager to be created in the constructor so the device
            // exists by the time Initialize and LoadContent run.
            graphics = new GraphicsDeviceManager (this);
            Content.RootDirectory = "Content";
            // These sizes are preferences applied when the device is created, and the hardware may
            // pick a different mode.
            graphics.PreferredBackBufferWidth = 1280;
            graphics.PreferredBackBufferHeight = 720;
            graphics.IsFullScreen = true;
        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            // Game.Initialize initializes every registered component, including the gamer services
            // one, and then calls LoadContent.
            base.Initialize ();
        }
    }
}
