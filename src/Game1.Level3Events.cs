/*
 * Runs the third level's scripted encounters and the fourth level's side scrolling, and holds the
 * fixed enemy pools the spawn helpers draw from. ScrollTheLevel4 chooses a per-frame horizontal
 * offset for each background layer from the truck's ammo, the ScrollLock flag and Callanix's
 * position, then adds those offsets to every layer position. HandleLevel3EventStatus is a
 * per-frame state machine. Callanix crossing ground segment X positions, millisecond countdowns
 * and a check for remaining flying or large enemies move Level1EnemyCounter and Level1EventTracker
 * forward. Each step calls Generate methods and sets or clears ScrollLock, which the scroller
 * reads. Each Generate method reuses the first slot in its array whose Alive is false, resets that
 * slot and marks it alive; when every slot is alive the call spawns nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System;

namespace Callanix
{
    public partial class Game1 : Game
    {
        #region Various Non-Enemy Events




        /// <summary>
        /// Each pool's length caps how many of that enemy can be alive at once. Every slot must
        /// already hold an object before a Generate method runs, because the loops read Alive on
        /// each element.
        /// </summary>
        GameObject[] SkullRocks = new GameObject[40];

        /// <summary>
        /// Wraith pool. GenerateNewWraith fills it, and HandleLevel3EventStatus also scans it to
        /// decide whether the scripted waves may continue.
        /// </summary>
        GameObject[] NewWraiths = new GameObject[10];

        /// <summary>
        /// Blob pool. Like the wraiths, its live members count toward the on-screen check in
        /// HandleLevel3EventStatus.
        /// </summary>
        GameObject[] NewBlobs = new GameObject[10];

        GameObject[] Soldier2s = new GameObject[50];

        GameObject[] Shields = new GameObject[10];

        /// <summary>
        /// GenerateTower and GenerateTowerThrower fill these two pools, and each method uses only
        /// its own pool.
        /// </summary>
        GameObject[] Towers = new GameObject[20];
        GameObject[] TowerThrowers = new GameObject[20];

        GameObject[] TowerSoldiers = new GameObject[20];


        /// <summary>
        /// Ogre pool. A live ogre with EnemyState below 6 holds back the steps that wait for the
        /// on-screen check.
        /// </summary>
        GameObject[] Ogres = new GameObject[10];

        /// <summary>
        /// ScrollTheLevel4 does nothing unless this equals 6.
        /// </summary>
        public int GameStatus = 0;

        /// <summary>
        /// While true, the low-ammo branch of ScrollTheLevel4 does not start a scroll. The
        /// loaded-ammo branch ignores it. The Level 3 script sets it when a wave begins and clears
        /// it when the player may move on.
        /// </summary>
        bool ScrollLock = false;

        /// <summary>
        /// Index of the first-phase sub-event. It runs 0 to 10, and reaching 11 hands control to
        /// the zombie phase.
        /// </summary>
        int Level1EventTracker = 0;

        /// <summary>
        /// Countdown in milliseconds, reduced by elapsed game time. Most steps reload it to set the
        /// delay before the next step may fire.
        /// </summary>
        double Level1EnemyTimer = 0.0f;

        /// <summary>
        /// Stage index. Values 0 to 3 are the map-driven lines, and 4 to 16 are the zombie phase
        /// steps.
        /// </summary>
        int Level1EnemyCounter = 0;

        /// <summary>
        /// This method handles two intro states. State 1 waits on a timer, then becomes 2. State 4
        /// waits, then switches to the climb animation and becomes 5. SkullBossEvent goes 0
        /// (waiting), 1 (spawn requested), 2 (spawned).
        /// </summary>
        int Level3Intro = 0;
        int SkullBossEvent = 0;


        #endregion

        #region Scroll Effector

        #region Start Game Value Declarations



        /// <summary>
        /// Per-frame horizontal offsets in pixels for each layer; negative values move layers left.
        /// They are fields, so a value set on one call keeps being applied on later calls until
        /// something changes it.
        /// </summary>
        float MainScroll = 0.0f;
        float DistantScroll = 0.0f;
        float ForeScroll = 0.0f;
        float MidCloseScroll = 0.0f;
        float MidFarScroll = 0.0f;


        #endregion


        /// <summary>
        /// Moves every Level4 layer by its offset on each call. The ground speed depends on the
        /// truck's ammo. Below 3, the level creeps at 2.5 px per frame only while Callanix pushes
        /// past the middle. From 3 up, it accelerates by 1 px per call to a cap of 12 px. Each of
        /// the other layers gets a fixed rate tied to the ground speed, which gives the parallax.
        /// </summary>
        public void ScrollTheLevel4()
        {
            if (GameStatus == 6)
            {
                #region Check To See if You're Moving Forward


                #region Truck Is Low On Ammo

                if (Truck.Ammo < 3)
                {
                    #region Prevent Callanix From Going Off the Sides of the Screen

                    // This keeps Callanix between x 41 and 1239. The clamp only applies while the
                    // truck is low on ammo.
                    if (Callanix.Position.X <= 40)
                    {
                        Callanix.Position.X = 41;
                    }

                    if (Callanix.Position.X >= 1240)
                    {
                        Callanix.Position.X = 1239;
                    }

                    #endregion

                    // Scrolling starts only when Callanix is past the screen's horizontal middle (641
                    // of 1280). Callanix is pushed back by the same 2.5 px the ground moves, so he
                    // stays near the centre while the world moves past him.
                    if ((ScrollLock == false) && (Callanix.Position.X >= 641) && (Level4.GroundJPos.X > 1))
                    {
                        // Nothing in this branch sets MainScroll back to zero. Once set, it keeps
                        // its value on later calls even when this test fails.
                        MainScroll = -2.5f;

                        if (Callanix.Position.X > 640)
                        {
                            Callanix.Position.X += MainScroll;
                        }
                    }

                    // Rates follow the ground speed. With MainScroll at -2.5, the fence moves
                    // -3.2, close background -2.0, far layer -1.5 and distant layer -1.0 px per
                    // frame. When MainScroll is zero, these offsets keep whatever values they
                    // already had.
                    if (MainScroll != 0.0f)
                    {
                        ForeScroll = MainScroll - 0.7f;
                        DistantScroll = -1.0f;
                        MidFarScroll = -1.5f;
                        MidCloseScroll = -2.0f;
                    }
                }

                #endregion

                #region Truck Is Loaded With Ammo

                if (Truck.Ammo > 2)
                {
                    // Accelerates by 1 px per call. From 0 it reads -1, -2, up to -11, then -12,
                    // and the else branch holds it there. From -2.5 it reaches -11.5, then -12.5
                    // for one call, and the else branch then resets it to -12.
                    if (MainScroll > -12.0f)
                    {
                        MainScroll-= 1.0f;
                    }
                    else
                    {
                        MainScroll = -12.0f;
                    }
                    
                    if (MainScroll != 0.0f)
                    {
                        // At full speed, the fence moves -14, close background -6, far layer -4
                        // and distant layer -2 px per frame.
                        ForeScroll = MainScroll - 2.0f;
                        DistantScroll = -2.0f;
                        MidFarScroll = -4.0f;
                        MidCloseScroll = -6.0f;
                    }
                    else
                    {
                        ForeScroll = 0.0f;
                        DistantScroll = 0.0f;
                        MidFarScroll = 0.0f;
                        MidCloseScroll = 0.0f;
                    }
                }

                #endregion

                #endregion

                #region Apply Scroll Offsets

                #region Level Geometry

                #region Level Geometry Ground

                // The ten ground segments A to J move together at the main rate. The low-ammo
                // branch stops starting scrolls once GroundJ has reached x 1.
                Level4.GroundAPos.X += MainScroll;
                Level4.GroundBPos.X += MainScroll;
                Level4.GroundCPos.X += MainScroll;
                Level4.GroundDPos.X += MainScroll;
                Level4.GroundEPos.X += MainScroll;
                Level4.GroundFPos.X += MainScroll;
                Level4.GroundGPos.X += MainScroll;
                Level4.GroundHPos.X += MainScroll;
                Level4.GroundIPos.X += MainScroll;
                Level4.GroundJPos.X += MainScroll;

                #endregion

                #region Level Geometry Middle Backround Close

                // The close background layer moves at MidCloseScroll, between the ground and the
                // far layer.
                Level4.CloseAPos.X += MidCloseScroll;
                Level4.CloseBPos.X += MidCloseScroll;
                Level4.CloseCPos.X += MidCloseScroll;
                Level4.CloseDPos.X += MidCloseScroll;
                Level4.CloseEPos.X += MidCloseScroll;
                Level4.CloseFPos.X += MidCloseScroll;
                Level4.CloseGPos.X += MidCloseScroll;
                Level4.CloseHPos.X += MidCloseScroll;
                Level4.CloseIPos.X += MidCloseScroll;
                Level4.CloseJPos.X += MidCloseScroll;

                #endregion

                #region Level Geometry Middle Backround Far

                // The ForeGrass positions use MidFarScroll, the rate set for the far middle layer.
                Level4.ForeGrassAPos.X += MidFarScroll;
                Level4.ForeGrassBPos.X += MidFarScroll;
                Level4.ForeGrassCPos.X += MidFarScroll;
                Level4.ForeGrassDPos.X += MidFarScroll;
                Level4.ForeGrassEPos.X += MidFarScroll;
                Level4.ForeGrassFPos.X += MidFarScroll;
                Level4.ForeGrassGPos.X += MidFarScroll;
                Level4.ForeGrassHPos.X += MidFarScroll;
                Level4.ForeGrassIPos.X += MidFarScroll;
                Level4.ForeGrassJPos.X += MidFarScroll;

                #endregion

                #region Level Geometry Foreground Objects

                // The fences move at ForeScroll, faster than the ground, so they slide past in
                // front of it.
                Level4.ForeFenceAPos.X += ForeScroll;
                Level4.ForeFenceBPos.X += ForeScroll;
                Level4.ForeFenceCPos.X += ForeScroll;
                Level4.ForeFenceDPos.X += ForeScroll;

                #endregion

                #region Level Geometry Foreground Mist

                // The mist gets an extra -0.1 px per call on top of MainScroll, so it drifts left
                // even while the ground is still.
                Level4.ForeMistAPos.X += -0.1f + MainScroll;
                Level4.ForeMistBPos.X += -0.1f + MainScroll;
                Level4.ForeMistCPos.X += -0.1f + MainScroll;

                #endregion

                #region Level Geometry Distant Backround

                // The distant layer has the smallest offset in both ammo branches, so it moves
                // slowest.
                Level4.DistantAPos.X += DistantScroll;
                Level4.DistantBPos.X += DistantScroll;
                Level4.DistantCPos.X += DistantScroll;
                Level4.DistantDPos.X += DistantScroll;

                #endregion

                #endregion


                #endregion
            }
        }

        #region Level3Event Status
        /// <summary>
        /// Called once per frame. The checks run in order. Each step inside the two timed blocks
        /// returns right after it fires, which also skips the later zombie-phase and boss checks
        /// for that frame.
        /// </summary>
        public void HandleLevel3EventStatus(GameTime gameTime)
        {
            #region SkullBat Detection

            // True while any live wraith has EnemyState below 8, any live ogre is below 6, or any
            // live blob is below 8. Steps that wait for it to be false hold until those enemies
            // are dead or have reached those states.
            bool SkullBatOnScreen = false;

            foreach (GameObject SkullBat in NewWraiths)
            {
                if (SkullBat.Alive == true)
                {
                    if (SkullBat.EnemyState < 8)
                    {
                        SkullBatOnScreen = true;
                    }
                }
            }

            foreach (GameObject Ogre in Ogres)
            {
                if (Ogre.Alive == true)
                {
                    if (Ogre.EnemyState < 6)
                    {
                        SkullBatOnScreen = true;
                    }
                }
            }

            foreach(GameObject NewBlob in NewBlobs)
            {
                if (NewBlob.Alive == true)
                {
                    if (NewBlob.EnemyState < 8)
                    {
                        SkullBatOnScreen = true;
                    }
                }
            }

            #endregion

            #region Level 3 Intro Events

            #region Callanix Spawning Into the World

            if (Level3Intro == 1)
            {
                // Callanix.AttackTimer1 serves as the intro countdown here, in milliseconds.
                Callanix.AttackTimer1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

                if (Callanix.AttackTimer1 < 0)
                {
                    Level3Intro = 2;
                    Level1EnemyCounter = 0;
                    Level1EnemyTimer = 5000;
                }
            }

            #endregion

            #region Callanix's Climbing Animation

            if (Level3Intro == 4)
            {
                Callanix.AttackTimer1 -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

                if (Callanix.AttackTimer1 < 0)
                {
                    Level3Intro = 5;
                    // Switches Callanix to the climb sheet from its first frame, at 500 ms per
                    // frame.
                    Callanix.SpriteSheet = CallanixClimbTexture;
                    Callanix.CurrentFrame = 0;
                    Callanix.AnimationSpeed = 500;
                }
            }

            #endregion

            #endregion

            #region Level 3 Main Events

            // Line 0
            if ((Level1EnemyCounter == 0) && (Callanix.Position.X > (Level3.GroundBPos.X - 300.0f)))
            {
                Level1EnemyCounter = 1;
                SendAPowerUp(gameTime);
            }

            // Line 1
            if ((Level1EnemyCounter == 1) && (Callanix.Position.X > Level3.GroundBPos.X))
            {
                // Positions beyond x 1280 or below 0 place enemies off screen, so they walk in
                // from the edges.
                GenerateOgre(new Vector2(1800, 554));

                GenerateFodder(new Vector2(1300, 600));
                GenerateFodder(new Vector2(1600, 600));
                GenerateFodder(new Vector2(1350, 600));
                
                GenerateNewWraith(new Vector2(800, 250));

                Level1EnemyCounter = 2;
            }

            // Line 2
            if ((Level1EnemyCounter == 2) && (Callanix.Position.X > Level3.GroundCPos.X))
            {
                Level1EnemyCounter = 3;

                ScrollLock = true;
                Level1EventTracker = 0;
                Level1EnemyTimer = 5000;

                //"ZAMN BOGBAT ON TEH LOOSE!"
                GenerateNewWraith(new Vector2(600, 270));

                //"SMASH THE LITTLE GHOULS!"
                GenerateFodder(new Vector2(-10, 600));
                GenerateFodder(new Vector2(1300, 600));
                GenerateFodder(new Vector2(1347, 600));
                GenerateFodder(new Vector2(-100, 600));

                Level1EnemyTimer = 5000;
                Level1EventTracker = 0;
            }

            // Line 3
            if (Level1EnemyCounter == 3)
            {
                // Only one sub-event runs per frame, since each returns after firing. Sub-events
                // that do not reload the timer leave it negative, so the next one is then gated
                // only by its own position or enemy check.
                Level1EnemyTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

                if (Level1EnemyTimer < 0)
                {
                    #region Sub Event 0 == "PLAY THE ZOMBIE PERCUSIONS!"

                    if (Level1EventTracker == 0)
                    {
                        GenerateFodder(new Vector2(-10, 600));
                        GenerateFodder(new Vector2(1300, 600));

                        // The zombie appears 10 px behind Callanix on the ground line. The next
                        // sub-event follows 5 s later.
                        GenerateZombie(new Vector2(Callanix.Position.X - 10, 534));

                        Level1EnemyTimer = 5000;
                        Level1EventTracker = 1;
                        return;
                    }
                    #endregion
                    #region Sub Event 1 == "DAWN OF THE WRAITHS!"
                    else if (Level1EventTracker == 1)
                    {
                        GenerateFodder(new Vector2(-10, 600));
                        GenerateFodder(new Vector2(1300, 600));
                        
                        // One wraith spawns directly above Callanix at y 145, and another near the
                        // top right.
                        GenerateNewWraith(new Vector2(Callanix.Position.X, 145));
                        GenerateNewWraith(new Vector2(1130, 100));

                        Level1EnemyTimer = 5000;
                        Level1EventTracker = 2;
                        return;
                    }
                    #endregion
                    #region Sub Event 2 == *Wait for all NewWraiths to be defeated*
                    else if ((Level1EventTracker == 2) && (SkullBatOnScreen == false))
                    {
                        // Waits until the on-screen check clears, then frees scrolling and picks a
                        // random wait between 4000 and 6000 ms.
                        Level1EnemyTimer = RandomBetween(4000, 6000);
                        Level1EventTracker = 3;
                        ScrollLock = false;
                        GoCount = 4;
                        return;
                    }
                    #endregion
                    #region Sub Event 3 == "A BIT OF BASTARD FOR Y'ALL!"
                    else if ((Level1EventTracker == 3) && (Callanix.Position.X > (Level3.GroundDPos.X - 400.0f)))
                    {
                        // Needs the timer expired and Callanix within 400 px of GroundD. The 8000
                        // ms timer then delays sub-event 4, which also needs him 200 px past
                        // GroundD.
                        GenerateBastard(new Vector2(1300, 582));
                        GenerateBastard(new Vector2(1700, 582));

                        GenerateZombie(new Vector2(Callanix.Position.X - 30, 534));

                        GenerateFodder(new Vector2(1290, 600));
                        GenerateFodder(new Vector2(1500, 600));
                        GenerateFodder(new Vector2(1710, 600));

                        Level1EnemyTimer = 8000;
                        Level1EventTracker = 4;
                        return;
                    }
                    #endregion
                    #region Sub Event 4 == "GONNA C' SKULLCANO"
                    else if ((Level1EventTracker == 4) && (Callanix.Position.X > (Level3.GroundDPos.X + 200.0f)))
                    {
                        // Locks scrolling again for the blob fight. Sub-event 5 follows 1000 ms
                        // later.
                        ScrollLock = true;

                        // Blobs spawn at a negative y, above the top edge.
                        GenerateNewBlob(new Vector2(200, - 50));
                        
                        Level1EventTracker = 5;
                        Level1EnemyTimer = 1000;
                        return;
                    }
                    #endregion
                    #region Sub Event 5 == "MORE BLOBZ!"
                    else if (Level1EventTracker == 5)
                    {
                        GenerateNewBlob(new Vector2(870, -50));

                        GenerateFodder(new Vector2(-10, 600));
                        GenerateFodder(new Vector2(-110, 600));

                        GenerateFodder(new Vector2(1290, 600));
                        GenerateFodder(new Vector2(1400, 600));
                        GenerateFodder(new Vector2(1440, 600));
                        GenerateFodder(new Vector2(1610, 600));

                        GenerateFodder(new Vector2(-230, 600));

                        Level1EventTracker = 6;
                        Level1EnemyTimer = 5000;
                        // After this 5000 ms wait, sub-events 6 to 10 do not reload the timer.
                        // They follow as soon as their own conditions hold.
                        SendAPowerUp(gameTime);
                        return;
                    }
                    #endregion
                    #region Sub Event 6 == "BLOBZ IN YOUR FACE!"
                    else if ((Level1EventTracker == 6) && (SkullBatOnScreen == false))
                    {
                        // Runs once the earlier blobs are cleared, dropping one blob above
                        // Callanix and one off the right edge. Sub-event 7 waits for these to
                        // clear as well.
                        GenerateNewBlob(new Vector2(Callanix.Position.X, -50));
                        GenerateNewBlob(new Vector2(1300, -50));

                        Level1EventTracker = 7;
                        return;
                    }
                    #endregion
                    #region Sub Event 7 == "GO, GO"
                    else if ((Level1EventTracker == 7) && (SkullBatOnScreen == false))
                    {
                        // Reopens scrolling and sends a mixed ground wave from both sides.
                        ScrollLock = false;
                        GoCount = 4;

                        Level1EventTracker = 8;

                        GenerateBastard(new Vector2(1300, 582));

                        GenerateFodder(new Vector2(-20, 600));
                        GenerateFodder(new Vector2(1400, 600));
                        GenerateFodder(new Vector2(1530, 600));
                        GenerateFodder(new Vector2(1560, 600));

                        GenerateFodder(new Vector2(-200, 600));
                        GenerateFodder(new Vector2(-300, 600));

                        GenerateFodder(new Vector2(1615, 600));

                        GenerateZombie(new Vector2(Callanix.Position.X, 534));
                        return;
                    }
                    #endregion
                    #region Sub Event 8 == "ANGRY WRaiths!"
                    else if ((Level1EventTracker == 8) && (Callanix.Position.X > Level3.GroundEPos.X))
                    {
                        // Two wraiths spawn at random places, x taken from RandomBetween(0, 1280)
                        // and y from RandomBetween(10, 400).
                        GenerateNewWraith(new Vector2(RandomBetween(0, 1280), RandomBetween(10, 400)));
                        GenerateNewWraith(new Vector2(RandomBetween(0, 1280), RandomBetween(10, 400)));
                        SendAPowerUp(gameTime);

                        GenerateBastard(new Vector2(1300, 582));

                        GenerateFodder(new Vector2(-20, 600));
                        GenerateFodder(new Vector2(1400, 600));
                        GenerateFodder(new Vector2(1530, 600));

                        Level1EventTracker = 9;
                        return;
                    }
                    #endregion
                    #region Sub Event 9 == "TIME TO BE SNEAKY"
                    else if ((Level1EventTracker == 9) && (Callanix.Position.X > Level3.GroundFPos.X - 300.0f) && (SkullBatOnScreen == false))
                    {
                        // Fires only within 300 px of GroundF, and only with no counted enemies on
                        // screen.
                        GenerateOgre(new Vector2(1320, 554));

                        GenerateZombie(new Vector2(1400, 534));

                        GenerateNewBlob(new Vector2(1420, -10));
                        SendAPowerUp(gameTime);

                        Level1EventTracker = 10;
                        return;
                    }
                    #endregion
                    #region Sub Event 10 == "A WHOLE LOTTA BATS!"
                    else if ((Level1EventTracker == 10) && (SkullBatOnScreen == false) && (Callanix.Position.X > Level3.GroundFPos.X + 200))
                    {
                        // Tracker 11 hands control to the zombie phase below. That phase cannot
                        // start a step before Level1EnemyCounter reaches 4.
                        Level1EventTracker = 11;

                        // Two waves arrive in one step: two bastards at x 1300 and 1900, and
                        // fourteen fodder spread from x -340 to 1715.
                        GenerateBastard(new Vector2(1300, 582));

                        GenerateFodder(new Vector2(-40, 600));
                        
                        GenerateFodder(new Vector2(1440, 600));
                        GenerateFodder(new Vector2(1580, 600));
                        GenerateFodder(new Vector2(1560, 600));

                        GenerateFodder(new Vector2(-250, 600));
                        GenerateFodder(new Vector2(-340, 600));

                        GenerateFodder(new Vector2(1715, 600));

                        GenerateBastard(new Vector2(1900, 582));

                        GenerateFodder(new Vector2(-20, 600));

                        GenerateFodder(new Vector2(1400, 600));
                        GenerateFodder(new Vector2(1530, 600));
                        GenerateFodder(new Vector2(1560, 600));

                        GenerateFodder(new Vector2(-200, 600));
                        GenerateFodder(new Vector2(-300, 600));

                        GenerateFodder(new Vector2(1615, 600));
                        return;
                    }
                    #endregion
                }
            }

            #endregion

            // Level1EnemyCounter stays at 3 through all of phase one. It becomes 4 only after
            // Callanix passes GroundG.
            if ((Level1EnemyCounter < 4) && (Callanix.Position.X > Level3.GroundGPos.X))
            {
                Level1EnemyCounter = 4;
            }

            #region Phase 2
            #region Event 11 == "MORE, MORE, MORE ZOMBIE!"
            if (Level1EventTracker == 11)
            {
                // Each step adds one to Level1EnemyCounter and loads the delay before the next
                // step. Steps 9, 11, 13 and 15 also wait for Callanix.EnemyState below 6, and step
                // 8 waits for the on-screen check to clear. Steps 4 to 14 keep ScrollLock set.
                Level1EnemyTimer -= (float)gameTime.ElapsedGameTime.TotalMilliseconds;

                if (Level1EnemyTimer < 0)
                {
                    if (Level1EnemyCounter == 4)
                    {
                        ScrollLock = true;
                        GenerateZombie(new Vector2(500, 534));
                        Level1EnemyTimer = 2000;
                        Level1EnemyCounter++;
                        return;
                    }
                    else if (Level1EnemyCounter == 5)
                    {
                        ScrollLock = true;
                        GenerateZombie(new Vector2(700, 534));
                        Level1EnemyTimer = 2000;
                        Level1EnemyCounter++;
                        return;
                    }
                    else if (Level1EnemyCounter == 6)
                    {
                        ScrollLock = true;
                        GenerateZombie(new Vector2(400, 534));
                        Level1EnemyTimer = 3500;
                        Level1EnemyCounter++;
                        return;
                    }
                    else if (Level1EnemyCounter == 7)
                    {
                        ScrollLock = true;
                        GenerateZombie(new Vector2(650, 534));
                        // A blob drops from the upper left alongside this zombie. Step 8 then
                        // waits until it is cleared.
                        GenerateNewBlob(new Vector2(100, -20));
                        Level1EnemyTimer = 3500;
                        Level1EnemyCounter++;
                        return;
                    }
                    else if ((Level1EnemyCounter == 8) && (SkullBatOnScreen == false))
                    {
                        ScrollLock = true;
                        GenerateZombie(new Vector2(750, 534));
                        Level1EnemyTimer = 3000;
                        Level1EnemyCounter++;
                        return;
                    }
                    else if ((Level1EnemyCounter == 9) && (Callanix.EnemyState < 6))
                    {
                        ScrollLock = true;
                        GenerateZombie(new Vector2(200, 534));
                        Level1EnemyTimer = 2000;
                        Level1EnemyCounter++;
                        return;
                    }
                    else if (Level1EnemyCounter == 10)
                    {
                        ScrollLock = true;
                        GenerateZombie(new Vector2(900, 534));
                        SendAPowerUp(gameTime);
                        Level1EnemyTimer = 2000;
                        Level1EnemyCounter++;
                        return;
                    }
                    else if ((Level1EnemyCounter == 11) && (Callanix.EnemyState < 6))
                    {
                        ScrollLock = true;
                        GenerateZombie(new Vector2(220, 534));
                        GenerateZombie(new Vector2(430, 534));
                        Level1EnemyTimer = 3500;
                        Level1EnemyCounter++;
                        return;
                    }
                    else if (Level1EnemyCounter == 12)
                    {
                        ScrollLock = true;
                        GenerateZombie(new Vector2(1220, 534));
                        GenerateZombie(new Vector2(830, 534));
                        Level1EnemyTimer = 3500;
                        Level1EnemyCounter++;
                        return;
                    }
                    else if ((Level1EnemyCounter == 13) && (Callanix.EnemyState < 6))
                    {
                        ScrollLock = true;
                        GenerateZombie(new Vector2(220, 534));
                        GenerateZombie(new Vector2(430, 534));
                        Level1EnemyTimer = 8500;
                        Level1EnemyCounter++;
                        // A power-up follows the pair, then an 8500 ms pause before the big wave.
                        SendAPowerUp(gameTime);
                        return;
                    }
                    else if (Level1EnemyCounter == 14)
                    {
                        ScrollLock = true;
                        // Ten zombies stand about 100 px apart, from x 120 to 1030. A 13000 ms
                        // pause follows before step 15.
                        GenerateZombie(new Vector2(120, 534));
                        GenerateZombie(new Vector2(230, 534));
                        GenerateZombie(new Vector2(320, 534));
                        GenerateZombie(new Vector2(430, 534));
                        GenerateZombie(new Vector2(520, 534));
                        GenerateZombie(new Vector2(630, 534));
                        GenerateZombie(new Vector2(720, 534));
                        GenerateZombie(new Vector2(830, 534));
                        GenerateZombie(new Vector2(920, 534));
                        GenerateZombie(new Vector2(1030, 534));

                        Level1EnemyTimer = 13000;
                        Level1EnemyCounter++;
                        return;
                    }
                    else if ((Level1EnemyCounter == 15) && (Callanix.EnemyState < 6))
                    {
                        // Last step. Scrolling is freed and the counter becomes 16, which matches
                        // no branch, so the zombie phase spawns nothing more.
                        ScrollLock = false;
                        GoCount = 4;

                        GenerateFodder(new Vector2(1300, 600));
                        GenerateFodder(new Vector2(1430, 600));

                        GenerateBastard(new Vector2(1300, 582));

                        Level1EnemyTimer = 4500;
                        Level1EnemyCounter++;
                        return;
                    }
                }
            }
            #endregion
            #endregion

            // Needs Callanix strictly between GroundI's X and 30 px past it, during a frame in
            // which no earlier step returned.
            if ((SkullBossEvent == 0) && (Callanix.Position.X > Level3.GroundIPos.X) && (Callanix.Position.X < (Level3.GroundIPos.X + 30)))
            {
                SkullBossEvent = 1;
            }

            #region Skull Boss Event
            if (SkullBossEvent == 1)
            {
                ScrollLock = true;

                // Moving to 2 right after the spawn means the boss is generated only once.
                GenerateSkullBoss(new Vector2(1600, 400));
                SkullBossEvent = 2;
            }
            #endregion
        }
        #endregion
        #endregion

        #region Generate Methods

        #region Generate Soldier2
        /// <summary>
        /// Type 0 starts at EnemyState 1 and type 1 at 5. Any other Type keeps the EnemyState left
        /// from the slot's last use. The soldier has one hit point and a 500 ms first attack timer.
        /// </summary>
        public void GenerateSoldier2(Vector2 Where, int Type)
        {
            foreach (GameObject Soldier in Soldier2s)
            {
                if (Soldier.Alive == false)
                {
                    Soldier.ColorTint = Color.White;
                    Soldier.Shadow = Color.TransparentWhite;
                    Soldier.FireDamageRackUp = 0;
                    Soldier.OnFire = false;

                    Soldier.Alive = true;
                    Soldier.SpriteSheet = Soldier2Texture;
                    Soldier.Position = Where;
                    if (Type == 0)
                    {
                        Soldier.EnemyState = 1;
                    }
                    if (Type == 1)
                    {
                        Soldier.EnemyState = 5;
                    }

                    Soldier.TotalFrames = 1;
                    Soldier.CurrentFrame = 0;

                    Soldier.Health = 1;
                    Soldier.AttackTimer1 = 500;

                    break;
                }
            }
        }
        #endregion

        #region Generate Shield
        /// <summary>
        /// Places the shield 10 px to one side of Where: left for SpriteEffects.None, right when
        /// flipped. The sprite sheet is not set here, so the slot keeps its existing one. The spawn
        /// sound plays on every successful spawn.
        /// </summary>
        public void GenerateShield(Vector2 Where, SpriteEffects Direction)
        {
            foreach (GameObject Shield in Shields)
            {
                if (Shield.Alive == false)
                {
                    Shield.OnFire = false;

                    Shield.Alive = true;
                    Shield.AnimationSpeed = 90;
                    Shield.EnemyState = 1;
                    Shield.Position = Where;
                    if (Direction == SpriteEffects.None)
                    {
                        Shield.Position.X -= 10;
                    }
                    else
                    {
                        Shield.Position.X += 10;
                    }

                    Shield.Health = 15;
                    Shield.TotalFrames = 2;

                    Shield.Flipper = Direction;

                    ShieldGenSE.Play();
                    break;
                }
            }
        }
        #endregion

        #region Generate SkullRock
        /// <summary>
        /// Puts a skull rock in the first free slot with random height, tilt and attack timings,
        /// six hit points and a slow downward velocity of one unit on Y.
        /// </summary>
        public void GenerateSkullRock(Vector2 Where)
        {
            foreach (GameObject SkullRock in SkullRocks)
            {
                if (SkullRock.Alive == false)
                {
                    SkullRock.Shadow = Color.TransparentWhite;
                    SkullRock.FireDamageRackUp = 0;
                    SkullRock.OnFire = false;

                    SkullRock.Alive = true;
                    SkullRock.EnemyState = 1;
                    SkullRock.SpriteSheet = SkullRockTexture;

                    SkullRock.TotalFrames = 1;
                    SkullRock.CurrentFrame = 0;

                    SkullRock.Position = Where;

                    // Jitters the height by RandomBetween(-10, 15) pixels.
                    SkullRock.Position.Y += RandomBetween(-10, 15);

                    // Scales the random value by 0.1. For example, a result of 7 gives a rotation
                    // of 0.7.
                    SkullRock.Rotation = RandomBetween(0, 10) * 0.1f;

                    // The first attack waits between 2000 and 4000, and later attacks repeat at a
                    // rate between 5000 and 7000.
                    SkullRock.AttackTimer1 = RandomBetween(2000, 4000);
                    SkullRock.AttackRate1 = RandomBetween(5000, 7000);

                    SkullRock.Health = 6;

                    SkullRock.ColorTint = new Color(255, 255, 255, 255);

                    SkullRock.Velocity = new Vector2(0, 1);


                    break;
                }
            }
        }
        #endregion

        #region Generate Skullbat
        /// <summary>
        /// Spawns a wraith at Where with five hit points, no velocity and a random attack rate
        /// between 1000 and 2000.
        /// </summary>
        public void GenerateNewWraith(Vector2 Where)
        {
            foreach (GameObject NewWraith in NewWraiths)
            {
                if (NewWraith.Alive == false)
                {
                    NewWraith.Alive = true;
                    NewWraith.Shadow = Color.TransparentWhite;
                    NewWraith.FireDamageRackUp = 0;
                    NewWraith.OnFire = false;

                    NewWraith.EnemyState = 1;
                    NewWraith.SpriteSheet = NewWraithIdleTexture;

                    NewWraith.TotalFrames = 1;
                    NewWraith.CurrentFrame = 0;

                    NewWraith.Position = Where;

                    NewWraith.AttackTimer1 = 800;
                    NewWraith.Ammo = 0;

                    NewWraith.AttackRate1 = RandomBetween(1000, 2000);

                    NewWraith.Health = 5;

                    // Alpha 30 of 255, so the wraith is nearly transparent when it appears.
                    NewWraith.ColorTint = new Color(255, 255, 255, 30);

                    NewWraith.Velocity = Vector2.Zero;

                    NewWraith.Origin = new Vector2(91, 81);

                    // Stopping a sound that is still playing restarts it, so two wraiths spawned
                    // in one step each trigger the sound from its beginning.
                    if (NewWraithSpawnSound.State == SoundState.Playing)
                    {
                        NewWraithSpawnSound.Stop();
                    }

                    NewWraithSpawnSound.Play();

                    break;
                }
            }
        }
        #endregion

        #region Generate Tower
        /// <summary>
        /// Towers get 120 hit points, or 40 when DifficultySetting is below 3. They use a
        /// transparent shadow and a 3000 attack rate.
        /// </summary>
        public void GenerateTower(Vector2 Where)
        {
            foreach (GameObject Tower in Towers)
            {
                if (Tower.Alive == false)
                {
                    Tower.ColorTint = Color.White;
                    Tower.FireDamageRackUp = 0;
                    Tower.OnFire = false;

                    Tower.Alive = true;
                    Tower.EnemyState = 1;
                    Tower.SpriteSheet = TowerGroundTexture;
                    Tower.TotalFrames = 5;
                    Tower.CurrentFrame = 0;
                    Tower.Timer = 0f;

                    Tower.Ammo = 0;
                    Tower.ParticleTimer = 250;
                    Tower.GrenadeAmmo = 0;
                    Tower.AnimationSpeed = 400;
                    Tower.Position = Where;

                    Tower.AttackTimer1 = 50;

                    // The tower keeps this value, not the 400 assigned above, because this
                    // assignment comes later.
                    Tower.AnimationSpeed = 1000;

                    Tower.AttackRate1 = 3000;

                    Tower.Health = 120;

                    if (DifficultySetting < 3)
                    {
                        Tower.Health = 40;
                    }

                    Tower.Shadow = new Color(0, 0, 0, 0);

                    break;
                }
            }
        }
        #endregion

        #region Generate TowerThrower
        /// <summary>
        /// Throwers get 50 hit points, or 20 when DifficultySetting is below 3.
        /// </summary>
        public void GenerateTowerThrower(Vector2 Where)
        {
            foreach (GameObject TowerThrower in TowerThrowers)
            {
                if (TowerThrower.Alive == false)
                {
                    TowerThrower.FireDamageRackUp = 0;

                    TowerThrower.ColorTint = Color.White;
                    TowerThrower.OnFire = false;

                    TowerThrower.Alive = true;
                    TowerThrower.EnemyState = 1;
                    TowerThrower.Position = Where;
                    TowerThrower.SpriteSheet = TowerThrowerTexture;
                    TowerThrower.TotalFrames = 2;
                    TowerThrower.AnimationSpeed = 100;

                    TowerThrower.Health = 50;

                    if (DifficultySetting < 3)
                    {
                        TowerThrower.Health = 20;
                    }

                    // 6e3f is 6000, the wait before the thrower's first attack.
                    TowerThrower.AttackTimer1 = 6e3f;

                    TowerThrower.AttackRate1 = 40;

                    TowerThrower.Ammo = 0;

                    TowerThrower.Shadow = new Color(0, 0, 0, 0);

                    break;
                }
            }
        }
        #endregion

        #region Generate Tower Soldier
        /// <summary>
        /// Tower soldiers die in one hit. They are drawn around origin (52, 76) and start with zero
        /// velocity and a transparent shadow.
        /// </summary>
        public void GenerateTowerSoldier(Vector2 Where)
        {
            foreach (GameObject Soldier in TowerSoldiers)
            {
                if (Soldier.Alive == false)
                {
                    Soldier.FireDamageRackUp = 0;

                    Soldier.ColorTint = Color.White;
                    Soldier.OnFire = false;

                    Soldier.Origin = new Vector2(52, 76);

                    Soldier.Alive = true;
                    Soldier.SpriteSheet = TowerSoldierTexture;
                    Soldier.TotalFrames = 1;
                    Soldier.AnimationSpeed = 100;

                    Soldier.Health = 1;

                    Soldier.Position = Where;
                    Soldier.EnemyState = 1;

                    Soldier.Velocity = Vector2.Zero;

                    Soldier.Shadow = new Color(0, 0, 0, 0);

                    break;
                }
            }
        }
        #endregion
        #endregion
    }
}
