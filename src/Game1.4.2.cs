using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Callanix
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Set to 4 when the zombie arena opens.
        /// </summary>
        private int GoCount = 0;

        private GameObject[] BoomSticks;
        private GameObject Callanix;
        private GameObject[] MGBullets;
        private GameObject[] SBullets;
        private GameObject[] Bullets;
        private GameObject[] Particles;
        private GameObject[] Zombies;
        private GameObject[] SoldierTanks;
        private GameObject[] BatBodies;
        private GameObject[] BossCarWheels;
        private GameObject Butch;
        private GameObject BossCarInterior;
        private GameObject BossCarBody;
        private GameObject BossCarBubble;
        private GameObject SkullBoss;
        private GameObject[] Soldier2s;
        private GameObject[] Shields;

        private bool ScrollLock = false;
        /// <summary>
        /// Reused by each wave-clear check; only meaningful right after it is recomputed.
        /// </summary>
        private bool AreEnemiesAlive;

        /// <summary>
        /// Level 1 script stage, 0 to 16.
        /// </summary>
        private int Level1EventTracker = 0;

        /// <summary>
        /// 0 before the boss trigger, 1 for one frame while the boss spawns, 2 after.
        /// </summary>
        private int Boss1Status;

        private int Level1Progress = 0;
        private double Level1EnemyTimer;
        private double Level1RandomEnemyTimer = 0;
        private int Level1EnemyCounter = 0;
        /// <summary>
        /// Added to Soldier2s and Shields X each frame so they scroll with the level.
        /// </summary>
        private float MainScroll;

        private Level Level1;

        private Song Boss1Music;
        private SoundEffect BoomStickExplodeSE;
        private SoundEffect ShieldHitSE;


    }
}
