// Stand-in for XNA 3.1's GraphicsDevice.RenderState, which MonoGame lacks: only the SourceBlend
// and DestinationBlend that src/ sets, each handed on to the device's BlendState.
namespace Microsoft.Xna.Framework.Graphics
{
    /// <summary>
    /// Each set replaces the whole BlendState, so its other settings return to defaults; XNA 3.1
    /// set each render state on its own.
    /// </summary>
    public class RenderState
    {
        private readonly GraphicsDevice device;

        public RenderState(GraphicsDevice device)
        {
            this.device = device;
        }

        public Blend SourceBlend
        {
            get { return device.BlendState.ColorSourceBlend; }
            set { SetBlend(value, device.BlendState.ColorDestinationBlend); }
        }

        public Blend DestinationBlend
        {
            get { return device.BlendState.ColorDestinationBlend; }
            set { SetBlend(device.BlendState.ColorSourceBlend, value); }
        }

        private void SetBlend(Blend source, Blend destination)
        {
            device.BlendState = new BlendState
            {
                ColorSourceBlend = source,
                AlphaSourceBlend = source,
                ColorDestinationBlend = destination,
                AlphaDestinationBlend = destination
            };
        }
    }

    public static class RenderStateExtensions
    {
        extension(GraphicsDevice device)
        {
            public RenderState RenderState => new RenderState(device);
        }
    }
}
