/*
 * Holds two private int counters and one double timer as shared state on the game class, all
 * starting at zero.
 */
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





        private int Level1Progress = 0;
        private double Level1RandomEnemyTimer = 0;




    }
}
