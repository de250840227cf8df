/*
 * Provides a per-frame hook that receives the frame's GameTime and performs no work, so calling it
 * changes no game state.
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
        public void DoTheEvents(GameTime gameTime)
        {
            
        }
    }
}
