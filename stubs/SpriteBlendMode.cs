// Stand-in for XNA 3.1's SpriteBlendMode and SpriteBatch.Begin(SpriteBlendMode), which MonoGame
// lacks; each call hands on to MonoGame's SpriteBatch.Begin with the matching BlendState.
namespace Microsoft.Xna.Framework.Graphics
{
    public enum SpriteBlendMode
    {
        None,
        AlphaBlend,
        Additive
    }

    public static class SpriteBlendModeExtensions
    {
        /// <summary>
        /// XNA 3.1's AlphaBlend is straight (not premultiplied) alpha, so NonPremultiplied.
        /// </summary>
        public static void Begin(this SpriteBatch spriteBatch, SpriteBlendMode blendMode)
        {
            BlendState blendState = BlendState.Opaque;
            if (blendMode == SpriteBlendMode.AlphaBlend)
                blendState = BlendState.NonPremultiplied;
            else if (blendMode == SpriteBlendMode.Additive)
                blendState = BlendState.Additive;
            spriteBatch.Begin(SpriteSortMode.Deferred, blendState);
        }
    }
}
