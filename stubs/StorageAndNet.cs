// Stand-in for XNA 3.1's Microsoft.Xna.Framework.Storage and .Net namespaces: src/ names them
// only in using lines, so an empty declaration of each is enough.
namespace Microsoft.Xna.Framework.Storage
{
}

namespace Microsoft.Xna.Framework.Net
{
}
