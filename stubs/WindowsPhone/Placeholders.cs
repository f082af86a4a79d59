// Stand-in for the Windows Phone platform: namespaces that the app names only in a using.
// An empty namespace does not reach another assembly, so each holds one internal placeholder.
namespace System.Windows.Ink
{
    internal class Placeholder
    {
    }
}

namespace System.Windows.Media.Animation
{
    internal class Placeholder
    {
    }
}

namespace Microsoft.Phone.Info
{
    internal class Placeholder
    {
    }
}

namespace Microsoft.Devices
{
    internal class Placeholder
    {
    }
}
