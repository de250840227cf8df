/*
 * Loads every texture, font, sound effect and song the game uses, and builds the single actors and
 * pooled GameObject arrays that the rest of Game1 reads from its fields. The work happens in one
 * straight pass with no branching: each asset comes from the shared ContentManager, is stored in a
 * field, and is reused wherever a later line needs it. Order matters because a GameObject or
 * SoundEffectInstance can only be built from an asset already loaded above it. Each pool loop
 * fills every index from zero to its length minus one, so no element of a pool built here is left
 * null.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
using System.Threading;

namespace Callanix
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        #region LoadStuff
        /// <summary>
        /// The framework calls this during startup, after Initialize and before the first Update
        /// and Draw. A missing or wrongly typed asset name makes Content.Load throw a
        /// ContentLoadException, which stops startup at that line. The screen capture texture made
        /// first takes the back buffer's width, height and format as they stand when this runs,
        /// with one mip level, so a resolved back buffer fits it exactly. A later change to the
        /// back buffer size does not resize it.
        /// </summary>
        protected override void LoadContent()
        {
            // SpriteBatch is a special class that is used to draw textures.
            spriteBatch = new SpriteBatch(GraphicsDevice);

            // Make a screen capture
            ScreenCapture = new ResolveTexture2D(graphics.GraphicsDevice,
            graphics.GraphicsDevice.PresentationParameters.BackBufferWidth,
            graphics.GraphicsDevice.PresentationParameters.BackBufferHeight,
            1, graphics.GraphicsDevice.PresentationParameters.BackBufferFormat);

            // LOAD STUFFS

            GoTexture = Content.Load<Texture2D>("Sprites\\go");
            // Asset names are relative to the ContentManager's root directory and use escaped
            // backslashes for folders. The ContentManager caches each asset by name, so loading
            // the same name a second time hands back the object it already holds rather than a new
            // copy.
            BlackTexture = Content.Load<Texture2D>("Sprites\\black");
            ContinueScreenTexture = Content.Load<Texture2D>("Sprites\\contscreen");
            PressATexture = Content.Load<Texture2D>("Sprites\\pressa");
            IdiotBoxTexture = Content.Load<Texture2D>("Sprites\\idiotbox");
            UnpluggedTexture = Content.Load<Texture2D>("Sprites\\setgamepad");
            WhiteTexture = Content.Load<Texture2D>("Sprites\\white");
            LogoAGame = Content.Load<Texture2D>("Sprites\\logoagame");
            LogoIntent = Content.Load<Texture2D>("Sprites\\logointent");
            LogoVile = Content.Load<Texture2D>("Sprites\\logovile");
            LogoRedCloud = Content.Load<Texture2D>("Sprites\\logoredcloud");
            Pause1Texture = Content.Load<Texture2D>("Sprites\\pause1");
            Pause2Texture = Content.Load<Texture2D>("Sprites\\pause2");
            // Loading with the SpriteFont type only works if the asset was built as a font; asking
            // for the wrong type for a name makes the load throw.
            Font1 = Content.Load<SpriteFont>("font1");

            // TITLE
            TitleSkullTexture = Content.Load<Texture2D>("Sprites\\titleskull");
            TitleSkullDieTexture = Content.Load<Texture2D>("Sprites\\titleskulldie");
            // TitleSkull is built right after its texture loads because the constructor takes the
            // loaded Texture2D. Moving this line above the load would give the constructor
            // whatever the field held before loading.
            TitleSkull = new GameObject(TitleSkullTexture, 36, 42, 4, 50);
            AreaCompleteTexture = Content.Load<Texture2D>("Sprites\\areacomplete");
            BeginAreaTexture = Content.Load<Texture2D>("Sprites\\beginarea");

            // SYSTEM

            ControlModernGridATexture = Content.Load<Texture2D>("Sprites\\System\\controlmoderngrida");
            // The system screen textures come from a Sprites\System subfolder, so their names
            // carry that extra folder segment. Each lettered grid variant is a separate asset with
            // its own field.
            ControlModernGridCTexture = Content.Load<Texture2D>("Sprites\\System\\controlmoderngridc");
            ControlRetroGridATexture = Content.Load<Texture2D>("Sprites\\System\\controlretrogrida");
            ControlRetroGridCTexture = Content.Load<Texture2D>("Sprites\\System\\controlretrogridc");
            CurrentModernTexture = Content.Load<Texture2D>("Sprites\\System\\currentmodern");
            CurrentRetroTexture = Content.Load<Texture2D>("Sprites\\System\\currentretro");
            ReallyQuitTexture = Content.Load<Texture2D>("Sprites\\System\\reallyquit");
            DiffWussTexture = Content.Load<Texture2D>("Sprites\\System\\diffwuss");
            DiffModTexture = Content.Load<Texture2D>("Sprites\\System\\diffmod");
            DiffLegendTexture = Content.Load<Texture2D>("Sprites\\System\\difflegend");
            EyeballTexture = Content.Load<Texture2D>("Sprites\\System\\eyeball");
            MusVolATexture = Content.Load<Texture2D>("Sprites\\System\\musvola");
            MusVolBTexture = Content.Load<Texture2D>("Sprites\\System\\musvolb");
            MusVolCTexture = Content.Load<Texture2D>("Sprites\\System\\musvolc");
            MusVolDTexture = Content.Load<Texture2D>("Sprites\\System\\musvold");
            TitBackGridATexture = Content.Load<Texture2D>("Sprites\\System\\titbackgrida");
            TitBackGridBTexture = Content.Load<Texture2D>("Sprites\\System\\titbackgridb");
            TitBackGridCTexture = Content.Load<Texture2D>("Sprites\\System\\titbackgridc");
            TitBackGridDTexture = Content.Load<Texture2D>("Sprites\\System\\titbackgridd");
            TitFaceGridBTexture = Content.Load<Texture2D>("Sprites\\System\\titfacegridb");
            TitMenuBackGridATexture = Content.Load<Texture2D>("Sprites\\System\\titmenubackgrida");
            TitMenuBackGridBTexture = Content.Load<Texture2D>("Sprites\\System\\titmenubackgridb");
            TitMenuBackGridCTexture = Content.Load<Texture2D>("Sprites\\System\\titmenubackgridc");
            TitMenuBackGridDTexture = Content.Load<Texture2D>("Sprites\\System\\titmenubackgridd");
            TitMenuGridBTexture = Content.Load<Texture2D>("Sprites\\System\\titmenugridb");
            TitMenuGridDTexture = Content.Load<Texture2D>("Sprites\\System\\titmenugridd");
            TitNameGridATexture = Content.Load<Texture2D>("Sprites\\System\\titnamegrida");
            TitNameGridBTexture = Content.Load<Texture2D>("Sprites\\System\\titnamegridb");
            TitNameGridCTexture = Content.Load<Texture2D>("Sprites\\System\\titnamegridc");
            TitNameGridDTexture = Content.Load<Texture2D>("Sprites\\System\\titnamegridd");
            TitPressStartGridDTexture = Content.Load<Texture2D>("Sprites\\System\\titpressstartgridd");
            // The ten slide textures are ten separate fields rather than an array, so anything
            // that steps through them has to name each field in turn.
            Slide1Texture = Content.Load<Texture2D>("Sprites\\System\\slide1");
            Slide2Texture = Content.Load<Texture2D>("Sprites\\System\\slide2");
            Slide3Texture = Content.Load<Texture2D>("Sprites\\System\\slide3");
            Slide4Texture = Content.Load<Texture2D>("Sprites\\System\\slide4");
            Slide5Texture = Content.Load<Texture2D>("Sprites\\System\\slide5");
            Slide6Texture = Content.Load<Texture2D>("Sprites\\System\\slide6");
            Slide7Texture = Content.Load<Texture2D>("Sprites\\System\\slide7");
            Slide8Texture = Content.Load<Texture2D>("Sprites\\System\\slide8");
            Slide9Texture = Content.Load<Texture2D>("Sprites\\System\\slide9");
            Slide10Texture = Content.Load<Texture2D>("Sprites\\System\\slide10");

            // Load Sound Effects
            MenuASE = Content.Load<SoundEffect>("Sounds\\menua");
            // These menu sounds stay plain SoundEffects. SoundEffect.Play can be called again
            // while an earlier play is still sounding, and the copies overlap. The
            // SoundEffectInstance objects made further down behave differently.
            MenuPSE = Content.Load<SoundEffect>("Sounds\\menup");
            MenuCSE = Content.Load<SoundEffect>("Sounds\\menuc");

            // PARTICLES

            // DEBRIS
            DebrisFireball1Texture = Content.Load<Texture2D>("Sprites\\debrisfireball1");
            // The debris and particle textures here are only loaded. No pool is built from them in
            // this block; their fields are read elsewhere.
            DebrisSmokeTrail1Texture = Content.Load<Texture2D>("Sprites\\debrissmoketrail1");
            BloodParticle2Texture = Content.Load<Texture2D>("Sprites\\bloodparticles2");
            VomitParticleTexture = Content.Load<Texture2D>("Sprites\\vomitparticle");
            TowerDust = Content.Load<Texture2D>("Sprites\\towerdust");
            BoomStickExplosionTexture = Content.Load<Texture2D>("Sprites\\boomstickexplosion");



            // LEVELS
            Level1 = new Level();
            // Each Level holds a sky plus lettered slots per layer: ten ground, four distant, ten
            // close, ten fore grass, three mist and four fence. Every slot has to be filled, and
            // the letters decide which loaded texture lands in which slot.
            Level1.Sky = Content.Load<Texture2D>("Sprites\\sky1as");
            Level1.GroundA = Content.Load<Texture2D>("Sprites\\ground1a");
            // GroundB through GroundI copy the reference in GroundA. GroundJ reloads the same
            // name, and the cache returns that same object, so all ten Level1 ground slots point
            // at one Texture2D.
            Level1.GroundB = Level1.GroundA;
            Level1.GroundC = Level1.GroundA;
            Level1.GroundD = Level1.GroundA;
            Level1.GroundE = Level1.GroundA;
            Level1.GroundF = Level1.GroundA;
            Level1.GroundG = Level1.GroundA;
            Level1.GroundH = Level1.GroundA;
            Level1.GroundI = Level1.GroundA;
            Level1.GroundJ = Content.Load<Texture2D>("Sprites\\ground1a");
            // Each Distant and Close slot loads the same name again. Because of the cache, all
            // four distant slots share one texture and all ten close slots share another, which is
            // the same outcome as copying the reference.
            Level1.DistantA = Content.Load<Texture2D>("Sprites\\distant1a");
            Level1.DistantB = Content.Load<Texture2D>("Sprites\\distant1a");
            Level1.DistantC = Content.Load<Texture2D>("Sprites\\distant1a");
            Level1.DistantD = Content.Load<Texture2D>("Sprites\\distant1a");
            Level1.CloseA = Content.Load<Texture2D>("Sprites\\midclose1a");
            Level1.CloseB = Content.Load<Texture2D>("Sprites\\midclose1a");
            Level1.CloseC = Content.Load<Texture2D>("Sprites\\midclose1a");
            Level1.CloseD = Content.Load<Texture2D>("Sprites\\midclose1a");
            Level1.CloseE = Content.Load<Texture2D>("Sprites\\midclose1a");
            Level1.CloseF = Content.Load<Texture2D>("Sprites\\midclose1a");
            Level1.CloseG = Content.Load<Texture2D>("Sprites\\midclose1a");
            Level1.CloseH = Content.Load<Texture2D>("Sprites\\midclose1a");
            Level1.CloseI = Content.Load<Texture2D>("Sprites\\midclose1a");
            Level1.CloseJ = Content.Load<Texture2D>("Sprites\\midclose1a");
            // The fore grass slots take the asset named midfar1a. Slots B through J copy A's
            // reference, so the whole layer is one texture.
            Level1.ForeGrassA = Content.Load<Texture2D>("Sprites\\midfar1a");
            Level1.ForeGrassB = Level1.ForeGrassA;
            Level1.ForeGrassC = Level1.ForeGrassA;
            Level1.ForeGrassD = Level1.ForeGrassA;
            Level1.ForeGrassE = Level1.ForeGrassA;
            Level1.ForeGrassF = Level1.ForeGrassA;
            Level1.ForeGrassG = Level1.ForeGrassA;
            Level1.ForeGrassH = Level1.ForeGrassA;
            Level1.ForeGrassI = Level1.ForeGrassA;
            Level1.ForeGrassJ = Level1.ForeGrassA;
            // The three mist slots share one texture loaded from misttest.
            Level1.ForeMistA = Content.Load<Texture2D>("Sprites\\misttest");
            Level1.ForeMistB = Level1.ForeMistA;
            Level1.ForeMistC = Level1.ForeMistA;
            // The fence slots load two names in turn, so A and C hold one cached texture and B and
            // D hold the other, giving the pattern a, b, a, b.
            Level1.ForeFenceA = Content.Load<Texture2D>("Sprites\\forefence1a");
            Level1.ForeFenceB = Content.Load<Texture2D>("Sprites\\forefence1b");
            Level1.ForeFenceC = Content.Load<Texture2D>("Sprites\\forefence1a");
            Level1.ForeFenceD = Content.Load<Texture2D>("Sprites\\forefence1b");

            // Level2 fills the same slots as Level1, but loads more distinct textures, so its
            // layers cycle through several images instead of repeating one.
            Level2 = new Level();
            Level2.Sky = Content.Load<Texture2D>("Sprites\\sky2as");
            Level2.GroundA = Content.Load<Texture2D>("Sprites\\ground2a");
            Level2.GroundB = Content.Load<Texture2D>("Sprites\\ground2b");
            Level2.GroundC = Content.Load<Texture2D>("Sprites\\ground2c");
            Level2.GroundD = Content.Load<Texture2D>("Sprites\\ground2d");
            // GroundE through GroundI copy A, B, C, D and A, and GroundJ reloads ground2b, which
            // the cache maps to GroundB's object. Traced across slots A to J, the ground layer
            // reads a, b, c, d, a, b, c, d, a, b.
            Level2.GroundE = Level2.GroundA;
            Level2.GroundF = Level2.GroundB;
            Level2.GroundG = Level2.GroundC;
            Level2.GroundH = Level2.GroundD;
            Level2.GroundI = Level2.GroundA;
            Level2.GroundJ = Content.Load<Texture2D>("Sprites\\ground2b");
            // All four distant slots load distant2a and all ten close slots load midclose2a, so
            // each of those layers holds one cached texture in every slot.
            Level2.DistantA = Content.Load<Texture2D>("Sprites\\distant2a");
            Level2.DistantB = Content.Load<Texture2D>("Sprites\\distant2a");
            Level2.DistantC = Content.Load<Texture2D>("Sprites\\distant2a");
            Level2.DistantD = Content.Load<Texture2D>("Sprites\\distant2a");
            Level2.CloseA = Content.Load<Texture2D>("Sprites\\midclose2a");
            Level2.CloseB = Content.Load<Texture2D>("Sprites\\midclose2a");
            Level2.CloseC = Content.Load<Texture2D>("Sprites\\midclose2a");
            Level2.CloseD = Content.Load<Texture2D>("Sprites\\midclose2a");
            Level2.CloseE = Content.Load<Texture2D>("Sprites\\midclose2a");
            Level2.CloseF = Content.Load<Texture2D>("Sprites\\midclose2a");
            Level2.CloseG = Content.Load<Texture2D>("Sprites\\midclose2a");
            Level2.CloseH = Content.Load<Texture2D>("Sprites\\midclose2a");
            Level2.CloseI = Content.Load<Texture2D>("Sprites\\midclose2a");
            Level2.CloseJ = Content.Load<Texture2D>("Sprites\\midclose2a");
            Level2.ForeGrassA = Content.Load<Texture2D>("Sprites\\midfar2a");
            Level2.ForeGrassB = Content.Load<Texture2D>("Sprites\\midfar2a");
            Level2.ForeGrassC = Content.Load<Texture2D>("Sprites\\midfar2a");
            Level2.ForeGrassD = Content.Load<Texture2D>("Sprites\\midfar2a");
            Level2.ForeGrassE = Content.Load<Texture2D>("Sprites\\midfar2a");
            Level2.ForeGrassF = Content.Load<Texture2D>("Sprites\\midfar2a");
            Level2.ForeGrassG = Content.Load<Texture2D>("Sprites\\midfar2a");
            Level2.ForeGrassH = Content.Load<Texture2D>("Sprites\\midfar2a");
            Level2.ForeGrassI = Level2.ForeGrassA;
            Level2.ForeGrassJ = Level2.ForeGrassB;
            Level2.ForeMistA = Content.Load<Texture2D>("Sprites\\mist2a");
            Level2.ForeMistB = Level2.ForeMistA;
            Level2.ForeMistC = Level2.ForeMistA;
            // Level2's fence slots load four distinct weed textures, one per slot, with no
            // repeats.
            Level2.ForeFenceA = Content.Load<Texture2D>("Sprites\\foreweeds2a");
            Level2.ForeFenceB = Content.Load<Texture2D>("Sprites\\foreweeds2b");
            Level2.ForeFenceC = Content.Load<Texture2D>("Sprites\\foreweeds2c");
            Level2.ForeFenceD = Content.Load<Texture2D>("Sprites\\foreweeds2d");

            // Level3 keeps one texture across all ground slots, like Level1, but cycles its
            // distant, close and fore grass layers through several textures.
            Level3 = new Level();
            Level3.Sky = Content.Load<Texture2D>("Sprites\\sky3as");
            Level3.GroundA = Content.Load<Texture2D>("Sprites\\ground3a");
            Level3.GroundB = Level3.GroundA;
            Level3.GroundC = Level3.GroundA;
            Level3.GroundD = Level3.GroundA;
            Level3.GroundE = Level3.GroundA;
            Level3.GroundF = Level3.GroundA;
            Level3.GroundG = Level3.GroundA;
            Level3.GroundH = Level3.GroundA;
            Level3.GroundI = Level3.GroundA;
            Level3.GroundJ = Content.Load<Texture2D>("Sprites\\ground3a");
            // The distant slots load a, b, c and b again. DistantD gets the same cached object as
            // DistantB.
            Level3.DistantA = Content.Load<Texture2D>("Sprites\\distant3a");
            Level3.DistantB = Content.Load<Texture2D>("Sprites\\distant3b");
            Level3.DistantC = Content.Load<Texture2D>("Sprites\\distant3c");
            Level3.DistantD = Content.Load<Texture2D>("Sprites\\distant3b");
            // The close slots cycle through three names, and the cache gives each name one object.
            // Slots A to J read a, b, c, a, b, c, a, b, c, a.
            Level3.CloseA = Content.Load<Texture2D>("Sprites\\close3a");
            Level3.CloseB = Content.Load<Texture2D>("Sprites\\close3b");
            Level3.CloseC = Content.Load<Texture2D>("Sprites\\close3c");
            Level3.CloseD = Content.Load<Texture2D>("Sprites\\close3a");
            Level3.CloseE = Content.Load<Texture2D>("Sprites\\close3b");
            Level3.CloseF = Content.Load<Texture2D>("Sprites\\close3c");
            Level3.CloseG = Content.Load<Texture2D>("Sprites\\close3a");
            Level3.CloseH = Content.Load<Texture2D>("Sprites\\close3b");
            Level3.CloseI = Content.Load<Texture2D>("Sprites\\close3c");
            Level3.CloseJ = Content.Load<Texture2D>("Sprites\\close3a");
            Level3.ForeGrassA = Content.Load<Texture2D>("Sprites\\middle3a");
            Level3.ForeGrassB = Content.Load<Texture2D>("Sprites\\middle3b");
            Level3.ForeGrassC = Content.Load<Texture2D>("Sprites\\middle3c");
            Level3.ForeGrassD = Content.Load<Texture2D>("Sprites\\middle3a");
            Level3.ForeGrassE = Content.Load<Texture2D>("Sprites\\middle3b");
            Level3.ForeGrassF = Content.Load<Texture2D>("Sprites\\middle3c");
            Level3.ForeGrassG = Content.Load<Texture2D>("Sprites\\middle3a");
            Level3.ForeGrassH = Content.Load<Texture2D>("Sprites\\middle3b");
            Level3.ForeGrassI = Level3.ForeGrassC;
            Level3.ForeGrassJ = Level3.ForeGrassB;
            // Level3 and Level4 both load the mist asset by the same name. The cache therefore
            // gives both levels the same texture object across all six of their mist slots.
            Level3.ForeMistA = Content.Load<Texture2D>("Sprites\\null");
            Level3.ForeMistB = Level3.ForeMistA;
            Level3.ForeMistC = Level3.ForeMistA;
            // All four fence slots load fore3a, so they share one texture.
            Level3.ForeFenceA = Content.Load<Texture2D>("Sprites\\fore3a");
            Level3.ForeFenceB = Content.Load<Texture2D>("Sprites\\fore3a");
            Level3.ForeFenceC = Content.Load<Texture2D>("Sprites\\fore3a");
            Level3.ForeFenceD = Content.Load<Texture2D>("Sprites\\fore3a");
            // The lightning GameObject is built right after its texture loads, and it is the only
            // level-specific actor created for Level3 here.
            LightningTexture = Content.Load<Texture2D>("Sprites\\lightning");
            Level3Lightning = new GameObject(LightningTexture, 1280, 720, 1, 100);

            // Level4 loads every ground slot by the same name, so its ground layer ends up as one
            // shared texture, the same result Level1 gets by copying references.
            Level4 = new Level();
            Level4.Sky = Content.Load<Texture2D>("Sprites\\sky4as");
            Level4.GroundA = Content.Load<Texture2D>("Sprites\\ground4a");
            Level4.GroundB = Content.Load<Texture2D>("Sprites\\ground4a");
            Level4.GroundC = Content.Load<Texture2D>("Sprites\\ground4a");
            Level4.GroundD = Content.Load<Texture2D>("Sprites\\ground4a");
            Level4.GroundE = Content.Load<Texture2D>("Sprites\\ground4a");
            Level4.GroundF = Content.Load<Texture2D>("Sprites\\ground4a");
            Level4.GroundG = Content.Load<Texture2D>("Sprites\\ground4a");
            Level4.GroundH = Content.Load<Texture2D>("Sprites\\ground4a");
            Level4.GroundI = Content.Load<Texture2D>("Sprites\\ground4a");
            Level4.GroundJ = Content.Load<Texture2D>("Sprites\\ground4a");
            // The distant slots follow the same a, b, c, b pattern as Level3, with DistantD
            // sharing DistantB's cached object.
            Level4.DistantA = Content.Load<Texture2D>("Sprites\\distant4a");
            Level4.DistantB = Content.Load<Texture2D>("Sprites\\distant4b");
            Level4.DistantC = Content.Load<Texture2D>("Sprites\\distant4c");
            Level4.DistantD = Content.Load<Texture2D>("Sprites\\distant4b");
            // The close slots run a, b, c three times, and then J loads midclose4b, so slots A to
            // J read a, b, c, a, b, c, a, b, c, b.
            Level4.CloseA = Content.Load<Texture2D>("Sprites\\midclose4a");
            Level4.CloseB = Content.Load<Texture2D>("Sprites\\midclose4b");
            Level4.CloseC = Content.Load<Texture2D>("Sprites\\midclose4c");
            Level4.CloseD = Content.Load<Texture2D>("Sprites\\midclose4a");
            Level4.CloseE = Content.Load<Texture2D>("Sprites\\midclose4b");
            Level4.CloseF = Content.Load<Texture2D>("Sprites\\midclose4c");
            Level4.CloseG = Content.Load<Texture2D>("Sprites\\midclose4a");
            Level4.CloseH = Content.Load<Texture2D>("Sprites\\midclose4b");
            Level4.CloseI = Content.Load<Texture2D>("Sprites\\midclose4c");
            Level4.CloseJ = Content.Load<Texture2D>("Sprites\\midclose4b");
            Level4.ForeGrassA = Content.Load<Texture2D>("Sprites\\mid4a");
            Level4.ForeGrassB = Content.Load<Texture2D>("Sprites\\mid4b");
            Level4.ForeGrassC = Content.Load<Texture2D>("Sprites\\mid4c");
            Level4.ForeGrassD = Content.Load<Texture2D>("Sprites\\mid4a");
            Level4.ForeGrassE = Content.Load<Texture2D>("Sprites\\mid4b");
            Level4.ForeGrassF = Content.Load<Texture2D>("Sprites\\mid4c");
            Level4.ForeGrassG = Content.Load<Texture2D>("Sprites\\mid4a");
            Level4.ForeGrassH = Content.Load<Texture2D>("Sprites\\mid4b");
            Level4.ForeGrassI = Level4.ForeGrassC;
            Level4.ForeGrassJ = Level4.ForeGrassB;
            Level4.ForeMistA = Content.Load<Texture2D>("Sprites\\null");
            Level4.ForeMistB = Level4.ForeMistA;
            Level4.ForeMistC = Level4.ForeMistA;
            // The fence slots read a, b, c, b. FenceD reuses FenceB's cached object.
            Level4.ForeFenceA = Content.Load<Texture2D>("Sprites\\fore4a");
            Level4.ForeFenceB = Content.Load<Texture2D>("Sprites\\fore4b");
            Level4.ForeFenceC = Content.Load<Texture2D>("Sprites\\fore4c");
            Level4.ForeFenceD = Content.Load<Texture2D>("Sprites\\fore4b");
            // PortalTexture is loaded here, among the level assets, but the Portals pool that uses
            // it is built much further down. The load has to stay above that pool.
            PortalTexture = Content.Load<Texture2D>("Sprites\\portal");

            // Load the truck and bails
            TruckRollTexture = Content.Load<Texture2D>("Sprites\\truckroll");
            // The truck is a single GameObject, not a pool, built from the roll texture just
            // loaded.
            Truck = new GameObject(TruckRollTexture, 340, 340, 5, 150);
            BailLong1Texture = Content.Load<Texture2D>("Sprites\\haylong1");
            BailLong2Texture = Content.Load<Texture2D>("Sprites\\haylong2");
            BailShort1Texture = Content.Load<Texture2D>("Sprites\\hayshort1");
            BailShort2Texture = Content.Load<Texture2D>("Sprites\\hayshort2");
            BailShort3Texture = Content.Load<Texture2D>("Sprites\\hayshort3");
            TowerGroundTexture = Content.Load<Texture2D>("Sprites\\towerground");

            // Five bail pools follow, and each one is sized by the same MaxBails constant. For
            // example, if MaxBails were 4, each array would get indices 0 to 3 and twenty
            // GameObjects would exist in total. Within one pool, every slot shares one texture but
            // is its own object.
            BailLong1s = new GameObject[MaxBails];
            for (int i = 0; i < MaxBails; i++)
            {
                BailLong1s[i] = new GameObject(BailLong1Texture, 200, 200, 1, 100);
            }

            // Every bail pool passes the same four numbers after the texture, so the pools differ
            // only in which bail texture their objects carry.
            BailLong2s = new GameObject[MaxBails];
            for (int i = 0; i < MaxBails; i++)
            {
                BailLong2s[i] = new GameObject(BailLong2Texture, 200, 200, 1, 100);
            }
            BailShort1s = new GameObject[MaxBails];
            for (int i = 0; i < MaxBails; i++)
            {
                BailShort1s[i] = new GameObject(BailShort1Texture, 200, 200, 1, 100);
            }
            BailShort2s = new GameObject[MaxBails];
            for (int i = 0; i < MaxBails; i++)
            {
                BailShort2s[i] = new GameObject(BailShort2Texture, 200, 200, 1, 100);
            }
            BailShort3s = new GameObject[MaxBails];
            for (int i = 0; i < MaxBails; i++)
            {
                BailShort3s[i] = new GameObject(BailShort3Texture, 200, 200, 1, 100);
            }


            // SOUNDS

            TitleSong = Content.Load<Song>("Sounds\\newjimbotitle");
            // Title and level music load as Song, while short effects load as SoundEffect. The two
            // types are played through different parts of the audio API.
            MenuChangeSE = Content.Load<SoundEffect>("Sounds\\menuchange");
            MenuPickSE = Content.Load<SoundEffect>("Sounds\\menupick");
            HeavyGunshotSE = Content.Load<SoundEffect>("Sounds\\gunshot");
            SGunSE = Content.Load<SoundEffect>("Sounds\\guntest1b");
            RGunSE = Content.Load<SoundEffect>("Sounds\\guntest6");
            MachineGunSE = Content.Load<SoundEffect>("Sounds\\guntest102");
            HeadPopSE = Content.Load<SoundEffect>("Sounds\\headpop");
            // A Song is played through MediaPlayer, which holds one song at a time. Starting one
            // of these songs replaces whatever MediaPlayer was playing, whereas SoundEffects can
            // overlap.
            StartGameSong = Content.Load<Song>("Sounds\\startgame");
            Level1Music = Content.Load<Song>("Sounds\\level1mus");
            Level2Music = Content.Load<Song>("Sounds\\level2mus");
            Level3Music = Content.Load<Song>("Sounds\\level3mus");
            Level4Music = Content.Load<Song>("Sounds\\level4mus");
            LogoMusic = Content.Load<Song>("Sounds\\logomus");
            Boss1Music = Content.Load<Song>("Sounds\\boss1");
            FinalBossMusic = Content.Load<Song>("Sounds\\finalboss");
            PauseSE = Content.Load<SoundEffect>("Sounds\\pause");
            FireGunSE = Content.Load<SoundEffect>("Sounds\\rifle");
            PewSE = Content.Load<SoundEffect>("Sounds\\pew4");
            GoSE = Content.Load<SoundEffect>("Sounds\\go");
            SkullBossDieSE = Content.Load<SoundEffect>("Sounds\\skullbossdie");
            SkullBossSpawnSE = Content.Load<SoundEffect>("Sounds\\skullbossspawn");
            JimComeOnBoy1SE = Content.Load<SoundEffect>("Sounds\\jimcomeonboy1");
            JimNowGoOn1SE = Content.Load<SoundEffect>("Sounds\\jimnowgoon1");
            LalalaSE = Content.Load<SoundEffect>("Sounds\\laladie");
            SkeleDieSE = Content.Load<SoundEffect>("Sounds\\skeledie");
            DemonDie3SE = Content.Load<SoundEffect>("Sounds\\demondie3");
            Demon4SE = Content.Load<SoundEffect>("Sounds\\demonsound4");
            Zombie4SE = Content.Load<SoundEffect>("Sounds\\zombie4");
            ZombiePukeSE = Content.Load<SoundEffect>("Sounds\\zombiepuke");
            ZombieDie1SE = Content.Load<SoundEffect>("Sounds\\zombiedie1");
            ZombieDie2SE = Content.Load<SoundEffect>("Sounds\\zombiedie2");
            SnakeDieSE = Content.Load<SoundEffect>("Sounds\\snakedie");
            SnakeHissSE = Content.Load<SoundEffect>("Sounds\\snakehiss");
            SnakeTongueSE = Content.Load<SoundEffect>("Sounds\\snaketongue");
            BatFireSE = Content.Load<SoundEffect>("Sounds\\batfire");
            JimDie1SE = Content.Load<SoundEffect>("Sounds\\jimdie1");
            JimDie2SE = Content.Load<SoundEffect>("Sounds\\jimdie2");
            JimDie3SE = Content.Load<SoundEffect>("Sounds\\jimdie3");
            JimDie4SE = Content.Load<SoundEffect>("Sounds\\jimdie4");
            JimDie5SE = Content.Load<SoundEffect>("Sounds\\jimdie5");
            JimDie6SE = Content.Load<SoundEffect>("Sounds\\jimdie6");
            JimTookADump1SE = Content.Load<SoundEffect>("Sounds\\jimtookadumpbigger1");
            BossDie2SE = Content.Load<SoundEffect>("Sounds\\demonbossdie2");
            JimWTF4SE = Content.Load<SoundEffect>("Sounds\\jimwtf4");
            JimWTF1SE = Content.Load<SoundEffect>("Sounds\\jimwtf1");
            JimToughSE = Content.Load<SoundEffect>("Sounds\\jimyoutoughimtough");
            JimYeeHaw4 = Content.Load<SoundEffect>("Sounds\\jimyeehaw4");
            ComeForSoulSE = Content.Load<SoundEffect>("Sounds\\jimcomeforyoursoulevil");
            JimThoughtBadSE = Content.Load<SoundEffect>("Sounds\\jimthoughthewasbad1");
            JimComeBossSE = Content.Load<SoundEffect>("Sounds\\jimcomeonboss");
            FanfareSong = Content.Load<Song>("Sounds\\fanfare2");
            Explosion1SE = Content.Load<SoundEffect>("Sounds\\explosion1low");
            Explosion2SE = Content.Load<SoundEffect>("Sounds\\explosion2");
            BarrelExplosionSE = Content.Load<SoundEffect>("Sounds\\barrelexplode");
            BoomSE = Content.Load<SoundEffect>("Sounds\\boom");
            TankRollSE = Content.Load<SoundEffect>("Sounds\\tankroll");
            // CreateInstance gives a separate SoundEffectInstance that can be paused, stopped and
            // looped on its own. IsLooped is set here, before anything plays the instance, because
            // XNA does not allow looping to be changed once an instance has played.
            TankRoll = TankRollSE.CreateInstance();
            TankRoll.IsLooped = true;
            TruckStartSE = Content.Load<SoundEffect>("Sounds\\truckstart");
            BoomStickExplodeSE = Content.Load<SoundEffect>("Sounds\\boomstick");
            TruckEngineSE = Content.Load<SoundEffect>("Sounds\\truckengine");
            // The truck engine gets its own looping instance from TruckEngineSE. The underlying
            // SoundEffect stays loaded and can still be fired separately with Play.
            TruckPurr = TruckEngineSE.CreateInstance();
            TruckPurr.IsLooped = true;
            BossCarPurrSE = Content.Load<SoundEffect>("Sounds\\bosspurr");
            // The boss car purr follows the same pattern: load the effect, make one instance, and
            // mark it looping before first use.
            BossCarPurr = BossCarPurrSE.CreateInstance();
            BossCarPurr.IsLooped = true;
            CarSplodeSE = Content.Load<SoundEffect>("Sounds\\explosion");
            LightningSE = Content.Load<SoundEffect>("Sounds\\thunderroll");
            WraithSE = Content.Load<SoundEffect>("Sounds\\wraith");
            WraithDieSE = Content.Load<SoundEffect>("Sounds\\wraithdie");
            ShieldGenSE = Content.Load<SoundEffect>("Sounds\\shieldgen");
            ShieldHitSE = Content.Load<SoundEffect>("Sounds\\shieldhit");
            SoldierPewSE = Content.Load<SoundEffect>("Sounds\\soldierpew");
            CloudSpawnSE = Content.Load<SoundEffect>("Sounds\\cloudspawn");
            CloudDieSE = Content.Load<SoundEffect>("Sounds\\clouddie");
            CloudBarfSE = Content.Load<SoundEffect>("Sounds\\cloudpuke");
            CloudPainSE = Content.Load<SoundEffect>("Sounds\\cloudpain");
            GunEquipSE = Content.Load<SoundEffect>("Sounds\\gunequip");
            QuakeSE = Content.Load<SoundEffect>("Sounds\\quake");
            FlameThrowSE = Content.Load<SoundEffect>("Sounds\\flamethrower");
            FodderDieSE = Content.Load<SoundEffect>("Sounds\\fodderdie");
            FodderSpawnSE = Content.Load<SoundEffect>("Sounds\\fodderspawn");
            BikerIdleSE = Content.Load<SoundEffect>("Sounds\\bikeridle");
            BikerDieSE = Content.Load<SoundEffect>("Sounds\\bikerdie");
            BikerSpawn1SE = Content.Load<SoundEffect>("Sounds\\bikerspawn");
            BikerSpawn2SE = Content.Load<SoundEffect>("Sounds\\bikerspawn2");
            // The biker idle loop is looped, while the fodder death and spawn instances are
            // explicitly not. Holding one instance per sound gives a handle that can be stopped or
            // queried, and only one copy of that sound plays through each instance.
            BikerIdleSound = BikerIdleSE.CreateInstance();
            BikerIdleSound.IsLooped = true;
            FodderDieSound = FodderDieSE.CreateInstance();
            FodderDieSound.IsLooped = false;
            FodderSpawnSound = FodderSpawnSE.CreateInstance();
            FodderSpawnSound.IsLooped = false;
            // Two instances come from the same flamethrower effect, so the two can sound at once
            // with their own settings. This one uses volume 0.5 on the 0 to 1 scale and pitch -0.4
            // on the -1 to 1 scale, where 0 leaves the pitch unchanged.
            FlameThrower = FlameThrowSE.CreateInstance();
            FlameThrower.IsLooped = true;
            FlameThrower.Volume = 0.5f;
            FlameThrower.Pitch = -0.4f;
            // The tower's instance is a little louder, at 0.6, and less lowered, at pitch -0.2,
            // than the player's flamethrower instance above. Stopping one instance does not affect
            // the other.
            TowerFlameThrowerSE = FlameThrowSE.CreateInstance();
            TowerFlameThrowerSE.IsLooped = true;
            TowerFlameThrowerSE.Volume = 0.6f;
            TowerFlameThrowerSE.Pitch = -0.2f;
            // The quake effect gets a looping instance here, while QuakeSE itself stays available
            // for one-off plays.
            QuakeLoop = QuakeSE.CreateInstance();
            QuakeLoop.IsLooped = true;
            // The instance is built from Zombie4SE, which also stays loaded as a plain
            // SoundEffect. The field named with an SE suffix holds the instance, not the effect.
            ZombieSpawnSE = Zombie4SE.CreateInstance();
            ZombieSpawnSE.IsLooped = false;
            PlaneIdleSE = Content.Load<SoundEffect>("Sounds\\copteridle");
            // The plane idle instance is set to 0.8 volume and looped before any play.
            PlaneIdleSound = PlaneIdleSE.CreateInstance();
            PlaneIdleSound.Volume = 0.8f;
            PlaneIdleSound.IsLooped = true;
            PlaneFailSE = Content.Load<SoundEffect>("Sounds\\planefail");
            PlaneExplodeSE = Content.Load<SoundEffect>("Sounds\\planeexplode");
            // The plane failure sound plays once, at volume 0.9. PlaneExplodeSE, loaded just
            // above, has no instance and stays a plain effect.
            PlaneFailSound = PlaneFailSE.CreateInstance();
            PlaneFailSound.Volume = 0.9f;
            PlaneFailSound.IsLooped = false;
            OgreDieSE = Content.Load<SoundEffect>("Sounds\\ogredie");
            OgreRunSE = Content.Load<SoundEffect>("Sounds\\ogrerun");
            OgreMoanSE = Content.Load<SoundEffect>("Sounds\\ogremoan");
            OgreSpawnSE = Content.Load<SoundEffect>("Sounds\\ogrespawn");
            // Of the four ogre sounds, only the run sound gets an instance, and it does not loop.
            OgreRunSound = OgreRunSE.CreateInstance();
            OgreRunSound.IsLooped = false;
            NewBlobDieSE = Content.Load<SoundEffect>("Sounds\\newblobdie");
            NewBlobLandSE = Content.Load<SoundEffect>("Sounds\\newblobland");
            NewBlobOozeSE = Content.Load<SoundEffect>("Sounds\\newblobooze");
            NewBlobSquirtSE = Content.Load<SoundEffect>("Sounds\\newblobsquirt");
            // Of the four blob sounds, only the ooze sound gets an instance, and it does not loop.
            NewBlobOozeSound = NewBlobOozeSE.CreateInstance();
            NewBlobOozeSound.IsLooped = false;
            NewWraithSpawnSE = Content.Load<SoundEffect>("Sounds\\newwraithspawn");
            NewWraithDieSE = Content.Load<SoundEffect>("Sounds\\newwraithdie");
            WraithLightningSE = Content.Load<SoundEffect>("Sounds\\wraithlightning");
            // Neither wraith instance sets IsLooped, so both keep the default of false and play
            // once per Play call.
            NewWraithSpawnSound = NewWraithSpawnSE.CreateInstance();
            WraithLightningSound = WraithLightningSE.CreateInstance();
            SkeleSpawnSE = Content.Load<SoundEffect>("Sounds\\skelespawn2");
            // The skeleton spawn instance is built from the asset named skelespawn2 and set not to
            // loop.
            SkeleSpawnSound = SkeleSpawnSE.CreateInstance();
            SkeleSpawnSound.IsLooped = false;
            MonsterRoarSE = Content.Load<SoundEffect>("Sounds\\monsterroar");
            MonsterDieSE = Content.Load<SoundEffect>("Sounds\\monsterdie");
            MonsterFireSE = Content.Load<SoundEffect>("Sounds\\monsterfire");
            // The monster fire instance loops until it is stopped, while the roar instance plays
            // once. MonsterDieSE stays a plain effect.
            MonsterFireSound = MonsterFireSE.CreateInstance();
            MonsterFireSound.IsLooped = true;
            MonsterRoarSound = MonsterRoarSE.CreateInstance();
            MonsterRoarSound.IsLooped = false;
            MortarFireSE = Content.Load<SoundEffect>("Sounds\\mortarfire");
            HeadSpawnSE = Content.Load<SoundEffect>("Sounds\\headspawn");
            HeadCrySE = Content.Load<SoundEffect>("Sounds\\headcry");
            TruckJumpSE = Content.Load<SoundEffect>("Sounds\\truckjump");
            EarlSE = Content.Load<SoundEffect>("Sounds\\earl");
            HeadDieSE = Content.Load<SoundEffect>("Sounds\\headdie");
            EndingSE = Content.Load<SoundEffect>("Sounds\\ending");
            // Both instances are created before their looping flags are set. That order is fine,
            // because nothing plays them between these lines.
            HeadDieSound = HeadDieSE.CreateInstance();
            EndingSound = EndingSE.CreateInstance();
            HeadDieSound.IsLooped = false;
            EndingSound.IsLooped = false;

            // ENDING STUFF
            EndGroundTexture = Content.Load<Texture2D>("Sprites\\endground");
            EndPeaceSE = Content.Load<SoundEffect>("Sounds\\endpeace");
            // The ending peace instance never sets IsLooped, so it plays once.
            EndPeaceSound = EndPeaceSE.CreateInstance();
            Credits1Texture = Content.Load<Texture2D>("Sprites\\credits1");
            Credits2Texture = Content.Load<Texture2D>("Sprites\\credits2");
            Credits3Texture = Content.Load<Texture2D>("Sprites\\credits3");
            Credits4Texture = Content.Load<Texture2D>("Sprites\\credits4");
            CallanixSleepTexture = Content.Load<Texture2D>("Sprites\\jimbosleep");
            CallanixSleep2Texture = Content.Load<Texture2D>("Sprites\\jimbosleep2");
            // This blocks the thread running LoadContent for 500 milliseconds. No assets load
            // during the pause, so startup takes at least that much longer.
            Thread.Sleep(500);
            EndMusic = Content.Load<Song>("Sounds\\endmusic");

            // PARTICLES
            LightTexture1 = Content.Load<Texture2D>("Sprites\\light1");
            LightBoomTexture = Content.Load<Texture2D>("Sprites\\boomlight");
            ExplodeParticleTexture = Content.Load<Texture2D>("Sprites\\explodeparticle2");
            ExplodeSmokeTexture = Content.Load<Texture2D>("Sprites\\explodesmoke2");
            ParticleSmokeTexture = Content.Load<Texture2D>("Sprites\\particlesmoke");
            TowerSplodeParticleTexture = Content.Load<Texture2D>("Sprites\\towersplodeparticle");
            DebrisDust1Texture = Content.Load<Texture2D>("Sprites\\debrisdust1");
            PlasmaBallTexture = Content.Load<Texture2D>("Sprites\\plasmaball");
            BadMGBulletTexture = Content.Load<Texture2D>("Sprites\\badmgbullet");
            FireParticleTexture = Content.Load<Texture2D>("Sprites\\debrisfire1");
            TailLightTexture = Content.Load<Texture2D>("Sprites\\taillight");
            HeadLightTexture = Content.Load<Texture2D>("Sprites\\headlight");
            BikerExhaustTexture = Content.Load<Texture2D>("Sprites\\bikerexhaust");
            PlaneBlastTexture = Content.Load<Texture2D>("Sprites\\planeblast");
            BlobPooTexture = Content.Load<Texture2D>("Sprites\\blobpoo");
            WormCrawlTexture = Content.Load<Texture2D>("Sprites\\wormcrawl");
            WormDieTexture = Content.Load<Texture2D>("Sprites\\wormdie");
            BigBastardBall = Content.Load<Texture2D>("Sprites\\bigbastardball");
            SmallBastardBall = Content.Load<Texture2D>("Sprites\\smallbastardball");
            SkullRockTexture = Content.Load<Texture2D>("Sprites\\rock1");
            RockPieceTexture = Content.Load<Texture2D>("Sprites\\rockpiece");
            Bones1Texture = Content.Load<Texture2D>("Sprites\\bones1");
            Bones2Texture = Content.Load<Texture2D>("Sprites\\bones2");
            Bones3Texture = Content.Load<Texture2D>("Sprites\\bones3");
            Bones4Texture = Content.Load<Texture2D>("Sprites\\bones4");
            EngineSmokeTexture = Content.Load<Texture2D>("Sprites\\enginesmoke");
            GutsBlood1Texture = Content.Load<Texture2D>("Sprites\\gutblood1");
            GutsBlood2Texture = Content.Load<Texture2D>("Sprites\\gutblood2");
            GutsInsides1Texture = Content.Load<Texture2D>("Sprites\\gutinsides1");
            GutsInsides2Texture = Content.Load<Texture2D>("Sprites\\gutinsides2");
            GutsInsides3Texture = Content.Load<Texture2D>("Sprites\\gutinsides3");
            GutsRibsTexture = Content.Load<Texture2D>("Sprites\\gutribs");
            GutsSkullTexture = Content.Load<Texture2D>("Sprites\\gutskull");
            GutsArmTexture = Content.Load<Texture2D>("Sprites\\gutzarm");
            GutsLegTexture = Content.Load<Texture2D>("Sprites\\gutzleg");
            GutsTorsoTexture = Content.Load<Texture2D>("Sprites\\gutztorso");
            TruckDustTexture = Content.Load<Texture2D>("Sprites\\truckdust");
            MonsterBallTexture = Content.Load<Texture2D>("Sprites\\monsterball");
            SkullBombTexture = Content.Load<Texture2D>("Sprites\\skullbomb");
            // Each skull bomb slot gets its own GameObject sharing SkullBombTexture, and the pool
            // length is MaxSkullBombs.
            SkullBombs = new GameObject[MaxSkullBombs];
            for (int i = 0; i < MaxSkullBombs; i++)
            {
                SkullBombs[i] = new GameObject(SkullBombTexture, 50, 50, 3, 100);
            }
            // This pool uses the literal 30 both for the array length and for the loop bound.
            // Changing one without the other either runs past the array and throws
            // IndexOutOfRangeException, or leaves the trailing slots null.
            BoomLightings = new GameObject[30];
            for (int i = 0; i < 30; i++)
            {
                BoomLightings[i] = new GameObject(LightBoomTexture, 300, 160, 4, 80);
            }

            // The worm pool starts every slot on the crawl texture. WormDieTexture is loaded above
            // but is not given to any slot here.
            Worms = new GameObject[MaxWorms];
            for (int i = 0; i < MaxWorms; i++)
            {
                Worms[i] = new GameObject(WormCrawlTexture, 50, 30, 1, 200);
            }
            // The skull rock pool uses the texture loaded from rock1 above.
            SkullRocks = new GameObject[MaxSkullRocks];
            for (int i = 0; i < MaxSkullRocks; i++)
            {
                SkullRocks[i] = new GameObject(SkullRockTexture, 160, 160, 1, 100);
            }
            // ParticleTexture is loaded directly before its pool, which sizes the array and loop
            // by MaxParticles.
            ParticleTexture = Content.Load<Texture2D>("Sprites\\particle");
            Particles = new GameObject[MaxParticles];
            for (int i = 0; i < MaxParticles; i++)
            {
                Particles[i] = new GameObject(ParticleTexture, 10, 10, 1, 100);
            }
            // CALLANIX STUFF

            // Load the Player's Sprite
            CallanixHangTexture = Content.Load<Texture2D>("Sprites\\jimbohang");
            // The player's pose textures load as separate fields, one per pose and firing
            // direction. Nothing here swaps between them.
            CallanixClimbTexture = Content.Load<Texture2D>("Sprites\\jimboclimb");
            CallanixDie1 = Content.Load<Texture2D>("Sprites\\jimbonooo");
            CallanixFireTexture = Content.Load<Texture2D>("Sprites\\jimbofire");
            CallanixFireUpTexture = Content.Load<Texture2D>("Sprites\\jimbofireup");
            CallanixRunFireTexture = Content.Load<Texture2D>("Sprites\\jimborunfire");
            CallanixRunTexture = Content.Load<Texture2D>("Sprites\\jimborun");
            CallanixRunLookUpTexture = Content.Load<Texture2D>("Sprites\\jimborunlookup");
            CallanixRunFireUpTexture = Content.Load<Texture2D>("Sprites\\jimborunfireup");
            CallanixRunDuckTexture = Content.Load<Texture2D>("Sprites\\jimborunduck");
            CallanixJumpTexture = Content.Load<Texture2D>("Sprites\\jimbojump");
            CallanixJumpFireTexture = Content.Load<Texture2D>("Sprites\\jimbojumpfire");
            CallanixJumpFireUpTexture = Content.Load<Texture2D>("Sprites\\jimbojumpfireup");
            CallanixJumpFireDownTexture = Content.Load<Texture2D>("Sprites\\jimbojumpfiredown");
            CallanixJumpLookUpTexture = Content.Load<Texture2D>("Sprites\\jimbojumplookup");
            CallanixJumpLookDownTexture = Content.Load<Texture2D>("Sprites\\jimbojumplookdown");
            CallanixDuckFireTexture = Content.Load<Texture2D>("Sprites\\jimboduckfire");
            CallanixDuckRunFireTexture = Content.Load<Texture2D>("Sprites\\jimboduckrunfire");
            // CallanixDuckRunFireTexture is assigned three times from the same cached asset. The
            // field ends up holding one shared instance.
            CallanixDuckRunFireTexture = Content.Load<Texture2D>("Sprites\\jimboduckrunfire");
            CallanixDuckRunFireTexture = Content.Load<Texture2D>("Sprites\\jimboduckrunfire");

            // Uzi
            CallanixRunUziTexture = Content.Load<Texture2D>("Sprites\\jimborunuzi");
            // The Uzi set mirrors the base player poses with an uzi suffix, each loaded into its
            // own field.
            CallanixRunDuckUziTexture = Content.Load<Texture2D>("Sprites\\jimboduckrunuzi");
            CallanixRunLookUpUziTexture = Content.Load<Texture2D>("Sprites\\jimborunlookupuzi");
            CallanixRunFireUziTexture = Content.Load<Texture2D>("Sprites\\jimborunfireuzi");
            CallanixRunFireUpUziTexture = Content.Load<Texture2D>("Sprites\\jimborunfireupuzi");
            CallanixFireUpUziTexture = Content.Load<Texture2D>("Sprites\\jimbofireupuzi");
            CallanixDuckRunFireUziTexture = Content.Load<Texture2D>("Sprites\\jimboduckrunfireuzi");
            CallanixDuckFireUziTexture = Content.Load<Texture2D>("Sprites\\jimboduckfireuzi");
            CallanixFireUziTexture = Content.Load<Texture2D>("Sprites\\jimbofireuzi");
            CallanixJumpUziTexture = Content.Load<Texture2D>("Sprites\\jimbojumpuzi");
            CallanixJumpLookUpUziTexture = Content.Load<Texture2D>("Sprites\\jimbojumplookupuzi");
            CallanixJumpLookDownUziTexture = Content.Load<Texture2D>("Sprites\\jimbojumplookdownuzi");
            CallanixJumpFireUziTexture = Content.Load<Texture2D>("Sprites\\jimbojumpfireuzi");
            CallanixJumpFireUpUziTexture = Content.Load<Texture2D>("Sprites\\jimbojumpfireupuzi");
            CallanixJumpFireDownUziTexture = Content.Load<Texture2D>("Sprites\\jimbojumpfiredownuzi");

            // Create a new object for the player
            this.Callanix = new GameObject(CallanixRunTexture, 100, 100, 5,100);

            // GUN's
            HUDGunTexture = Content.Load<Texture2D>("Sprites\\livesgun");
            // The HUD weapon icons and the pickup textures load here. PowerUpTexture must load
            // before the PowerUps pool below, which passes it to every slot.
            HUDShotgunTexture = Content.Load<Texture2D>("Sprites\\livesshotgun");
            HUDUziTexture = Content.Load<Texture2D>("Sprites\\livesuzi");
            PowerUpTexture = Content.Load<Texture2D>("Sprites\\powerup");
            PShotgunTexture = Content.Load<Texture2D>("Sprites\\pshotgun");
            PBoomTexture = Content.Load<Texture2D>("Sprites\\pboom");
            PMachineGunTexture = Content.Load<Texture2D>("Sprites\\pmachinegun");
            PFlameGunTexture = Content.Load<Texture2D>("Sprites\\pflamegun");
            PRocketTexture = Content.Load<Texture2D>("Sprites\\procket");
            RBulletTexture = Content.Load<Texture2D>("Sprites\\rbullet");

            // The three player bullet textures load before their pools. Each pool is sized by its
            // own Max constant, so the pools can differ in length.
            GunBulletTexture = Content.Load<Texture2D>("Sprites\\bullet");
            MGBulletTexture = Content.Load<Texture2D>("Sprites\\mgbullet");
            SBulletTexture = Content.Load<Texture2D>("Sprites\\sbullet");
            // Every shotgun bullet slot shares SBulletTexture, with the same numbers passed to
            // each slot.
            SBullets = new GameObject[MaxSBullets];
            for (int i = 0; i < MaxSBullets; i++)
            {
                SBullets[i] = new GameObject(SBulletTexture, 12, 12, 1, 100);
            }
            // The machine gun bullet pool uses the same four numbers as the enemy BadMGBullets
            // pool at the end, but its own texture.
            MGBullets = new GameObject[MaxMGBullets];
            for (int i = 0; i < MaxMGBullets; i++)
            {
                MGBullets[i] = new GameObject(MGBulletTexture, 25, 10, 1, 100);
            }
            // The plain bullet pool passes 2 where the other two bullet pools pass 1 in the same
            // argument position.
            Bullets = new GameObject[MaxBullets];
            for (int i = 0; i < MaxBullets; i++)
            {
                Bullets[i] = new GameObject(GunBulletTexture, 11, 7, 2, 100);
            }

            // The field named BloodSpray1Texture is loaded from the asset bloodspray2. Its pool is
            // sized by MaxBloodSprays.
            BloodSpray1Texture = Content.Load<Texture2D>("Sprites\\bloodspray2");
            BloodSpray1s = new GameObject[MaxBloodSprays];
            for (int i = 0; i < MaxBloodSprays; i++)
            {
                BloodSpray1s[i] = new GameObject(BloodSpray1Texture, 120, 120, 6, 150);
            }


            // Fire Texture
            PewTexture = Content.Load<Texture2D>("Sprites\\pewfire");
            // The muzzle fire pool uses PewTexture, which is loaded just above.
            Pews = new GameObject[MaxPews];
            for (int i = 0; i < MaxPews; i++)
            {
                Pews[i] = new GameObject(PewTexture, 8, 8, 1, 100);
            }

            // Powerup
            PowerUps = new GameObject[MaxPowerUps];
            // The PowerUps pool is sized by MaxPowerUps, and every slot starts on the shared
            // PowerUpTexture.
            for (int i = 0; i < MaxPowerUps; i++)
            {
                PowerUps[i] = new GameObject(PowerUpTexture, 80, 50, 4, 100);
            }


            // The boom stick pool takes BoomStickTexture. LeftArm is a single object built from
            // the toss texture, so both textures must be loaded first.
            BoomStickTexture = Content.Load<Texture2D>("Sprites\\boomstick");
            BoomTossTexture = Content.Load<Texture2D>("Sprites\\boomtoss");
            BoomSticks = new GameObject[MaxBoomSticks];
            for (int i = 0; i < MaxBoomSticks; i++)
            {
                BoomSticks[i] = new GameObject(BoomStickTexture, 100, 100, 1, 100);
            }
            LeftArm = new GameObject(BoomTossTexture, 100, 100, 1, 100);


            // NORMAL HOO-MANS

            SoldierRunTexture = Content.Load<Texture2D>("Sprites\\soldierrun");
            // The soldier textures here are only loaded. No soldier GameObject is built from them
            // in this method.
            SoldierFireTexture = Content.Load<Texture2D>("Sprites\\soldierfire");

            // NOT THE MAN
            UndeadRiseTexture = Content.Load<Texture2D>("Sprites\\undeadrise");
            // The undead textures load here. The Zombies pool further down starts every slot on
            // UndeadRiseTexture.
            UndeadWalkTexture = Content.Load<Texture2D>("Sprites\\undeadwalk");
            UndeadPukeTexture = Content.Load<Texture2D>("Sprites\\undeadpuke");
            UndeadDieGunTexture = Content.Load<Texture2D>("Sprites\\undeaddiegun");
            VomitTexture = Content.Load<Texture2D>("Sprites\\vomit");

            // SOLDIER IN TANK PROTOTYPE
            SoldierTankRollTexture = Content.Load<Texture2D>("Sprites\\soldiertankroll");
            // The tank textures load here. The SoldierTanks pool starts every slot on the roll
            // texture.
            SoldierTankFireTexture = Content.Load<Texture2D>("Sprites\\soldiertankfire");
            SoldierTankDieTexture = Content.Load<Texture2D>("Sprites\\soldiertankdie");

            // BATTY
            BatBodyTexture = Content.Load<Texture2D>("Sprites\\batbodyfly");
            // The bat body texture seeds the BatBodies pool, and the fireball texture seeds the
            // BatFireBalls pool.
            BatHeadSpitTexture = Content.Load<Texture2D>("Sprites\\batheadspit");
            BatFireBallTexture = Content.Load<Texture2D>("Sprites\\batfireball");
            BatDieTexture = Content.Load<Texture2D>("Sprites\\batbodydie");

            // GROSS BLOOD
            GrossBloodTexture = Content.Load<Texture2D>("Sprites\\grossblood");

            // BOSS CAR
            BossCarBodyTexture = Content.Load<Texture2D>("Sprites\\bosscar");
            // The boss car body, bubble, interior and wheel textures each seed one object or pool
            // further down. The four damaged bubble textures are only loaded.
            BossCarBrokeTexture = Content.Load<Texture2D>("Sprites\\bosscarbroke");
            BossCarInteriorTexture = Content.Load<Texture2D>("Sprites\\bosscarint");
            BossCarBubbleTexture = Content.Load<Texture2D>("Sprites\\bosscarbubble");
            BossCarWheelTexture = Content.Load<Texture2D>("Sprites\\bosswheel");
            ButchTexture = Content.Load<Texture2D>("Sprites\\soldierbutch");
            BossCarBubbleD1 = Content.Load<Texture2D>("Sprites\\bosscarbubbled1");
            BossCarBubbleD2 = Content.Load<Texture2D>("Sprites\\bosscarbubbled2");
            BossCarBubbleD3 = Content.Load<Texture2D>("Sprites\\bosscarbubbled3");
            BossCarBubbleD4 = Content.Load<Texture2D>("Sprites\\bosscarbubbled4");

            // SKULL BOSS
            SkullBossTexture = Content.Load<Texture2D>("Sprites\\skullboss");
            // SkullBoss is built later from SkullBossTexture. The dead texture is only loaded.
            SkullBossDeadTexture = Content.Load<Texture2D>("Sprites\\skullbossdead");

            // SOLDIER 2.0
            Soldier2DieTexture = Content.Load<Texture2D>("Sprites\\soldier2die");
            // The Soldier2s pool starts every slot on Soldier2Texture, which is loaded from
            // soldier2run.
            Soldier2FireTexture = Content.Load<Texture2D>("Sprites\\soldier2fire");
            Soldier2Texture = Content.Load<Texture2D>("Sprites\\soldier2run");

            // TOWER
            TowerTexture = Content.Load<Texture2D>("Sprites\\tower");
            // The tower, thrower and soldier textures each seed one of the three tower pools built
            // further down.
            TowerDieTexture = Content.Load<Texture2D>("Sprites\\towerdie");
            TowerThrowerTexture = Content.Load<Texture2D>("Sprites\\towerthrower");
            TowerThrowerDieTexture = Content.Load<Texture2D>("Sprites\\towerthrowerdie");
            TowerSoldierTexture = Content.Load<Texture2D>("Sprites\\towersoldier");

            // CLOUD GAL
            CloudGalBarfTexture = Content.Load<Texture2D>("Sprites\\cloudgalbarf");
            // The crawl texture seeds the CloudGals pool and the land texture seeds the SkullGals
            // pool. The other cloud gal textures are only loaded.
            CloudGalCrawlTexture = Content.Load<Texture2D>("Sprites\\cloudgalcrawl");
            CloudGalLowerHalfTexture = Content.Load<Texture2D>("Sprites\\cloudgalpart2");
            CloudGalSplittingTexture = Content.Load<Texture2D>("Sprites\\cloudgalsplit");
            SkullGalLandTexture = Content.Load<Texture2D>("Sprites\\skullgalland");
            SkullGalDieTexture = Content.Load<Texture2D>("Sprites\\skullgaldie");
            SkullGalFireTexture = Content.Load<Texture2D>("Sprites\\skullgalfire");

            // BRAIN BOSS
            BrainChunkTexture = Content.Load<Texture2D>("Sprites\\brainchunk");
            // The eye-move texture seeds the single Brain object, the chunk texture seeds
            // BrainChunks, and the hole-opening texture seeds BrainHoles.
            BrainDieTexture = Content.Load<Texture2D>("Sprites\\braindie");
            BrainDumpingTexture = Content.Load<Texture2D>("Sprites\\braindumping");
            BrainEyeMoveTexture = Content.Load<Texture2D>("Sprites\\braineyemove");
            BrainHoleOpeningTexture = Content.Load<Texture2D>("Sprites\\brainholeopen");

            // SKELE BIKER
            FodderDieTexture = Content.Load<Texture2D>("Sprites\\fodderdie");
            // The fodder pool starts on the jump texture and the biker pool on the idle texture.
            // The wheel and light textures are only loaded.
            FodderSwingTexture = Content.Load<Texture2D>("Sprites\\fodderswing");
            FodderJumpTexture = Content.Load<Texture2D>("Sprites\\fodderjump");
            FodderIdleTexture = Content.Load<Texture2D>("Sprites\\fodderidle");
            FodderRunTexture = Content.Load<Texture2D>("Sprites\\fodderrun");
            BikerDie1Texture = Content.Load<Texture2D>("Sprites\\bikerdie1");
            BikerDie2Texture = Content.Load<Texture2D>("Sprites\\bikerdie2");
            BikerDie3Texture = Content.Load<Texture2D>("Sprites\\bikerdie3");
            BikerIdleTexture = Content.Load<Texture2D>("Sprites\\bikeridle");
            BikerFireTexture = Content.Load<Texture2D>("Sprites\\bikerfire");
            BikerWheelTexture = Content.Load<Texture2D>("Sprites\\skelebikerwheel");
            BikerLightTexture = Content.Load<Texture2D>("Sprites\\skelebikerlight");

            // TUB SOLDIER
            TubSoldierDieTexture = Content.Load<Texture2D>("Sprites\\tubsoldierdie");
            // The tub soldier pool starts every slot on the idle texture. The plane textures that
            // follow serve the single Plane object.
            TubSoldierIdleTexture = Content.Load<Texture2D>("Sprites\\tubsoldieridle");
            TubSoldierFireTexture = Content.Load<Texture2D>("Sprites\\tubsoldierfire");
            PlaneDeadTexture = Content.Load<Texture2D>("Sprites\\planedead");
            PlaneHurtTexture = Content.Load<Texture2D>("Sprites\\planehurt");
            PlaneIdleTexture = Content.Load<Texture2D>("Sprites\\plane");
            PlaneLightTexture = Content.Load<Texture2D>("Sprites\\planelight");
            // Plane is one object, built from the idle texture loaded from plane.
            Plane = new GameObject(PlaneIdleTexture, 700, 340, 1, 100);

            // OGRE
            OgreIdleTexture = Content.Load<Texture2D>("Sprites\\ogreidle");
            // The ogre pool starts every slot on OgreIdleTexture.
            OgreRunTexture = Content.Load<Texture2D>("Sprites\\ogrerun");
            OgreDieTexture = Content.Load<Texture2D>("Sprites\\ogredie");

            // NEW BLOB
            NewBlobIdleTexture = Content.Load<Texture2D>("Sprites\\newblobidle");
            // The blob pool starts every slot on the fall texture, not on the idle texture.
            NewBlobDieTexture = Content.Load<Texture2D>("Sprites\\newblobdie");
            NewBlobFallTexture = Content.Load<Texture2D>("Sprites\\newblobfall");
            NewBlobSquirtTexture = Content.Load<Texture2D>("Sprites\\newblobsquirt");

            // NEW WRAITH
            NewWraithDieTexture = Content.Load<Texture2D>("Sprites\\newwraithdie");
            // The wraith pool starts every slot on the idle texture.
            NewWraithIdleTexture = Content.Load<Texture2D>("Sprites\\newwraithidle");
            NewWraithFire1Texture = Content.Load<Texture2D>("Sprites\\newwraithfire1");
            NewWraithFire2Texture = Content.Load<Texture2D>("Sprites\\newwraithfire2");
            WraithLightningTexture = Content.Load<Texture2D>("Sprites\\wraithlightning");

            // BASTARD
            BastardDieTexture = Content.Load<Texture2D>("Sprites\\bastarddie");
            // The Bastards pool starts every slot on the idle texture. The big and small ball
            // textures were loaded earlier with the particles.
            BastardIdleTexture = Content.Load<Texture2D>("Sprites\\bastardidle");
            BastardFireTexture = Content.Load<Texture2D>("Sprites\\bastardfire");

            // SKELE
            SkeleDieTexture = Content.Load<Texture2D>("Sprites\\skeledie");
            // The skeleton pool starts every slot on the rise texture.
            SkeleFireTexture = Content.Load<Texture2D>("Sprites\\skelefire");
            SkeleRiseTexture = Content.Load<Texture2D>("Sprites\\skelerise");
            SkeleIdleTexture = Content.Load<Texture2D>("Sprites\\skeleidle");

            // MORTAR
            MortarDieTexture = Content.Load<Texture2D>("Sprites\\mortardie");
            // The mortar pool starts every slot on MortarTexture.
            MortarTexture = Content.Load<Texture2D>("Sprites\\mortar");
            MortarFireTexture = Content.Load<Texture2D>("Sprites\\mortarfire");

            // FLESH BALL
            FleshBallTexture = Content.Load<Texture2D>("Sprites\\fleshball2");

            // Actual Truck!
            TruckRoll2Texture = Content.Load<Texture2D>("Sprites\\truckroll2");
            // The second truck texture and the texture named shit are only loaded here.
            ShitTexture = Content.Load<Texture2D>("Sprites\\shit");
            HeadMask = new GameObject(HeadBlurTexture, 450, 400, 1, 300);

            // FLESH TONGUE AND FLESH HEAD BOSS
            FleshTongueEmerge1Texture = Content.Load<Texture2D>("Sprites\\fleshtongueemerge1");
            FleshTongueEmerge2Texture = Content.Load<Texture2D>("Sprites\\fleshtongueemerge2");
            FleshTongueRetract1Texture = Content.Load<Texture2D>("Sprites\\fleshtongueretract1");
            FleshTongueRetract2Texture = Content.Load<Texture2D>("Sprites\\fleshtongueretract2");
            FleshTongueIdleTexture = Content.Load<Texture2D>("Sprites\\fleshtongueidle");
            TongueSkeleFireTexture = Content.Load<Texture2D>("Sprites\\tongueskelefire");
            TongueSkeleIdleTexture = Content.Load<Texture2D>("Sprites\\tongueskeleidle");
            TongueSkeleRiseTexture = Content.Load<Texture2D>("Sprites\\tongueskelerise");
            Tip1Texture = Content.Load<Texture2D>("Sprites\\tip1");
            Tip2Texture = Content.Load<Texture2D>("Sprites\\tip2");
            Tip3Texture = Content.Load<Texture2D>("Sprites\\tip3");
            Tip4Texture = Content.Load<Texture2D>("Sprites\\tip4");
            Tip5Texture = Content.Load<Texture2D>("Sprites\\tip5");
            // CurrentTip starts on the first tip texture, so it holds a loaded texture from the
            // moment this method returns.
            CurrentTip = Tip1Texture;
            HandEmergeTexture = Content.Load<Texture2D>("Sprites\\handemerge");
            HeadEmergeTexture = Content.Load<Texture2D>("Sprites\\heademerge2");
            MonsterDieTexture = Content.Load<Texture2D>("Sprites\\monsterdies");
            MonsterRoarTexture = Content.Load<Texture2D>("Sprites\\monsterroars");
            MonsterFireTexture = Content.Load<Texture2D>("Sprites\\monsterfires");
            MonsterFireRevTexture = Content.Load<Texture2D>("Sprites\\monsterfirerevs");
            MonsterIdleTexture = Content.Load<Texture2D>("Sprites\\monsteridles");
            MonsterDropTexture = Content.Load<Texture2D>("Sprites\\monsterdrops");
            HeadBlurTexture = Content.Load<Texture2D>("Sprites\\headblur");
            HeadIdleTexture = Content.Load<Texture2D>("Sprites\\headidle");
            HandAttackTexture = Content.Load<Texture2D>("Sprites\\handattack");
            HandDieTexture = Content.Load<Texture2D>("Sprites\\handdie");
            HandIdleTexture = Content.Load<Texture2D>("Sprites\\handidle");
            RealHeadAttackTexture = Content.Load<Texture2D>("Sprites\\realheadattack");
            RealHeadRoarTexture = Content.Load<Texture2D>("Sprites\\realheadroar");
            RealHeadIdleTexture = Content.Load<Texture2D>("Sprites\\realheadidle");
            RealHeadDieTexture = Content.Load<Texture2D>("Sprites\\realheaddie");
            RealHeadDeadTexture = Content.Load<Texture2D>("Sprites\\realheaddead");
            // Hand and Head start on their emerge textures. Their idle, attack and death textures,
            // loaded above, are only stored in fields here.
            Hand = new GameObject(HandEmergeTexture, 450, 300, 5, 300);
            Head = new GameObject(HeadEmergeTexture, 450, 400, 5, 300);

            // Every tongue skeleton slot starts on the rise texture, and the pool is sized by
            // MaxTongueSkeles.
            TongueSkeles = new GameObject[MaxTongueSkeles];
            for (int i = 0; i < MaxTongueSkeles; i++)
            {
                TongueSkeles[i] = new GameObject(TongueSkeleRiseTexture, 100, 100, 1, 150);
            }

            // FleshTongue and FleshBall are single objects built after their textures are loaded.
            FleshTongue = new GameObject(FleshTongueEmerge1Texture, 810, 30, 1, 200);
            FleshBall = new GameObject(FleshBallTexture, 730, 640, 1, 200);

            // TOUGH MONSTERS

            // USE MONSTER DROP TEXTURE FOR INIT
            Monsters = new GameObject[MaxMonsters];
            for (int i = 0; i < MaxMonsters; i++)
            {
                Monsters[i] = new GameObject(MonsterDropTexture, 250, 290,1,300);
            }

            // The mortar pool is sized by MaxMortars, and each slot shares MortarTexture.
            Mortars = new GameObject[MaxMortars];
            for (int i = 0; i < MaxMortars; i++)
            {
                Mortars[i] = new GameObject(MortarTexture, 150, 200,1,150);
            }
            // The skeleton pool is sized by MaxSkeles and passes 7 in the third argument position.
            Skeles = new GameObject[MaxSkeles];
            for (int i = 0; i < MaxSkeles; i++)
            {
                Skeles[i] = new GameObject(SkeleRiseTexture, 100, 100, 7, 200);
            }
            // The Bastards pool is sized by MaxBastards, and every slot shares the idle texture.
            Bastards = new GameObject[MaxBastards];
            for (int i = 0; i < MaxBastards; i++)
            {
                Bastards[i] = new GameObject(BastardIdleTexture, 150, 150, 4, 150);
            }
            // The wraith pool is sized by MaxNewWraiths.
            NewWraiths = new GameObject[MaxNewWraiths];
            for (int i = 0; i < MaxNewWraiths; i++)
            {
                NewWraiths[i] = new GameObject(NewWraithIdleTexture, 150, 150, 1, 150);
            }
            // The blob pool is sized by MaxNewBlobs.
            NewBlobs = new GameObject[MaxNewBlobs];
            for (int i = 0; i < MaxNewBlobs; i++)
            {
                NewBlobs[i] = new GameObject(NewBlobFallTexture, 300, 200, 4, 100);
            }
            // The tub soldier pool is sized by MaxTubSoldiers.
            TubSoldiers = new GameObject[MaxTubSoldiers];
            for (int i = 0; i < MaxTubSoldiers; i++)
            {
                TubSoldiers[i] = new GameObject(TubSoldierIdleTexture, 120, 160, 4, 100);
            }
            // The biker pool is sized by MaxBikers.
            Bikers = new GameObject[MaxBikers];
            for (int i = 0; i < MaxBikers; i++)
            {
                Bikers[i] = new GameObject(BikerIdleTexture, 250, 200, 5, 150);
            }
            // The fodder pool is sized by MaxFodders.
            Fodders = new GameObject[MaxFodders];
            for (int i = 0; i < MaxFodders; i++)
            {
                Fodders[i] = new GameObject(FodderJumpTexture, 100, 100, 1, 100);
            }
            // The ogre pool is sized by MaxOgres.
            Ogres = new GameObject[MaxOgres];
            for (int i = 0; i < MaxOgres; i++)
            {
                Ogres[i] = new GameObject(OgreIdleTexture, 150, 200, 4, 250);
            }
            // Brain is a single object built from the eye-move texture.
            Brain = new GameObject(BrainEyeMoveTexture, 500, 400, 1, 200);
            // Each brain chunk slot is its own GameObject sharing BrainChunkTexture.
            BrainChunks = new GameObject[MaxBrainChunks];
            for (int i = 0; i < MaxBrainChunks; i++)
            {
                BrainChunks[i] = new GameObject(BrainChunkTexture, 110, 100, 1, 100);
            }
            // BrainHoles is sized by MaxBrainChunks, the same constant as BrainChunks. Both arrays
            // therefore have equal length, and any index valid in one is valid in the other.
            BrainHoles = new GameObject[MaxBrainChunks];
            for (int i = 0; i < MaxBrainChunks; i++)
            {
                BrainHoles[i] = new GameObject(BrainHoleOpeningTexture, 500, 400, 6, 200);
            }
            // The zombie pool is sized by MaxZombies, and every slot starts on the rise texture.
            Zombies = new GameObject[MaxZombies];
            for (int i = 0; i < MaxZombies; i++)
            {
                Zombies[i] = new GameObject(UndeadRiseTexture, 100, 100, 6, 350);
            }
            // The tank pool is sized by MaxSoldierTanks.
            SoldierTanks = new GameObject[MaxSoldierTanks];
            for (int i = 0; i < MaxSoldierTanks; i++)
            {
                SoldierTanks[i] = new GameObject(SoldierTankRollTexture, 150, 150, 6, 200);
            }
            // The portal pool uses PortalTexture, which was loaded back with Level4.
            Portals = new GameObject[MaxPortals];
            for (int i = 0; i < MaxPortals; i++)
            {
                Portals[i] = new GameObject(PortalTexture, 394, 394, 1, 500);
            }
            // The bat body pool is sized by MaxBats.
            BatBodies = new GameObject[MaxBats];
            for (int i = 0; i < MaxBats; i++)
            {
                BatBodies[i] = new GameObject(BatBodyTexture, 120, 120, 5, 200);
            }
            // The bat fireball pool has its own constant, MaxBatFireBalls, so its length does not
            // depend on MaxBats.
            BatFireBalls = new GameObject[MaxBatFireBalls];
            for (int i = 0; i < MaxBatFireBalls; i++)
            {
                BatFireBalls[i] = new GameObject(BatFireBallTexture, 36, 60, 3, 100);
            }
            // Like BoomLightings, this pool uses the literal 10 for both the array length and the
            // loop bound, and the two have to change together.
            GrossBloods = new GameObject[10];
            for (int i = 0; i < 10; i++)
            {
                GrossBloods[i] = new GameObject(GrossBloodTexture, 60, 60, 6, 100);
            }
            // The wheel pool is sized by MaxBossCarWheels, and every wheel shares one texture.
            BossCarWheels = new GameObject[MaxBossCarWheels];
            for (int i = 0; i < MaxBossCarWheels; i++)
            {
                BossCarWheels[i] = new GameObject(BossCarWheelTexture, 196, 196, 1, 100);
            }
            // The boss car body, bubble and interior are each a single object. Butch and SkullBoss
            // follow as single objects built from their own textures.
            BossCarBody = new GameObject(BossCarBodyTexture, 1280, 720, 1, 1000);
            BossCarBubble = new GameObject(BossCarBubbleTexture, 1280, 720, 1, 100);
            BossCarInterior = new GameObject(BossCarInteriorTexture, 1280, 720, 1, 100);
            Butch = new GameObject(ButchTexture, 100, 120, 1, 100);
            SkullBoss = new GameObject(SkullBossTexture, 600, 600, 4, 300);
            // The Soldier2s pool is sized by MaxSoldier2s.
            Soldier2s = new GameObject[MaxSoldier2s];
            for (int i = 0; i < MaxSoldier2s; i++)
            {
                Soldier2s[i] = new GameObject(Soldier2Texture, 100, 100, 1, 150);
            }
            // ShieldTexture is loaded right before its pool, which is sized by MaxShields.
            ShieldTexture = Content.Load<Texture2D>("Sprites\\shield");
            Shields = new GameObject[MaxShields];
            for (int i = 0; i < MaxShields; i++)
            {
                Shields[i] = new GameObject(ShieldTexture, 100, 100, 2, 100);
            }
            // Towers, TowerThrowers and TowerSoldiers are all sized by MaxTowers. Index i is
            // therefore valid in all three arrays at once.
            Towers = new GameObject[MaxTowers];
            for (int i = 0; i < MaxTowers; i++)
            {
                Towers[i] = new GameObject(TowerTexture, 250, 400, 1, 100);
            }
            // Tower throwers share the first two size numbers with Towers but pass 2 where Towers
            // passes 1.
            TowerThrowers = new GameObject[MaxTowers];
            for (int i = 0; i < MaxTowers; i++)
            {
                TowerThrowers[i] = new GameObject(TowerThrowerTexture, 250, 400, 2, 100);
            }
            // Tower soldiers use the same MaxTowers length as the two tower arrays above.
            TowerSoldiers = new GameObject[MaxTowers];
            for (int i = 0; i < MaxTowers; i++)
            {
                TowerSoldiers[i] = new GameObject(TowerSoldierTexture, 100, 100, 1, 100);
            }
            // CloudGals and SkullGals are both sized by MaxCloudGals, so the two arrays always
            // have equal length.
            CloudGals = new GameObject[MaxCloudGals];
            for (int i = 0; i < MaxCloudGals; i++)
            {
                CloudGals[i] = new GameObject(CloudGalCrawlTexture, 150, 100, 1, 100);
            }
            SkullGals = new GameObject[MaxCloudGals];
            for (int i = 0; i < MaxCloudGals; i++)
            {
                SkullGals[i] = new GameObject(SkullGalLandTexture, 100, 100, 4, 100);
            }
            // The vomit pool is sized by MaxVomits and uses VomitTexture, which was loaded with
            // the undead textures.
            Vomits = new GameObject[MaxVomits];
            for (int i = 0; i < MaxVomits; i++)
            {
                Vomits[i] = new GameObject(VomitTexture, 24, 18, 1, 200);
            }
            // BigBoom1Texture is loaded right before its pool, which is sized by MaxBigBoom1s.
            BigBoom1Texture = Content.Load<Texture2D>("Sprites\\bigboom1");
            BigBoom1s = new GameObject[MaxBigBoom1s];
            for (int i = 0; i < MaxBigBoom1s; i++)
            {
                BigBoom1s[i] = new GameObject(BigBoom1Texture, 150, 200, 9, 150);
            }

            // The textures for the second explosion, the missile and the smoke trail all load
            // before their three pools.
            BigBoom2Texture = Content.Load<Texture2D>("Sprites\\bigboom2");
            MissileTexture = Content.Load<Texture2D>("Sprites\\missile");
            SmokeTrail1Texture = Content.Load<Texture2D>("Sprites\\smoke1");
            BigBoom2s = new GameObject[MaxBigBoom2s];
            for (int i = 0; i < MaxBigBoom2s; i++)
            {
                BigBoom2s[i] = new GameObject(BigBoom2Texture, 120, 120, 7, 100);
            }
            // The smoke trail pool has its own constant, MaxSmokeTrail1s, so its length does not
            // depend on the missile pool's.
            SmokeTrail1s = new GameObject[MaxSmokeTrail1s];
            for (int i = 0; i < MaxSmokeTrail1s; i++)
            {
                SmokeTrail1s[i] = new GameObject(SmokeTrail1Texture, 150, 200, 4, 100);
            }
            // The missile pool is sized by MaxMissiles, and every slot shares MissileTexture.
            Missiles = new GameObject[MaxMissiles];
            for (int i = 0; i < MaxMissiles; i++)
            {
                Missiles[i] = new GameObject(MissileTexture, 80, 40, 3, 100);
            }

            // BoomSplodeTexture is loaded right before its pool, which is sized by MaxBoomSplodes.
            BoomSplodeTexture = Content.Load<Texture2D>("Sprites\\boomsplode");
            BoomSplodes = new GameObject[MaxBoomSplodes];
            for (int i = 0; i < MaxBoomSplodes; i++)
            {
                BoomSplodes[i] = new GameObject(BoomSplodeTexture, 200, 100, 6, 100);
            }
            // SkullBallTexture is loaded right before its pool, which is sized by MaxSkullBalls.
            SkullBallTexture = Content.Load<Texture2D>("Sprites\\skullball");
            SkullBalls = new GameObject[MaxSkullBalls];
            for (int i = 0; i < MaxSkullBalls; i++)
            {
                SkullBalls[i] = new GameObject(SkullBallTexture, 50, 50, 2, 100);
            }
            Soldier2BallTexture = Content.Load<Texture2D>("Sprites\\soldier2ball");
            // The soldier shot pool carries the soldier2ball texture and passes 500 in the last
            // argument position, where most other pools pass 100.
            SoldierPews = new GameObject[MaxSoldierPews];
            for (int i = 0; i < MaxSoldierPews; i++)
            {
                SoldierPews[i] = new GameObject(Soldier2BallTexture, 20, 20, 1, 500);
            }
            // The enemy machine gun bullet pool uses BadMGBulletTexture, which was loaded much
            // earlier among the particles. That load has to stay above this loop.
            BadMGBullets = new GameObject[MaxBadMGBullets];
            for (int i = 0; i < MaxBadMGBullets; i++)
            {
                BadMGBullets[i] = new GameObject(BadMGBulletTexture, 25, 10, 1, 100);
            }
        }
        #endregion
    }
}
