/*
 * Keeps the textures and screen positions for a side-scrolling parallax backdrop: a sky, ten
 * ground tiles, four distant tiles, ten close tiles, ten foreground grass tiles, three mist tiles
 * and four fence tiles. Tiles in each strip start 1280 pixels apart along X with Y at zero. Apart
 * from wrapping and resetting, nothing here changes a position; the positions are public fields
 * that callers shift. UpdatePositions then moves any tile that has gone far enough left to just
 * behind the last tile of its strip, and the Draw methods paint chosen strips at those positions
 * in a fixed order. ResetLevelPositions puts every position, scroll value and colour back to its
 * starting value, and the textures start null, so they must be assigned before drawing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Callanix
{
    /// <summary>
    /// All state sits in public fields that callers read and write directly. There is no
    /// constructor, so a new instance already has exactly the layout and colours that
    /// ResetLevelPositions produces.
    /// </summary>
    public class Level
    {
        /// <summary>
        /// One texture per tile, with the letters from A upward following the left-to-right start
        /// order of each strip. Each Draw method reads only the textures of the strips it paints,
        /// so only those need to be assigned before that method is called.
        /// </summary>
        public Texture2D Sky,
                 GroundA, GroundB, GroundC, GroundD, GroundE,
                GroundF, GroundG, GroundH, GroundI, GroundJ,

        DistantA, DistantB, DistantC, DistantD,
        CloseA, CloseB, CloseC, CloseD, CloseE, CloseF, CloseG, CloseH, CloseI, CloseJ,

        ForeGrassA, ForeGrassB, ForeGrassC, ForeGrassD, ForeGrassE,
        ForeGrassF, ForeGrassG, ForeGrassH, ForeGrassI, ForeGrassJ,

            ForeMistA, ForeMistB, ForeMistC, ForeFenceA, ForeFenceB, ForeFenceC,
            ForeFenceD;

        //Just to set the positions of all textures
        public void ResetLevelPositions()
        {
            ////BACKGROUND

            SkyPos = Vector2.Zero;

            ////BACKGROUND GROUND

            GroundAPos = Vector2.Zero;

            // Every value assigned here repeats the matching field initializer, so a reset level
            // looks the same as a new instance. If a starting offset is changed, it has to be
            // changed in both places, or a reset level and a fresh one will differ.
            DistantAPos = Vector2.Zero;
            // With the 1280 step, the four distant tiles start at 0, 1280, 2560 and 3840 and
            // together cover 5120 pixels before UpdatePositions closes the loop.
            DistantBPos = new Vector2(1280, 0);
            DistantCPos = new Vector2(2560, 0);
            DistantDPos = new Vector2(3840, 0);

            // Only CloseA is set here; CloseB to CloseJ are set near the end of the method, like
            // GroundB to GroundJ. The split order has no effect, because none of these assignments
            // reads another field.
            CloseAPos = Vector2.Zero;

            // The ten grass tiles run from 0 to 11520, a 12800-pixel loop that is the same length
            // and layout as the ground and close strips.
            ForeGrassAPos = Vector2.Zero;
            ForeGrassBPos = new Vector2(1280, 0);
            ForeGrassCPos = new Vector2(2560, 0);
            ForeGrassDPos = new Vector2(3840, 0);
            ForeGrassEPos = new Vector2(5120, 0);
            ForeGrassFPos = new Vector2(6400, 0);
            ForeGrassGPos = new Vector2(7680, 0);
            ForeGrassHPos = new Vector2(8960, 0);
            ForeGrassIPos = new Vector2(10240, 0);
            ForeGrassJPos = new Vector2(11520, 0);

            // Mist has only three tiles, so its loop is 3840 pixels long and wraps after C rather
            // than after J.
            ForeMistAPos = Vector2.Zero;
            ForeMistBPos = new Vector2(1280, 0);
            ForeMistCPos = new Vector2(2560, 0);

            ForeFenceAPos = Vector2.Zero;
            ForeFenceBPos = new Vector2(1280, 0);
            ForeFenceCPos = new Vector2(2560, 0);
            ForeFenceDPos = new Vector2(3840, 0);

            //BACKGROUND SCROLL

            ScrollPlayer = 0;
            // The scroll values are zeroed together with the positions, matching the default of 0
            // they have on a new instance.
            ScrollForeGrass = 0;
            ScrollForeClose = 0;

            //COLOUR MANIPULATION

            SlightTransparent = new Color(255, 255, 255, 180); //TransparentColor
            // LevelColor tints the ground, distant, close, grass and fence draws, and White leaves
            // those textures at their own colours. SkyColor tints only the sky in DrawBack, and
            // mist uses neither.
            LevelColor = Color.White;
            GlowColor = new Color(80, 80, 80, 200);
            SkyColor = Color.White;

            ////BACKGROUND GROUND

            GroundBPos = new Vector2(1280, 0);
            // This continues the 1280 spacing begun by GroundAPos, giving ten ground tiles from 0
            // to 11520.
            GroundCPos = new Vector2(2560, 0);
            GroundDPos = new Vector2(3840, 0);
            GroundEPos = new Vector2(5120, 0);
            GroundFPos = new Vector2(6400, 0);
            GroundGPos = new Vector2(7680, 0);
            GroundHPos = new Vector2(8960, 0);
            GroundIPos = new Vector2(10240, 0);
            GroundJPos = new Vector2(11520, 0);

            // Close tiles B to J continue from CloseAPos at zero with the same 1280 step, so the
            // close strip lines up with the ground strip tile for tile.
            CloseBPos = new Vector2(1280, 0);
            CloseCPos = new Vector2(2560, 0);
            CloseDPos = new Vector2(3840, 0);
            CloseEPos = new Vector2(5120, 0);
            CloseFPos = new Vector2(6400, 0);
            CloseGPos = new Vector2(7680, 0);
            CloseHPos = new Vector2(8960, 0);
            CloseIPos = new Vector2(10240, 0);
            CloseJPos = new Vector2(11520, 0);
        }

        ////New Background Layers

        public Vector2 SkyPos = Vector2.Zero;

        /// <summary>
        /// Each Vector2 is the top-left point passed to SpriteBatch.Draw. Nothing in this class
        /// changes Y, so the strips are layered only by the order of the Draw calls.
        /// </summary>
        public Vector2 GroundAPos = Vector2.Zero,
                            DistantAPos = Vector2.Zero,
                            DistantBPos = new Vector2(1280, 0),
                            DistantCPos = new Vector2(2560, 0),
                            DistantDPos = new Vector2(3840, 0),
                            CloseAPos = Vector2.Zero,

                            ForeGrassAPos = Vector2.Zero,
                            ForeGrassBPos = new Vector2(1280, 0),
                            ForeGrassCPos = new Vector2(2560, 0),
                            ForeGrassDPos = new Vector2(3840, 0),
                            ForeGrassEPos = new Vector2(5120, 0),
                            ForeGrassFPos = new Vector2(6400, 0),
                            ForeGrassGPos = new Vector2(7680, 0),
                            ForeGrassHPos = new Vector2(8960, 0),
                            ForeGrassIPos = new Vector2(10240, 0),
                            ForeGrassJPos = new Vector2(11520, 0),

                ForeMistAPos = Vector2.Zero,
                            ForeMistBPos = new Vector2(1280, 0),
                            ForeMistCPos = new Vector2(2560, 0),
                ForeFenceAPos = Vector2.Zero,
                            ForeFenceBPos = new Vector2(1280, 0),
                            ForeFenceCPos = new Vector2(2560, 0),
                            ForeFenceDPos = new Vector2(3840, 0);

        ////BACKGROUND GROUND

        public Vector2
        GroundBPos = new Vector2(1280, 0),
        GroundCPos = new Vector2(2560, 0),
        GroundDPos = new Vector2(3840, 0),
        GroundEPos = new Vector2(5120, 0),
        GroundFPos = new Vector2(6400, 0),
        GroundGPos = new Vector2(7680, 0),
        GroundHPos = new Vector2(8960, 0),
        GroundIPos = new Vector2(10240, 0),
        GroundJPos = new Vector2(11520, 0),

        CloseBPos = new Vector2(1280, 0),
        CloseCPos = new Vector2(2560, 0),
        CloseDPos = new Vector2(3840, 0),
        CloseEPos = new Vector2(5120, 0),
        CloseFPos = new Vector2(6400, 0),
        CloseGPos = new Vector2(7680, 0),
        CloseHPos = new Vector2(8960, 0),
        CloseIPos = new Vector2(10240, 0),
        CloseJPos = new Vector2(11520, 0);


        /// <summary>
        /// Turns each strip into a loop. A tile whose X has passed the threshold moves to 1280
        /// pixels right of the tile before it in the chain, and the first tile follows the last.
        /// Ground, grass and close use -3000, while mist, fence and distant use -1280. Only X
        /// changes, and each tile is checked once per call, so this must run after every shift, or
        /// tiles pushed far left stay off screen.
        /// </summary>
        public void UpdatePositions()
        {
            ////BACKGROUND GROUND

            if (GroundAPos.X < -3000)
            {
                // GroundA is checked first and follows GroundJ. For example, with every tile
                // shifted left by 3001, J is at 8519, so A becomes 9799, one step beyond J.
                GroundAPos.X = GroundJPos.X + 1280;
            }
            // The checks must run from A toward J.
            if (GroundBPos.X < -3000)
            {
                // GroundB reads GroundA after A may already have moved in this call. If both
                // passed the threshold together, B lands 1280 right of A's new place and the pair
                // stays contiguous. Checking B before A would place B next to A's old spot, far
                // from the end of the strip.
                GroundBPos.X = GroundAPos.X + 1280;
            }
            if (GroundCPos.X < -3000)
            {
                GroundCPos.X = GroundBPos.X + 1280;
            }
            if (GroundDPos.X < -3000)
            {
                GroundDPos.X = GroundCPos.X + 1280;
            }
            if (GroundEPos.X < -3000)
            {
                GroundEPos.X = GroundDPos.X + 1280;
            }
            if (GroundFPos.X < -3000)
            {
                GroundFPos.X = GroundEPos.X + 1280;
            }
            if (GroundGPos.X < -3000)
            {
                GroundGPos.X = GroundFPos.X + 1280;
            }
            if (GroundHPos.X < -3000)
            {
                GroundHPos.X = GroundGPos.X + 1280;
            }
            if (GroundIPos.X < -3000)
            {
                GroundIPos.X = GroundHPos.X + 1280;
            }
            if (GroundJPos.X < -3000)
            {
                // GroundJ is checked last and follows GroundI, which closes the chain. A tile's
                // target therefore always depends on its predecessor's current X, whatever the
                // amount of the shift.
                GroundJPos.X = GroundIPos.X + 1280;
            }

            ////GRASS

            if (ForeGrassAPos.X < -3000)
            {
                // Grass uses the same -3000 threshold and the same chain as ground. Since both
                // strips start at identical positions, equal shifts make their tiles wrap in the
                // same call.
                ForeGrassAPos.X = ForeGrassJPos.X + 1280;
            }
            if (ForeGrassBPos.X < -3000)
            {
                ForeGrassBPos.X = ForeGrassAPos.X + 1280;
            }
            if (ForeGrassCPos.X < -3000)
            {
                ForeGrassCPos.X = ForeGrassBPos.X + 1280;
            }
            if (ForeGrassDPos.X < -3000)
            {
                ForeGrassDPos.X = ForeGrassCPos.X + 1280;
            }
            if (ForeGrassEPos.X < -3000)
            {
                ForeGrassEPos.X = ForeGrassDPos.X + 1280;
            }
            if (ForeGrassFPos.X < -3000)
            {
                ForeGrassFPos.X = ForeGrassEPos.X + 1280;
            }
            if (ForeGrassGPos.X < -3000)
            {
                ForeGrassGPos.X = ForeGrassFPos.X + 1280;
            }
            if (ForeGrassHPos.X < -3000)
            {
                ForeGrassHPos.X = ForeGrassGPos.X + 1280;
            }
            if (ForeGrassIPos.X < -3000)
            {
                ForeGrassIPos.X = ForeGrassHPos.X + 1280;
            }
            if (ForeGrassJPos.X < -3000)
            {
                ForeGrassJPos.X = ForeGrassIPos.X + 1280;
            }

            ////CLOSE THE GROUND

            if (CloseAPos.X < -3000)
            {
                // Close tiles wrap exactly like ground, with CloseA following CloseJ and the rest
                // each following their predecessor.
                CloseAPos.X = CloseJPos.X + 1280;
            }
            if (CloseBPos.X < -3000)
            {
                CloseBPos.X = CloseAPos.X + 1280;
            }
            if (CloseCPos.X < -3000)
            {
                CloseCPos.X = CloseBPos.X + 1280;
            }
            if (CloseDPos.X < -3000)
            {
                CloseDPos.X = CloseCPos.X + 1280;
            }
            if (CloseEPos.X < -3000)
            {
                CloseEPos.X = CloseDPos.X + 1280;
            }
            if (CloseFPos.X < -3000)
            {
                CloseFPos.X = CloseEPos.X + 1280;
            }
            if (CloseGPos.X < -3000)
            {
                CloseGPos.X = CloseFPos.X + 1280;
            }
            if (CloseHPos.X < -3000)
            {
                CloseHPos.X = CloseGPos.X + 1280;
            }
            if (CloseIPos.X < -3000)
            {
                CloseIPos.X = CloseHPos.X + 1280;
            }
            if (CloseJPos.X < -3000)
            {
                CloseJPos.X = CloseIPos.X + 1280;
            }

            ////MIST

            if (ForeMistAPos.X < -1280)
            {
                // Mist wraps at -1280, one spacing step left of the origin, and its loop has three
                // tiles, so A follows C. For example, when A reaches -1281, C is at 1279, and A
                // moves to 2559.
                ForeMistAPos.X = ForeMistCPos.X + 1280;
            }
            if (ForeMistBPos.X < -1280)
            {
                ForeMistBPos.X = ForeMistAPos.X + 1280;
            }
            if (ForeMistCPos.X < -1280)
            {
                ForeMistCPos.X = ForeMistBPos.X + 1280;
            }

            ////FENCE

            if (ForeFenceAPos.X < -1280)
            {
                // The fence loop has four tiles and closes from D back to A. Its -1280 threshold
                // means a fence tile is repositioned while a ground or grass tile at the same X is
                // still waiting for -3000.
                ForeFenceAPos.X = ForeFenceDPos.X + 1280;
            }
            if (ForeFenceBPos.X < -1280)
            {
                ForeFenceBPos.X = ForeFenceAPos.X + 1280;
            }
            if (ForeFenceCPos.X < -1280)
            {
                ForeFenceCPos.X = ForeFenceBPos.X + 1280;
            }
            if (ForeFenceDPos.X < -1280)
            {
                ForeFenceDPos.X = ForeFenceCPos.X + 1280;
            }

            //DISTANT

            if (DistantAPos.X < -1280)
            {
                // Distant tiles wrap like the fence: four tiles with A following D, using the 1280
                // position step whatever scale a Draw method applies.
                DistantAPos.X = DistantDPos.X + 1280;
            }
            if (DistantBPos.X < -1280)
            {
                DistantBPos.X = DistantAPos.X + 1280;
            }
            if (DistantCPos.X < -1280)
            {
                DistantCPos.X = DistantBPos.X + 1280;
            }
            if (DistantDPos.X < -1280)
            {
                DistantDPos.X = DistantCPos.X + 1280;
            }
        }
        //Drawing
        public void DrawBack(SpriteBatch spriteBatch)
        {

            ////BACKGROUND SIMPLY SKY IS HERE, REST IS LATER

            spriteBatch.Draw(Sky, new Vector2((int)SkyPos.X, (int)SkyPos.Y),
                null, SkyColor, 0f, Vector2.Zero, new Vector2(2f, 2f), SpriteEffects.None, 0.5f);
        }

        /// <summary>
        /// Paints the ground, then the distant tiles, then the close tiles, using the short
        /// overload at scale 1. With a batch begun in the default deferred mode, later draws cover
        /// earlier ones, so distant lies over ground and close lies over both. The int casts
        /// truncate toward zero: 10.7 draws at 10 and -10.7 at -10.
        /// </summary>
        public void DrawGround(SpriteBatch spriteBatch)
        {
            ////BACKGROUND GROUND

            spriteBatch.Draw(GroundA, new Vector2((int)GroundAPos.X, (int)GroundAPos.Y), LevelColor);

            spriteBatch.Draw(GroundB, new Vector2((int)GroundBPos.X, (int)GroundBPos.Y), LevelColor);
            spriteBatch.Draw(GroundC, new Vector2((int)GroundCPos.X, (int)GroundCPos.Y), LevelColor);
            spriteBatch.Draw(GroundD, new Vector2((int)GroundDPos.X, (int)GroundDPos.Y), LevelColor);
            spriteBatch.Draw(GroundE, new Vector2((int)GroundEPos.X, (int)GroundEPos.Y), LevelColor);
            spriteBatch.Draw(GroundF, new Vector2((int)GroundFPos.X, (int)GroundFPos.Y), LevelColor);
            spriteBatch.Draw(GroundG, new Vector2((int)GroundGPos.X, (int)GroundGPos.Y), LevelColor);
            spriteBatch.Draw(GroundH, new Vector2((int)GroundHPos.X, (int)GroundHPos.Y), LevelColor);
            spriteBatch.Draw(GroundI, new Vector2((int)GroundIPos.X, (int)GroundIPos.Y), LevelColor);
            spriteBatch.Draw(GroundJ, new Vector2((int)GroundJPos.X, (int)GroundJPos.Y), LevelColor);

            //distant bg
            spriteBatch.Draw(DistantA, new Vector2((int)DistantAPos.X, (int)DistantAPos.Y), LevelColor);
            spriteBatch.Draw(DistantB, new Vector2((int)DistantBPos.X, (int)DistantBPos.Y), LevelColor);
            spriteBatch.Draw(DistantC, new Vector2((int)DistantCPos.X, (int)DistantCPos.Y), LevelColor);
            spriteBatch.Draw(DistantD, new Vector2((int)DistantDPos.X, (int)DistantDPos.Y), LevelColor);

            //close bg
            spriteBatch.Draw(CloseA, new Vector2((int)CloseAPos.X, (int)CloseAPos.Y), LevelColor);
            spriteBatch.Draw(CloseB, new Vector2((int)CloseBPos.X, (int)CloseBPos.Y), LevelColor);
            spriteBatch.Draw(CloseC, new Vector2((int)CloseCPos.X, (int)CloseCPos.Y), LevelColor);
            spriteBatch.Draw(CloseD, new Vector2((int)CloseDPos.X, (int)CloseDPos.Y), LevelColor);
            spriteBatch.Draw(CloseE, new Vector2((int)CloseEPos.X, (int)CloseEPos.Y), LevelColor);
            spriteBatch.Draw(CloseF, new Vector2((int)CloseFPos.X, (int)CloseFPos.Y), LevelColor);
            spriteBatch.Draw(CloseG, new Vector2((int)CloseGPos.X, (int)CloseGPos.Y), LevelColor);
            spriteBatch.Draw(CloseH, new Vector2((int)CloseHPos.X, (int)CloseHPos.Y), LevelColor);
            spriteBatch.Draw(CloseI, new Vector2((int)CloseIPos.X, (int)CloseIPos.Y), LevelColor);
            spriteBatch.Draw(CloseJ, new Vector2((int)CloseJPos.X, (int)CloseJPos.Y), LevelColor);
        }

        /// <summary>
        /// Stacks the layers differently from DrawGround: distant first, then grass, then close,
        /// and ground last on top. Distant tiles use the long overload at scale 2 and layer depth
        /// 0.5, while the others use the short overload at scale 1 and depth 0. Depth only matters
        /// if the batch sorts by depth; otherwise submission order decides.
        /// </summary>
        public void DrawNewGround(SpriteBatch spriteBatch)
        {
            ////DISTANT

            spriteBatch.Draw(DistantA, new Vector2((int)DistantAPos.X, (int)DistantAPos.Y), null, LevelColor, 0f, Vector2.Zero, new Vector2(2, 2), SpriteEffects.None, 0.5f);
            spriteBatch.Draw(DistantB, new Vector2((int)DistantBPos.X, (int)DistantBPos.Y), null, LevelColor, 0f, Vector2.Zero, new Vector2(2, 2), SpriteEffects.None, 0.5f);
            spriteBatch.Draw(DistantC, new Vector2((int)DistantCPos.X, (int)DistantCPos.Y), null, LevelColor, 0f, Vector2.Zero, new Vector2(2, 2), SpriteEffects.None, 0.5f);
            spriteBatch.Draw(DistantD, new Vector2((int)DistantDPos.X, (int)DistantDPos.Y), null, LevelColor, 0f, Vector2.Zero, new Vector2(2, 2), SpriteEffects.None, 0.5f);

            ////GRASS

            spriteBatch.Draw(ForeGrassA, new Vector2((int)ForeGrassAPos.X, (int)ForeGrassAPos.Y), LevelColor);
            spriteBatch.Draw(ForeGrassB, new Vector2((int)ForeGrassBPos.X, (int)ForeGrassBPos.Y), LevelColor);
            spriteBatch.Draw(ForeGrassC, new Vector2((int)ForeGrassCPos.X, (int)ForeGrassCPos.Y), LevelColor);
            spriteBatch.Draw(ForeGrassD, new Vector2((int)ForeGrassDPos.X, (int)ForeGrassDPos.Y), LevelColor);
            spriteBatch.Draw(ForeGrassE, new Vector2((int)ForeGrassEPos.X, (int)ForeGrassEPos.Y), LevelColor);
            spriteBatch.Draw(ForeGrassF, new Vector2((int)ForeGrassFPos.X, (int)ForeGrassFPos.Y), LevelColor);
            spriteBatch.Draw(ForeGrassG, new Vector2((int)ForeGrassGPos.X, (int)ForeGrassGPos.Y), LevelColor);
            spriteBatch.Draw(ForeGrassH, new Vector2((int)ForeGrassHPos.X, (int)ForeGrassHPos.Y), LevelColor);
            spriteBatch.Draw(ForeGrassI, new Vector2((int)ForeGrassIPos.X, (int)ForeGrassIPos.Y), LevelColor);
            spriteBatch.Draw(ForeGrassJ, new Vector2((int)ForeGrassJPos.X, (int)ForeGrassJPos.Y), LevelColor);

            ////CLOSE THE GROUND

            spriteBatch.Draw(CloseA, new Vector2((int)CloseAPos.X, (int)CloseAPos.Y), LevelColor);
            spriteBatch.Draw(CloseB, new Vector2((int)CloseBPos.X, (int)CloseBPos.Y), LevelColor);
            spriteBatch.Draw(CloseC, new Vector2((int)CloseCPos.X, (int)CloseCPos.Y), LevelColor);
            spriteBatch.Draw(CloseD, new Vector2((int)CloseDPos.X, (int)CloseDPos.Y), LevelColor);
            spriteBatch.Draw(CloseE, new Vector2((int)CloseEPos.X, (int)CloseEPos.Y), LevelColor);
            spriteBatch.Draw(CloseF, new Vector2((int)CloseFPos.X, (int)CloseFPos.Y), LevelColor);
            spriteBatch.Draw(CloseG, new Vector2((int)CloseGPos.X, (int)CloseGPos.Y), LevelColor);
            spriteBatch.Draw(CloseH, new Vector2((int)CloseHPos.X, (int)CloseHPos.Y), LevelColor);
            spriteBatch.Draw(CloseI, new Vector2((int)CloseIPos.X, (int)CloseIPos.Y), LevelColor);
            spriteBatch.Draw(CloseJ, new Vector2((int)CloseJPos.X, (int)CloseJPos.Y), LevelColor);

            ////BACKGROUND GROUND

            spriteBatch.Draw(GroundA, new Vector2((int)GroundAPos.X, (int)GroundAPos.Y), LevelColor);
            spriteBatch.Draw(GroundB, new Vector2((int)GroundBPos.X, (int)GroundBPos.Y), LevelColor);
            spriteBatch.Draw(GroundC, new Vector2((int)GroundCPos.X, (int)GroundCPos.Y), LevelColor);
            spriteBatch.Draw(GroundD, new Vector2((int)GroundDPos.X, (int)GroundDPos.Y), LevelColor);
            spriteBatch.Draw(GroundE, new Vector2((int)GroundEPos.X, (int)GroundEPos.Y), LevelColor);
            spriteBatch.Draw(GroundF, new Vector2((int)GroundFPos.X, (int)GroundFPos.Y), LevelColor);
            spriteBatch.Draw(GroundG, new Vector2((int)GroundGPos.X, (int)GroundGPos.Y), LevelColor);
            spriteBatch.Draw(GroundH, new Vector2((int)GroundHPos.X, (int)GroundHPos.Y), LevelColor);
            spriteBatch.Draw(GroundI, new Vector2((int)GroundIPos.X, (int)GroundIPos.Y), LevelColor);
            spriteBatch.Draw(GroundJ, new Vector2((int)GroundJPos.X, (int)GroundJPos.Y), LevelColor);

        }

        //Used in Submission based levels
        public void DrawNewGround4a(SpriteBatch spriteBatch)
        {
            ////DISTANT

            spriteBatch.Draw(DistantA, new Vector2((int)DistantAPos.X, (int)DistantAPos.Y), null, LevelColor, 0f, Vector2.Zero, new Vector2(2, 2), SpriteEffects.None, 0.5f);
            // DrawNewGround4a with DrawNewGround4b repeats DrawNewGround's layers in the same
            // order. Calling 4a and then 4b gives the same picture, and the caller can draw its
            // own sprites between the close tiles and the ground.
            spriteBatch.Draw(DistantB, new Vector2((int)DistantBPos.X, (int)DistantBPos.Y), null, LevelColor, 0f, Vector2.Zero, new Vector2(2, 2), SpriteEffects.None, 0.5f);
            spriteBatch.Draw(DistantC, new Vector2((int)DistantCPos.X, (int)DistantCPos.Y), null, LevelColor, 0f, Vector2.Zero, new Vector2(2, 2), SpriteEffects.None, 0.5f);
            spriteBatch.Draw(DistantD, new Vector2((int)DistantDPos.X, (int)DistantDPos.Y), null, LevelColor, 0f, Vector2.Zero, new Vector2(2, 2), SpriteEffects.None, 0.5f);

            ////GRASS

            spriteBatch.Draw(ForeGrassA, new Vector2((int)ForeGrassAPos.X, (int)ForeGrassAPos.Y), LevelColor);
            spriteBatch.Draw(ForeGrassB, new Vector2((int)ForeGrassBPos.X, (int)ForeGrassBPos.Y), LevelColor);
            spriteBatch.Draw(ForeGrassC, new Vector2((int)ForeGrassCPos.X, (int)ForeGrassCPos.Y), LevelColor);
            spriteBatch.Draw(ForeGrassD, new Vector2((int)ForeGrassDPos.X, (int)ForeGrassDPos.Y), LevelColor);
            spriteBatch.Draw(ForeGrassE, new Vector2((int)ForeGrassEPos.X, (int)ForeGrassEPos.Y), LevelColor);
            spriteBatch.Draw(ForeGrassF, new Vector2((int)ForeGrassFPos.X, (int)ForeGrassFPos.Y), LevelColor);
            spriteBatch.Draw(ForeGrassG, new Vector2((int)ForeGrassGPos.X, (int)ForeGrassGPos.Y), LevelColor);
            spriteBatch.Draw(ForeGrassH, new Vector2((int)ForeGrassHPos.X, (int)ForeGrassHPos.Y), LevelColor);
            spriteBatch.Draw(ForeGrassI, new Vector2((int)ForeGrassIPos.X, (int)ForeGrassIPos.Y), LevelColor);
            spriteBatch.Draw(ForeGrassJ, new Vector2((int)ForeGrassJPos.X, (int)ForeGrassJPos.Y), LevelColor);

            ////CLOSE THE GROUND

            spriteBatch.Draw(CloseA, new Vector2((int)CloseAPos.X, (int)CloseAPos.Y), LevelColor);
            spriteBatch.Draw(CloseB, new Vector2((int)CloseBPos.X, (int)CloseBPos.Y), LevelColor);
            spriteBatch.Draw(CloseC, new Vector2((int)CloseCPos.X, (int)CloseCPos.Y), LevelColor);
            spriteBatch.Draw(CloseD, new Vector2((int)CloseDPos.X, (int)CloseDPos.Y), LevelColor);
            spriteBatch.Draw(CloseE, new Vector2((int)CloseEPos.X, (int)CloseEPos.Y), LevelColor);
            spriteBatch.Draw(CloseF, new Vector2((int)CloseFPos.X, (int)CloseFPos.Y), LevelColor);
            spriteBatch.Draw(CloseG, new Vector2((int)CloseGPos.X, (int)CloseGPos.Y), LevelColor);
            spriteBatch.Draw(CloseH, new Vector2((int)CloseHPos.X, (int)CloseHPos.Y), LevelColor);
            spriteBatch.Draw(CloseI, new Vector2((int)CloseIPos.X, (int)CloseIPos.Y), LevelColor);
            spriteBatch.Draw(CloseJ, new Vector2((int)CloseJPos.X, (int)CloseJPos.Y), LevelColor);
        }

        //Used in Submission based levels
        public void DrawNewGround4b(SpriteBatch spriteBatch)
        {
            ////BACKGROUND GROUND

            spriteBatch.Draw(GroundA, new Vector2((int)GroundAPos.X, (int)GroundAPos.Y), LevelColor);
            // Only the ground strip, which is drawn last in DrawNewGround. Drawn after
            // DrawNewGround4a, it covers distant, grass and close wherever they overlap.
            spriteBatch.Draw(GroundB, new Vector2((int)GroundBPos.X, (int)GroundBPos.Y), LevelColor);
            spriteBatch.Draw(GroundC, new Vector2((int)GroundCPos.X, (int)GroundCPos.Y), LevelColor);
            spriteBatch.Draw(GroundD, new Vector2((int)GroundDPos.X, (int)GroundDPos.Y), LevelColor);
            spriteBatch.Draw(GroundE, new Vector2((int)GroundEPos.X, (int)GroundEPos.Y), LevelColor);
            spriteBatch.Draw(GroundF, new Vector2((int)GroundFPos.X, (int)GroundFPos.Y), LevelColor);
            spriteBatch.Draw(GroundG, new Vector2((int)GroundGPos.X, (int)GroundGPos.Y), LevelColor);
            spriteBatch.Draw(GroundH, new Vector2((int)GroundHPos.X, (int)GroundHPos.Y), LevelColor);
            spriteBatch.Draw(GroundI, new Vector2((int)GroundIPos.X, (int)GroundIPos.Y), LevelColor);
            spriteBatch.Draw(GroundJ, new Vector2((int)GroundJPos.X, (int)GroundJPos.Y), LevelColor);
        }

        /// <summary>
        /// Draws distant, close and ground in that order, without grass, mist or fence. Here
        /// distant tiles use the short overload, so they appear at their texture size instead of
        /// the doubled size used in DrawNewGround.
        /// </summary>
        public void DrawGround3(SpriteBatch spriteBatch) // Draw Level Paralax texture. This has 3 but 1 is in background3
        {
            spriteBatch.Draw(DistantA, new Vector2((int)DistantAPos.X, (int)DistantAPos.Y), LevelColor);
            spriteBatch.Draw(DistantB, new Vector2((int)DistantBPos.X, (int)DistantBPos.Y), LevelColor);
            spriteBatch.Draw(DistantC, new Vector2((int)DistantCPos.X, (int)DistantCPos.Y), LevelColor);
            spriteBatch.Draw(DistantD, new Vector2((int)DistantDPos.X, (int)DistantDPos.Y), LevelColor);

            spriteBatch.Draw(CloseA, new Vector2((int)CloseAPos.X, (int)CloseAPos.Y), LevelColor);
            spriteBatch.Draw(CloseB, new Vector2((int)CloseBPos.X, (int)CloseBPos.Y), LevelColor);
            spriteBatch.Draw(CloseC, new Vector2((int)CloseCPos.X, (int)CloseCPos.Y), LevelColor);
            spriteBatch.Draw(CloseD, new Vector2((int)CloseDPos.X, (int)CloseDPos.Y), LevelColor);
            spriteBatch.Draw(CloseE, new Vector2((int)CloseEPos.X, (int)CloseEPos.Y), LevelColor);
            spriteBatch.Draw(CloseF, new Vector2((int)CloseFPos.X, (int)CloseFPos.Y), LevelColor);
            spriteBatch.Draw(CloseG, new Vector2((int)CloseGPos.X, (int)CloseGPos.Y), LevelColor);
            spriteBatch.Draw(CloseH, new Vector2((int)CloseHPos.X, (int)CloseHPos.Y), LevelColor);
            spriteBatch.Draw(CloseI, new Vector2((int)CloseIPos.X, (int)CloseIPos.Y), LevelColor);
            spriteBatch.Draw(CloseJ, new Vector2((int)CloseJPos.X, (int)CloseJPos.Y), LevelColor);

            spriteBatch.Draw(GroundA, new Vector2((int)GroundAPos.X, (int)GroundAPos.Y), LevelColor);
            spriteBatch.Draw(GroundB, new Vector2((int)GroundBPos.X, (int)GroundBPos.Y), LevelColor);
            spriteBatch.Draw(GroundC, new Vector2((int)GroundCPos.X, (int)GroundCPos.Y), LevelColor);
            spriteBatch.Draw(GroundD, new Vector2((int)GroundDPos.X, (int)GroundDPos.Y), LevelColor);
            spriteBatch.Draw(GroundE, new Vector2((int)GroundEPos.X, (int)GroundEPos.Y), LevelColor);
            spriteBatch.Draw(GroundF, new Vector2((int)GroundFPos.X, (int)GroundFPos.Y), LevelColor);
            spriteBatch.Draw(GroundG, new Vector2((int)GroundGPos.X, (int)GroundGPos.Y), LevelColor);
            spriteBatch.Draw(GroundH, new Vector2((int)GroundHPos.X, (int)GroundHPos.Y), LevelColor);
            spriteBatch.Draw(GroundI, new Vector2((int)GroundIPos.X, (int)GroundIPos.Y), LevelColor);
            spriteBatch.Draw(GroundJ, new Vector2((int)GroundJPos.X, (int)GroundJPos.Y), LevelColor);
        }

        /// <summary>
        /// The mist draws with the fixed tint (255, 255, 255, 200) instead of LevelColor. Changing
        /// LevelColor to darken or fade the level therefore leaves the mist as it is.
        /// </summary>
        public void DrawMist(SpriteBatch spriteBatch) // This is the Moving Mist. This is next to the normal mist
        {
            ////MIST

            spriteBatch.Draw(ForeMistA, new Vector2((int)ForeMistAPos.X, (int)ForeMistAPos.Y), new Color(255, 255, 255, 200));
            spriteBatch.Draw(ForeMistB, new Vector2((int)ForeMistBPos.X, (int)ForeMistBPos.Y), new Color(255, 255, 255, 200));
            spriteBatch.Draw(ForeMistC, new Vector2((int)ForeMistCPos.X, (int)ForeMistCPos.Y), new Color(255, 255, 255, 200));
        }

        /// <summary>
        /// Draws only the ten grass tiles, tinted with LevelColor, so grass can be layered apart
        /// from the ground strips. UpdatePositions wraps these tiles at -3000, the same as the
        /// ground.
        /// </summary>
        public void DrawForeGrass(SpriteBatch spriteBatch) //Fore Grass Drawing = put in DrawLevel4 of Submission levels
        {
            spriteBatch.Draw(ForeGrassA, new Vector2((int)ForeGrassAPos.X, (int)ForeGrassAPos.Y), LevelColor);
            spriteBatch.Draw(ForeGrassB, new Vector2((int)ForeGrassBPos.X, (int)ForeGrassBPos.Y), LevelColor);
            spriteBatch.Draw(ForeGrassC, new Vector2((int)ForeGrassCPos.X, (int)ForeGrassCPos.Y), LevelColor);
            spriteBatch.Draw(ForeGrassD, new Vector2((int)ForeGrassDPos.X, (int)ForeGrassDPos.Y), LevelColor);
            spriteBatch.Draw(ForeGrassE, new Vector2((int)ForeGrassEPos.X, (int)ForeGrassEPos.Y), LevelColor);
            spriteBatch.Draw(ForeGrassF, new Vector2((int)ForeGrassFPos.X, (int)ForeGrassFPos.Y), LevelColor);
            spriteBatch.Draw(ForeGrassG, new Vector2((int)ForeGrassGPos.X, (int)ForeGrassGPos.Y), LevelColor);
            spriteBatch.Draw(ForeGrassH, new Vector2((int)ForeGrassHPos.X, (int)ForeGrassHPos.Y), LevelColor);
            spriteBatch.Draw(ForeGrassI, new Vector2((int)ForeGrassIPos.X, (int)ForeGrassIPos.Y), LevelColor);
            spriteBatch.Draw(ForeGrassJ, new Vector2((int)ForeGrassJPos.X, (int)ForeGrassJPos.Y), LevelColor);
        }

        /// <summary>
        /// Draws the four fence tiles in A to D order with LevelColor, at scale 1 and depth 0, the
        /// same as the other short-overload draws.
        /// </summary>
        public void DrawFore(SpriteBatch spriteBatch) // This Draws in the Fences ( could draw other Forground texture too)
        {
            spriteBatch.Draw(ForeFenceA, new Vector2((int)ForeFenceAPos.X, (int)ForeFenceAPos.Y), LevelColor);
            spriteBatch.Draw(ForeFenceB, new Vector2((int)ForeFenceBPos.X, (int)ForeFenceBPos.Y), LevelColor);
            spriteBatch.Draw(ForeFenceC, new Vector2((int)ForeFenceCPos.X, (int)ForeFenceCPos.Y), LevelColor);
            spriteBatch.Draw(ForeFenceD, new Vector2((int)ForeFenceDPos.X, (int)ForeFenceDPos.Y), LevelColor);
        }

        //// These are the Movement Vars, and then a Colour of Transparency. Remember White, plus 40 alpha, is not same as Color(255,255,255,40).
        public float ScrollPlayer,
                     ScrollForeGrass,
                     ScrollForeClose;

        private Color SlightTransparent = new Color(255, 255, 255, 180); //TransparentColor
        /// <summary>
        /// These starting colours equal what ResetLevelPositions assigns. A caller that tints or
        /// fades the level by changing LevelColor or SkyColor will see that change undone by the
        /// next reset.
        /// </summary>
        public Color LevelColor = Color.White,
                            GlowColor = new Color(80, 80, 80, 200),
                            SkyColor = Color.White;
    }
}
