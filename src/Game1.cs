/*
 * Holds the game's whole state as instance fields of Game1, a partial subclass of the XNA Game
 * class. The fields cover the graphics device manager and sprite batch, gamepad snapshots, a long
 * run of Texture2D, Song, SoundEffect and SoundEffectInstance references, arrays of GameObject,
 * and int and bool fields that track menus, logos, levels, bosses and the player's movement and
 * firing. No field has an initializer, so each reference starts null, each bool false and each
 * number zero until some method of the class assigns it. Textures, sounds and arrays must
 * therefore be loaded or allocated before any update or draw step touches them, or that access
 * throws. Apart from the public DifficultySetting, every field is private and shared by all of
 * Game1's methods.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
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
        /// The GraphicsDevice comes from this manager, so the manager has to exist before the game
        /// starts running; until then the field is null.
        /// </summary>
        GraphicsDeviceManager graphics;
        /// <summary>
        /// A SpriteBatch is built from a GraphicsDevice, so it cannot be created before the device
        /// exists. Each Draw call on it must fall between Begin and End, or XNA throws an
        /// InvalidOperationException.
        /// </summary>
        SpriteBatch spriteBatch;
        /// <summary>
        /// GamePadState is a struct, so assigning gamePadState to previousGamePadState copies the
        /// button and stick values instead of sharing them. Comparing the two copies tells a fresh
        /// press from a held button, as long as the copy is made before the new state is read.
        /// </summary>
        GamePadState gamePadState;
        GamePadState previousGamePadState;

        Texture2D GoTexture;
        Texture2D WhiteTexture;
        /// <summary>
        /// C# does byte arithmetic in int and needs a cast back, and the default unchecked context
        /// wraps instead of stopping at the ends. For example, (byte)(250 + 10) is 4, so a fade
        /// that steps past 255 or below 0 jumps to the other end unless it is clamped first.
        /// </summary>
        byte WhiteFadeAlpha;
        Texture2D TitleSkullTexture;
        Texture2D TitleSkullDieTexture;
        /// <summary>
        /// A single GameObject reference, not an array, and null until assigned.
        /// </summary>
        GameObject TitleSkull;

        //I've lost the plot here, so I've added in a bunch of crap
        Texture2D Pause1Texture;
        Texture2D Pause2Texture;
        /// <summary>
        /// Starts at 0, so before any input the value reads as the first entry, if entries are
        /// counted from zero.
        /// </summary>
        int MenuChoice;
        byte TitleAlpha;
        /// <summary>
        /// Same 0 to 255 range as WhiteFadeAlpha. Used as a colour's alpha, 0 is fully transparent
        /// and 255 fully opaque.
        /// </summary>
        byte ScreenFadeAlpha;
        Texture2D BlackTexture;

        SpriteFont Font1;

        Texture2D UnpluggedTexture;
        Texture2D PressATexture;
        Texture2D IdiotBoxTexture;

        Texture2D HUDGunTexture;
        Texture2D HUDShotgunTexture;
        Texture2D HUDUziTexture;
        Texture2D HUDTexture;

        Texture2D ContinueScreenTexture;

        /// <summary>
        /// PlayerIndex is an enum whose first member, One, has the value 0, so until assigned this
        /// field names the first controller slot. GamePad.GetState on that slot reports IsConnected
        /// as false while the pad is unplugged.
        /// </summary>
        PlayerIndex CurrentGamePad; //for checking if the controller is disconnected

        Texture2D BeginAreaTexture;
        Texture2D AreaCompleteTexture;
        int AreaTextYPosition;

        Texture2D LogoVile;
        Texture2D LogoIntent;
        Texture2D LogoElteLio;
        Texture2D LogoAGame;
        Texture2D LogoRedCloud;
        /// <summary>
        /// Vector2 is a struct and starts at (0, 0), the top-left corner in SpriteBatch screen
        /// coordinates.
        /// </summary>
        Vector2 LogoRedCloudPos;
        /// <summary>
        /// A default Color has every channel, alpha included, at zero, so a sprite tinted with it
        /// before assignment draws invisibly under alpha blending.
        /// </summary>
        Color LogoRedcloudColor;

        int HighTechLogoState; //intent high tech logo state for animation
        /// <summary>
        /// These scale factors start at 0.0, and a sprite drawn at scale 0 covers no pixels, so
        /// they must be set before the logos can appear.
        /// </summary>
        float LogoAGameScale;
        float LogoIntentScale;
        float LogoVileScale;

        Texture2D ControlRetroGridATexture;     //why don't i use 2d arrays?? this is ridiculous
        Texture2D ControlRetroGridCTexture;
        Texture2D ControlModernGridATexture;
        Texture2D ControlModernGridCTexture;
        /// <summary>
        /// Texture2D is a class, so assigning one of the grid textures to these fields shares that
        /// texture rather than copying it. Disposing it through one field leaves the other field
        /// pointing at a disposed texture.
        /// </summary>
        Texture2D CurrentModernTexture;
        Texture2D CurrentRetroTexture;
        Texture2D ReallyQuitTexture;

        Texture2D DiffWussTexture;
        Texture2D DiffModTexture;
        Texture2D DiffLegendTexture;
        Texture2D EyeballTexture;

        Texture2D MusVolATexture;
        Texture2D MusVolBTexture;
        Texture2D MusVolCTexture;
        Texture2D MusVolDTexture;

        Texture2D TitBackGridATexture;
        Texture2D TitBackGridBTexture;
        Texture2D TitBackGridCTexture;
        Texture2D TitBackGridDTexture;
        Texture2D TitFaceGridBTexture;
        Texture2D TitMenuBackGridATexture;
        Texture2D TitMenuBackGridBTexture;
        Texture2D TitMenuBackGridCTexture;
        Texture2D TitMenuBackGridDTexture;
        Texture2D TitMenuGridBTexture;
        Texture2D TitMenuGridDTexture;
        Texture2D TitNameGridATexture;
        Texture2D TitNameGridBTexture;
        Texture2D TitNameGridCTexture;
        Texture2D TitNameGridDTexture;
        Texture2D TitPressStartGridDTexture;

        Texture2D Slide1Texture;
        Texture2D Slide2Texture;
        Texture2D Slide3Texture;
        Texture2D Slide4Texture;
        Texture2D Slide5Texture;
        Texture2D Slide6Texture;
        Texture2D Slide7Texture;
        Texture2D Slide8Texture;
        Texture2D Slide9Texture;
        Texture2D Slide10Texture;

        //proper music now
        Microsoft.Xna.Framework.Media.Song TitleSong;
        /// <summary>
        /// A Song plays only through the static MediaPlayer, which plays one song at a time, so
        /// starting any of these stops whichever song was playing.
        /// </summary>
        Microsoft.Xna.Framework.Media.Song StartGameSong;
        Microsoft.Xna.Framework.Media.Song Level1Music;
        Microsoft.Xna.Framework.Media.Song Level2Music;
        Microsoft.Xna.Framework.Media.Song Level3Music;
        Microsoft.Xna.Framework.Media.Song Level4Music; //test
        Microsoft.Xna.Framework.Media.Song Boss1Music;
        Microsoft.Xna.Framework.Media.Song FanfareSong;
        Microsoft.Xna.Framework.Media.Song LogoMusic;
        Microsoft.Xna.Framework.Media.Song FinalBossMusic;

        /// <summary>
        /// Each SoundEffect.Play call starts a new one-shot voice, so repeated calls overlap, and
        /// none of them can be stopped afterwards through the SoundEffect.
        /// </summary>
        SoundEffect MenuChangeSE;
        SoundEffect MenuPickSE;


        SoundEffect HeavyGunshotSE;
        SoundEffect SGunSE;
        SoundEffect RGunSE;
        SoundEffect MachineGunSE;
        SoundEffect HeadPopSE;

        Texture2D CallanixHangTexture;
        Texture2D CallanixClimbTexture;
        Texture2D CallanixRunTexture;
        Texture2D CallanixRunDuckTexture;
        Texture2D CallanixRunLookUpTexture;
        Texture2D CallanixRunFireTexture;
        Texture2D CallanixRunFireUpTexture;
        Texture2D CallanixFireUpTexture;
        Texture2D CallanixDuckRunFireTexture;
        Texture2D CallanixDuckFireTexture;
        Texture2D CallanixFireTexture;
        Texture2D CallanixJumpTexture;
        Texture2D CallanixJumpLookUpTexture;
        Texture2D CallanixJumpLookDownTexture;
        Texture2D CallanixJumpFireTexture;
        Texture2D CallanixJumpFireUpTexture;
        Texture2D CallanixJumpFireDownTexture;
        Texture2D CallanixDie1;

        //I'm so sorry that theres so much stuff all over the place, I'm trying to make sure that theres no overlapping functions
        Texture2D CallanixRunUziTexture;
        Texture2D CallanixRunDuckUziTexture;
        Texture2D CallanixRunLookUpUziTexture;
        Texture2D CallanixRunFireUziTexture;
        Texture2D CallanixRunFireUpUziTexture;
        Texture2D CallanixFireUpUziTexture;
        Texture2D CallanixDuckRunFireUziTexture;
        Texture2D CallanixDuckFireUziTexture;
        Texture2D CallanixFireUziTexture;
        Texture2D CallanixJumpUziTexture;
        Texture2D CallanixJumpLookUpUziTexture;
        Texture2D CallanixJumpLookDownUziTexture;
        Texture2D CallanixJumpFireUziTexture;
        Texture2D CallanixJumpFireUpUziTexture;
        Texture2D CallanixJumpFireDownUziTexture;

        Texture2D BoomTossTexture;
        Texture2D BoomStickTexture;
        /// <summary>
        /// An array field stays null until allocated with new, and its length is fixed from then
        /// on. Looping up to Length keeps reads inside the bounds.
        /// </summary>
        GameObject[] BoomSticks;

        GameObject Callanix;

        /// <summary>
        /// The only public field here, so code outside Game1 can read and change it directly.
        /// </summary>
        public int DifficultySetting;

        float CallanixUnusedYOrigin; //for guns in lookup/down

        bool Jumping;
        bool MovingLeft;
        bool MovingRight;
        bool Ducking;
        bool Shooting;
        bool LookingUp;
        bool ControlLocked;

        /// <summary>
        /// Four independent flags. Nothing in their declarations keeps more than one from being
        /// true at once, so any rule that only one direction fires rests on the code that sets
        /// them.
        /// </summary>
        bool FiringLeft; //all firing states, for knowledge of what to fire
        bool FiringRight;
        bool FiringDown;
        bool FiringUp;

        /// <summary>
        /// As a bool field with no initializer it is false when the game starts, which gives the
        /// first-loop state without any setup.
        /// </summary>
        bool isFiring; //for firing states. is Firing false on the first loop

        Vector2 GunOffset;

        int MGBulletCount;
        double WeaponTimer;

        Texture2D PowerUpTexture;
        Texture2D PShotgunTexture;
        Texture2D PBoomTexture;
        Texture2D PMachineGunTexture;
        Texture2D PRocketTexture;
        Texture2D PFlameGunTexture;
        

        Texture2D MGBulletTexture;
        /// <summary>
        /// These arrays hold references, so each element is null until an object is stored there,
        /// and a loop over the array must check a slot before using it.
        /// </summary>
        GameObject[] MGBullets;
        Texture2D SBulletTexture;
        GameObject[] SBullets;
        GameObject[] PowerUps;

        Texture2D GunBulletTexture;
        GameObject[] Bullets;
        Texture2D BloodSpray1Texture;
        GameObject[] BloodSpray1s;
        Texture2D RBulletTexture;

        Texture2D LightTexture1;
        bool LightGun;
        bool LightGun2;

        Texture2D LightBoomTexture;
        GameObject[] BoomLightings;

        Texture2D HeadLightTexture;
        Texture2D TailLightTexture;

        Texture2D ParticleTexture;
        Texture2D ParticleSmokeTexture;
        Texture2D ExplodeParticleTexture;
        Texture2D ExplodeSmokeTexture;
        Texture2D TowerSplodeParticleTexture;
        Texture2D BloodParticle2Texture;
        Texture2D TowerDust;
        Texture2D BoomStickExplosionTexture;
        GameObject[] Particles;
        Texture2D FireParticleTexture;

        Texture2D GutsBlood1Texture; //gore stuff here
        Texture2D GutsBlood2Texture;
        Texture2D GutsInsides1Texture;
        Texture2D GutsInsides2Texture;
        Texture2D GutsInsides3Texture;
        Texture2D GutsRibsTexture;
        Texture2D GutsSkullTexture;
        Texture2D BlobPooTexture;

        Texture2D GutsArmTexture;
        Texture2D GutsLegTexture;
        Texture2D GutsTorsoTexture;

        Texture2D TruckDustTexture;
        Texture2D BikerExhaustTexture;

        Texture2D PlaneBlastTexture;

        Texture2D BigBastardBall;
        Texture2D SmallBastardBall;

        Texture2D WormCrawlTexture;
        Texture2D WormDieTexture;
        Texture2D SkullRockTexture;
        Texture2D SkullBombTexture;
        GameObject[] SkullBombs;
        Texture2D MonsterBallTexture;
        GameObject[] Worms;
        Texture2D RockPieceTexture;

        Texture2D Bones1Texture;
        Texture2D Bones2Texture;
        Texture2D Bones3Texture;
        Texture2D Bones4Texture;

        Texture2D EndGroundTexture;

        SoundEffect EndPeaceSE; //no song here, we have to cut the music off on the warp
        /// <summary>
        /// A SoundEffectInstance is one voice that can be paused, resumed or stopped through its
        /// own methods, which a plain SoundEffect.Play call does not allow. It stays null until
        /// created from a SoundEffect with CreateInstance.
        /// </summary>
        SoundEffectInstance EndPeaceSound;
        
        /// <summary>
        /// Song here and Microsoft.Xna.Framework.Media.Song above name the same type, because that
        /// namespace is imported at the top.
        /// </summary>
        Song EndMusic;
        Texture2D Credits1Texture;
        Texture2D Credits2Texture;
        Texture2D Credits3Texture;
        Texture2D Credits4Texture;
        

        Texture2D CallanixSleepTexture;
        Texture2D CallanixSleep2Texture;

        Texture2D DebrisFireball1Texture;
        Texture2D DebrisSmokeTrail1Texture;
        Texture2D DebrisDust1Texture;

        Texture2D VomitParticleTexture;

        /// <summary>
        /// Read as a pair like the two gamepad states: true now and false before marks the single
        /// frame a jump starts, provided PreviouslyJumping takes CurrentlyJumping's value once per
        /// frame.
        /// </summary>
        bool CurrentlyJumping;
        bool PreviouslyJumping;

        Texture2D EngineSmokeTexture;
        Texture2D CurrentTip;

        /// <summary>
        /// A ResolveTexture2D receives a copy of the back buffer through
        /// GraphicsDevice.ResolveBackBuffer. Its size and format have to match the back buffer, or
        /// the resolve throws.
        /// </summary>
        ResolveTexture2D ScreenCapture;
        /// <summary>
        /// Fields with no access modifier are already private in C#, so the explicit private on
        /// these two changes nothing.
        /// </summary>
        private int CameraX;
        private bool CameraShake;

        Texture2D BailLong1Texture;
        Texture2D BailLong2Texture;
        Texture2D BailShort1Texture;
        Texture2D BailShort2Texture;
        Texture2D BailShort3Texture;

        /// <summary>
        /// Five separate arrays, one per texture, and each has to be allocated and walked on its
        /// own.
        /// </summary>
        GameObject[] BailLong1s;
        GameObject[] BailLong2s;
        GameObject[] BailShort1s;
        GameObject[] BailShort2s;
        GameObject[] BailShort3s;

        bool OnPlatform; //just for now

        /// <summary>
        /// All three start false, so each level's platforms read as not yet drawn until something
        /// sets the flag.
        /// </summary>
        bool Level1PlatformsDrawn;
        bool Level3PlatformsDrawn;
        bool Level4PlatformsDrawn;


        int EnemySpawnCount;

        Texture2D UndeadPukeTexture;

        Texture2D NewWraithDieTexture;
        Texture2D FleshBallTexture;
        GameObject FleshBall;

        Texture2D NewWraithIdleTexture;
        Texture2D NewWraithFire1Texture;
        Texture2D NewWraithFire2Texture;
        //ugh, argh, bahhh!

        Texture2D MortarTexture;
        Texture2D MortarDieTexture;
        Texture2D MortarFireTexture;

        GameObject[] Mortars;

        Texture2D WraithLightningTexture;

        Texture2D UndeadRiseTexture;
        Texture2D UndeadWalkTexture;
        Texture2D UndeadDieGunTexture;
        Texture2D VomitTexture;

        GameObject[] Zombies;

        Texture2D SkeleRiseTexture;
        Texture2D SkeleIdleTexture;
        Texture2D SkeleDieTexture;
        Texture2D SkeleFireTexture;

        GameObject[] Skeles;

        Texture2D NewBlobIdleTexture;
        Texture2D NewBlobDieTexture;
        Texture2D NewBlobSquirtTexture;
        Texture2D NewBlobFallTexture;


        Texture2D SoldierRunTexture;
        Texture2D SoldierFireTexture;
        Texture2D SoldierTankRollTexture;
        Texture2D SoldierTankDieTexture;
        Texture2D SoldierTankFireTexture;

        Texture2D PlaneIdleTexture;
        Texture2D PlaneHurtTexture;
        Texture2D PlaneDeadTexture;
        Texture2D PlaneLightTexture;

        GameObject Plane;

        Texture2D TubSoldierIdleTexture;
        Texture2D TubSoldierDieTexture;
        Texture2D TubSoldierFireTexture;
        //ugh, ugh, ugh iz got ta be a betta way!!!
        GameObject[] TubSoldiers;
        GameObject[] SoldierTanks;

        Texture2D BrainEyeMoveTexture;
        Texture2D BrainDumpingTexture;
        Texture2D BrainChunkTexture;
        Texture2D BrainDieTexture;
        Texture2D BrainHoleOpeningTexture;

        GameObject Brain;
        GameObject[] BrainHoles;

        GameObject[] BrainChunks;


        Texture2D BatBodyTexture;
        Texture2D BatDieTexture;
        Texture2D BatHeadSpitTexture;

        GameObject[] BatBodies;


        Texture2D GrossBloodTexture;

        GameObject[] GrossBloods;

        /// <summary>
        /// An int count kept apart from the bool EnemiesStillAlive. The two are separate fields and
        /// can disagree unless both are updated together.
        /// </summary>
        int TotalEnemiesAlive; //used to see if its safe to go on to the next level

        bool EnemiesStillAlive; //all enemies defeated bool check

        Texture2D BossCarBodyTexture;
        Texture2D BossCarBrokeTexture;
        Texture2D BossCarInteriorTexture;
        Texture2D BossCarBubbleTexture;
        Texture2D BossCarWheelTexture;
        Texture2D ButchTexture;

        GameObject Butch;
        GameObject BossCarInterior;
        GameObject BossCarBody;
        GameObject BossCarBubble;

        Texture2D BossCarBubbleD1;
        Texture2D BossCarBubbleD2;
        Texture2D BossCarBubbleD3;
        Texture2D BossCarBubbleD4;

        Texture2D SkullBossTexture;
        Texture2D SkullBossDeadTexture;
        GameObject SkullBoss;

        /// <summary>
        /// Keeping the previous value beside the current one lets a state change be seen on the
        /// frame it happens. Like every int field, it starts at 0.
        /// </summary>
        int PreviousSkullBossState;

        Texture2D Soldier2Texture;
        Texture2D Soldier2DieTexture;
        Texture2D Soldier2FireTexture;

        Texture2D ShieldTexture;

        Texture2D TowerTexture;
        Texture2D TowerDieTexture;
        Texture2D TowerThrowerTexture;
        Texture2D TowerThrowerDieTexture;

        Texture2D TowerSoldierTexture;


        Texture2D TowerGroundTexture;

        Texture2D OgreIdleTexture;
        Texture2D OgreRunTexture;
        Texture2D OgreDieTexture;


        Texture2D CloudGalCrawlTexture;
        Texture2D CloudGalBarfTexture;
        Texture2D CloudGalSplittingTexture;
        Texture2D SkullGalLandTexture;
        Texture2D CloudGalLowerHalfTexture;
        Texture2D SkullGalDieTexture;
        Texture2D SkullGalFireTexture;
        GameObject[] CloudGals;
        GameObject[] SkullGals;

        Texture2D FodderDieTexture;
        Texture2D FodderIdleTexture;
        Texture2D FodderJumpTexture;
        Texture2D FodderRunTexture;
        Texture2D FodderSwingTexture;

        GameObject[] Fodders;

        Texture2D BikerDie1Texture;
        Texture2D BikerDie2Texture;
        Texture2D BikerDie3Texture;
        Texture2D BikerIdleTexture;
        Texture2D BikerFireTexture;
        Texture2D BikerLightTexture;
        Texture2D BikerWheelTexture;

        GameObject[] Bikers;

        Texture2D BastardDieTexture;
        Texture2D BastardFireTexture;
        Texture2D BastardIdleTexture;

        GameObject[] Bastards;

        Texture2D MonsterIdleTexture;
        Texture2D MonsterDropTexture;
        Texture2D MonsterRoarTexture;
        Texture2D MonsterFireTexture;
        Texture2D MonsterFireRevTexture;
        Texture2D MonsterDieTexture;

        GameObject[] Monsters;

        Texture2D HandAttackTexture;
        Texture2D HandDieTexture;
        Texture2D HandIdleTexture;
        Texture2D HandEmergeTexture;
        Texture2D HeadBlurTexture;
        Texture2D HeadEmergeTexture;
        Texture2D HeadIdleTexture;

        GameObject Head;
        //maybe same as skullboss
        GameObject Hand;
        GameObject HeadMask;
        
        Texture2D TruckRoll2Texture;

        Texture2D RealHeadDeadTexture;
        Texture2D RealHeadDieTexture;
        Texture2D RealHeadAttackTexture;
        Texture2D RealHeadRoarTexture;
        Texture2D RealHeadIdleTexture;

        Texture2D FleshTongueEmerge1Texture;
        Texture2D FleshTongueEmerge2Texture;
        Texture2D FleshTongueRetract1Texture;
        Texture2D FleshTongueRetract2Texture;
        Texture2D FleshTongueIdleTexture;

        GameObject FleshTongue;

        Texture2D TongueSkeleRiseTexture;
        Texture2D TongueSkeleIdleTexture;
        Texture2D TongueSkeleFireTexture;

        //ugh
        GameObject[] TongueSkeles;

        Texture2D Tip1Texture;
        Texture2D Tip2Texture;
        Texture2D Tip3Texture;
        Texture2D Tip4Texture;
        Texture2D Tip5Texture;

        GameObject[] Vomits;

        Texture2D PewTexture;
        GameObject[] Pews;
        int PewCounter;

        Texture2D BigBoom1Texture;
        GameObject[] BigBoom1s;

        Texture2D BatFireBallTexture;
        GameObject[] BatFireBalls;

        Texture2D SmokeTrail1Texture;

        Texture2D BigBoom2Texture;

        Texture2D MissileTexture;
        GameObject[] Missiles;
        GameObject[] BigBoom2s;
        GameObject[] SmokeTrail1s;

        Texture2D BoomTextTexture;
        Texture2D BoomSplodeTexture;
        GameObject[] BoomSplodes;
        bool ShowBoomScreen;

        Texture2D SkullBallTexture;
        GameObject[] SkullBalls;
        Texture2D Soldier2BallTexture;
        GameObject[] SoldierPews;
        Texture2D PlasmaBallTexture;
        Texture2D BadMGBulletTexture;
        GameObject[] BadMGBullets;

        GameObject LeftArm; //doesnt work in the levelcreator
        
        /// <summary>
        /// Starts at 0, so 0 is what any comparison against it sees before the first assignment.
        /// </summary>
        int PreviousGameStatus;

        int LogoStatus; //for the logo screens

        double MenuTimer;
        double ATimer; //for A key animation

        bool DoSecondPowerUp; //i take back the hate before about multiple powerups. it prevents crashing

        bool AreEnemiesAlive; //laziness

        /// <summary>
        /// This and the event fields below are plain ints that start at 0, so stage 0 is each boss
        /// or event's state when the game starts.
        /// </summary>
        int Boss1Status;


        int BeginLevel2Event;

        int Level2BatAttack1Event;
        int Level2SpiderAttackEvent1;

        int Boss2Status;
        int BossSplodeEvent;
        bool LightningDouble;

        int Level3EndEvent;

        int Level4BeginEvent;
        int Level4BossEvent;

        Texture2D PortalTexture;

        Texture2D TruckRollTexture;
        GameObject Truck;
        Texture2D LightningTexture;
        GameObject Level3Lightning;
        Texture2D ShitTexture;


        /// <summary>
        /// Four separate Level references, each null until assigned.
        /// </summary>
        Level Level1;
        Level Level2;
        Level Level3;
        Level Level4;

        /// <summary>
        /// MediaPlayer.State reports a MediaState. Keeping the last reading beside the current one
        /// lets a change, such as a song finishing, be caught on the frame it happens.
        /// </summary>
        MediaState PreviousMediaState;
        MediaState CurrentMediaState;

        bool AllowResume; //make sure that resume works

        SoundEffect MenuPSE;
        SoundEffect MenuASE;
        SoundEffect MenuCSE;
        SoundEffect BoomSE;
        SoundEffect LalalaSE;
        SoundEffect BoomStickExplodeSE;

        SoundEffect DemonDie3SE;
        SoundEffect Demon4SE;
        SoundEffect PauseSE;
        SoundEffect SnakeDieSE;
        SoundEffect SnakeHissSE;

        SoundEffect SkeleDieSE;

        SoundEffect SkullBossSpawnSE;
        SoundEffect SkullBossDieSE;

        SoundEffect FireGunSE;
        SoundEffect GoSE;
        SoundEffect SnakeTongueSE;
        SoundEffect Zombie4SE;
        /// <summary>
        /// An instance field, unlike the SoundEffect fields around it, so this sound can be stopped
        /// or paused once started. Calling either method before it is created throws a
        /// NullReferenceException.
        /// </summary>
        SoundEffectInstance ZombieSpawnSE;
        SoundEffect ZombiePukeSE;
        SoundEffect ZombieDeathSoundSE;
        SoundEffect ZombieDie1SE;
        SoundEffect ZombieDie2SE;
        SoundEffect BatFireSE;
        SoundEffect CallanixDeathSoundSE;
        SoundEffect JimNowGoOn1SE;
        SoundEffect JimComeOnBoy1SE;
        SoundEffect JimDie1SE;
        SoundEffect JimDie2SE;
        SoundEffect JimDie3SE;
        SoundEffect JimDie4SE;
        SoundEffect JimDie5SE;
        SoundEffect JimDie6SE;

        SoundEffect JimWTF4SE;
        SoundEffect JimWTF1SE;

        SoundEffect BossDie2SE;
        SoundEffect JimToughSE;
        SoundEffect JimTookADump1SE;
        SoundEffect JimThoughtBadSE;
        SoundEffect JimComeBossSE;
        SoundEffect ComeForSoulSE;
        SoundEffect JimYeeHaw4;
        SoundEffect Explosion1SE;
        SoundEffect Explosion2SE;
        SoundEffect BarrelExplosionSE;
        SoundEffect TankRollSE;
        /// <summary>
        /// Until this instance is created from a SoundEffect the field is null, and stopping or
        /// pausing it then throws a NullReferenceException.
        /// </summary>
        SoundEffectInstance TankRoll;
        SoundEffect TruckStartSE;
        SoundEffect TruckEngineSE;
        SoundEffectInstance TruckPurr;
        SoundEffect BossCarPurrSE;
        SoundEffectInstance BossCarPurr;

        SoundEffect PewSE;
        SoundEffect CarSplodeSE;
        SoundEffect LightningSE;
        SoundEffect WraithSE;
        SoundEffect WraithDieSE;
        SoundEffect ShieldGenSE;
        SoundEffect ShieldHitSE;
        SoundEffect SoldierPewSE;
        SoundEffect CloudDieSE;
        /// <summary>
        /// One declaration with three names creates three separate SoundEffect fields, each null
        /// until loaded.
        /// </summary>
        SoundEffect CloudSpawnSE, CloudBarfSE, CloudPainSE;
        SoundEffectInstance QuakeLoop;
        SoundEffect QuakeSE;
        SoundEffect GunEquipSE;
        SoundEffect FlameThrowSE;
        SoundEffectInstance FlameThrower;
        SoundEffectInstance TowerFlameThrowerSE;
        SoundEffect FodderSpawnSE;
        SoundEffect FodderDieSE;
        /// <summary>
        /// The same form for instances declares two independent SoundEffectInstance fields, each
        /// created and disposed on its own.
        /// </summary>
        SoundEffectInstance FodderDieSound, FodderSpawnSound;
        SoundEffect BikerSpawn1SE;
        SoundEffect BikerSpawn2SE;
        SoundEffect BikerIdleSE;
        SoundEffect BikerDieSE;
        SoundEffectInstance BikerIdleSound;
        SoundEffect PlaneIdleSE;
        SoundEffectInstance PlaneIdleSound;
        SoundEffect PlaneFailSE;
        SoundEffectInstance PlaneFailSound;
        SoundEffect PlaneExplodeSE;
        SoundEffect OgreDieSE, OgreMoanSE, OgreRunSE, OgreSpawnSE;
        SoundEffectInstance OgreRunSound;
        SoundEffect NewBlobDieSE, NewBlobLandSE, NewBlobSquirtSE, NewBlobOozeSE;
        SoundEffectInstance NewBlobOozeSound;
        SoundEffect NewWraithSpawnSE, NewWraithDieSE, WraithLightningSE;
        SoundEffectInstance WraithLightningSound, NewWraithSpawnSound;
        SoundEffect SkeleSpawnSE;
        SoundEffectInstance SkeleSpawnSound;

        SoundEffect MonsterRoarSE;
        SoundEffect MonsterDieSE;
        SoundEffect MonsterFireSE;
        SoundEffectInstance MonsterFireSound;
        SoundEffectInstance MonsterRoarSound;

        SoundEffect MortarFireSE;
        SoundEffect HeadSpawnSE;
        SoundEffect HeadCrySE;
        SoundEffect TruckJumpSE;
        SoundEffect EarlSE;
        SoundEffect HeadDieSE;
        SoundEffect EndingSE;
        /// <summary>
        /// SoundEffectInstance implements IDisposable. Its State property reports whether it is
        /// playing, paused or stopped, which lets a running sound be checked before it is started
        /// again.
        /// </summary>
        SoundEffectInstance HeadDieSound;
        SoundEffectInstance EndingSound;
    }
}
