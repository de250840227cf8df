// Stand-in for XNA's GamerServicesComponent (Xbox LIVE sign-in), a service not rebuilt here:
// a plain GameComponent that does nothing.
namespace Microsoft.Xna.Framework.GamerServices
{
    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game)
            : base(game)
        {
        }
    }
}
