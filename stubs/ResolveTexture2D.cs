// Stand-in for XNA 3.1's ResolveTexture2D and GraphicsDevice.ResolveBackBuffer, which MonoGame
// lacks: a Texture2D that really receives a copy of the back buffer.
namespace Microsoft.Xna.Framework.Graphics
{
    public class ResolveTexture2D : Texture2D
    {
        public ResolveTexture2D(GraphicsDevice graphicsDevice, int width, int height, int numberLevels, SurfaceFormat format)
            : base(graphicsDevice, width, height, numberLevels > 1, format)
        {
        }
    }

    public static class ResolveBackBufferExtensions
    {
        static Color[] data = new Color[0];

        /// <summary>
        /// Copies the back buffer into the texture, made opaque as XNA's back buffer resolve was.
        /// </summary>
        public static void ResolveBackBuffer(this GraphicsDevice device, ResolveTexture2D destination)
        {
            if (data.Length != destination.Width * destination.Height)
                data = new Color[destination.Width * destination.Height];
            device.GetBackBufferData(data);
            for (int i = 0; i < data.Length; i++)
                data[i].A = 255;
            destination.SetData(data);
        }
    }
}
